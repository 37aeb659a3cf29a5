namespace WindowsFormsApplication1.Stock
{
    public partial class ST_Pick : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolQuery;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolCheck;
        private System.Windows.Forms.ToolStripButton toolCheckBack;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton toolExcel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView gv2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView gv3;
        private System.Windows.Forms.DataGridView gv4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblHJ;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnQD;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门;
        private System.Windows.Forms.DataGridViewTextBoxColumn 负责人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核状态;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 排产计划;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 客户单号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 父货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 父货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 父货品规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料单号1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位编码2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 负责人1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核状态1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料日期1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建日期1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改人1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改日期1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核人1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核日期1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料子编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 客户单号1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料单号1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料单号3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位编码3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料人3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核状态3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委外单号3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 领料日期3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建日期3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改人3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改日期3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核人3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核日期3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料单号4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 委外订单4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位编码4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓位4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 部门4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料人4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核状态4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 退料日期4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建日期4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改人4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 修改日期4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核人4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 审核日期4;
    }
}
