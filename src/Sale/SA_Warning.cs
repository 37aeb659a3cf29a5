/*
 * Shows the sales-order lines whose delivery date has passed but which are not fully shipped. On
 * Load, bind runs one SQL query, keeps the result in dt, filters its default view with QueryTJ and
 * binds that view to the grid. Closing the form sets frmSaleMain.frmwarning back to null.
 */
namespace WindowsFormsApplication1.Sale
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class SA_Warning : Form
    {
        private IContainer components = null;
        private DataGridView gv1;
        private ToolStrip tls1;
        private ToolStripButton toolAdd;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolUpdate;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolDel;
        private ToolStripButton toolSave;
        private ToolStripButton toolQuery;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolCheck;
        private ToolStripButton toolCheckBack;
        private ToolStripButton toolUp;
        private ToolStripButton toolDown;
        private ToolStripButton toolPrint;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton toolExcel;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripDropDownButton toolOther;
        private ToolStripMenuItem 关系单据ToolStripMenuItem;
        /// <summary>
        /// This is a DataView RowFilter expression on the query's column aliases, such as 客户名称 or
        /// 未发数量. An empty string shows every row. It is only read inside bind, so set it before the
        /// form loads or call bind again.
        /// </summary>
        public string QueryTJ = "";
        private DataTable dt = new DataTable();

        public SA_Warning()
        {
            this.InitializeComponent();
        }

        public void bind()
        {
            // 交货日期已到而未发完的销售订单明细: 累计发货数量(销售_发货子单)小于订货数量。
            string strWhere = @" select a.[编号],a.[销售单号] as 订单号,b.[客户编号],c.[名称] as 客户名称
                      ,a.[存货编码] as 货品编码,d.[货品名称],d.[规格]
                      ,a.[订货数量],isnull(e.[发货数量],0) as 已发数量,a.[订货数量]-isnull(e.[发货数量],0) as 未发数量
                      ,a.[交货日期],a.[备注]
                  from [销售_订单子表] a left join [销售_订单主表] b on a.[销售单号]=b.[订单号]
                  left join [销售_客户档案] c on b.[客户编号]=c.[客户编码]
                  left join [生产_货品物料] d on a.[存货编码]=d.[货品编码]
                  left join (select [销售单号],[存货编码],sum([发货数量]) as 发货数量
                               from [销售_发货子单] group by [销售单号],[存货编码]) e
                         on a.[销售单号]=e.[销售单号] and a.[存货编码]=e.[存货编码]
                 where a.[交货日期]<=getdate() and isnull(e.[发货数量],0)<a.[订货数量]
                 order by a.[交货日期],a.[销售单号] ";
            // Each call replaces dt with a new table. Example: an order line with 订货数量 10 and 4
            // already shipped appears with 已发数量 4 and 未发数量 6. Once shipments reach 10, the line
            // drops out.
            this.dt = DbHelperSQL.ExecuteDataSet(strWhere).Tables[0];
            DataView defaultView = this.dt.DefaultView;
            defaultView.RowFilter = this.QueryTJ;
            this.gv1.DataSource = defaultView;
            // The grid builds its columns from the view, so 编号 must be in the query's select list.
            // Otherwise the name indexer finds no column and setting Visible fails.
            this.gv1.Columns["编号"].Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(SA_Warning));
            this.gv1 = new DataGridView();
            this.tls1 = new ToolStrip();
            this.toolAdd = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolUpdate = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolDel = new ToolStripButton();
            this.toolSave = new ToolStripButton();
            this.toolQuery = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolCheck = new ToolStripButton();
            this.toolCheckBack = new ToolStripButton();
            this.toolUp = new ToolStripButton();
            this.toolDown = new ToolStripButton();
            this.toolPrint = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.toolExcel = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolOther = new ToolStripDropDownButton();
            this.关系单据ToolStripMenuItem = new ToolStripMenuItem();
            ((ISupportInitialize)this.gv1).BeginInit();
            this.tls1.SuspendLayout();
            base.SuspendLayout();
            style.BackColor = Color.FromArgb(0xee, 0xf8, 0xff);
            this.gv1.AlternatingRowsDefaultCellStyle = style;
            this.gv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = style2;
            this.gv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = style3;
            this.gv1.Dock = DockStyle.Fill;
            this.gv1.Location = new Point(0, 0x19);
            this.gv1.Name = "gv1";
            this.gv1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = SystemColors.Control;
            style4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = style4;
            this.gv1.RowTemplate.Height = 0x17;
            this.gv1.Size = new Size(0x304, 0x210);
            this.gv1.TabIndex = 14;
            this.tls1.Items.AddRange(new ToolStripItem[] { this.toolAdd, this.toolStripSeparator3, this.toolUpdate, this.toolStripSeparator4, this.toolDel, this.toolSave, this.toolQuery, this.toolStripSeparator6, this.toolCheck, this.toolCheckBack, this.toolUp, this.toolDown, this.toolPrint, this.toolStripSeparator11, this.toolExcel, this.toolStripSeparator12, this.toolOther });
            this.tls1.Location = new Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new Size(0x304, 0x19);
            this.tls1.TabIndex = 13;
            this.tls1.Text = "toolStrip2";
            this.toolAdd.Image = (Image)manager.GetObject("toolAdd.Image");
            this.toolAdd.ImageTransparentColor = Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new Size(0x33, 0x16);
            this.toolAdd.Text = "新增";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x19);
            this.toolUpdate.Image = (Image)manager.GetObject("toolUpdate.Image");
            this.toolUpdate.ImageTransparentColor = Color.Magenta;
            this.toolUpdate.Name = "toolUpdate";
            this.toolUpdate.Size = new Size(0x33, 0x16);
            this.toolUpdate.Text = "修改";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 0x19);
            this.toolDel.Image = (Image)manager.GetObject("toolDel.Image");
            this.toolDel.ImageTransparentColor = Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new Size(0x33, 0x16);
            this.toolDel.Text = "删除";
            this.toolSave.Enabled = false;
            this.toolSave.Image = (Image)manager.GetObject("toolSave.Image");
            this.toolSave.ImageTransparentColor = Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new Size(0x33, 0x16);
            this.toolSave.Text = "保存";
            this.toolQuery.Image = (Image)manager.GetObject("toolQuery.Image");
            this.toolQuery.ImageTransparentColor = Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new Size(0x33, 0x16);
            this.toolQuery.Text = "筛选";
            this.toolQuery.ToolTipText = "筛选";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 0x19);
            this.toolCheck.Enabled = false;
            this.toolCheck.Image = (Image)manager.GetObject("toolCheck.Image");
            this.toolCheck.ImageTransparentColor = Color.Magenta;
            this.toolCheck.Name = "toolCheck";
            this.toolCheck.Size = new Size(0x33, 0x16);
            this.toolCheck.Text = "审核";
            this.toolCheckBack.Enabled = false;
            this.toolCheckBack.Image = (Image)manager.GetObject("toolCheckBack.Image");
            this.toolCheckBack.ImageTransparentColor = Color.Magenta;
            this.toolCheckBack.Name = "toolCheckBack";
            this.toolCheckBack.Size = new Size(0x33, 0x16);
            this.toolCheckBack.Text = "作废";
            this.toolUp.Enabled = false;
            this.toolUp.Image = (Image)manager.GetObject("toolUp.Image");
            this.toolUp.ImageTransparentColor = Color.Magenta;
            this.toolUp.Name = "toolUp";
            this.toolUp.Size = new Size(0x3f, 0x16);
            this.toolUp.Text = "上一页";
            this.toolDown.Enabled = false;
            this.toolDown.Image = (Image)manager.GetObject("toolDown.Image");
            this.toolDown.ImageTransparentColor = Color.Magenta;
            this.toolDown.Name = "toolDown";
            this.toolDown.Size = new Size(0x3f, 0x16);
            this.toolDown.Text = "下一页";
            this.toolPrint.Image = (Image)manager.GetObject("toolPrint.Image");
            this.toolPrint.ImageTransparentColor = Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new Size(0x33, 0x16);
            this.toolPrint.Text = "打印";
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 0x19);
            this.toolExcel.Image = (Image)manager.GetObject("toolExcel.Image");
            this.toolExcel.ImageTransparentColor = Color.Magenta;
            this.toolExcel.Name = "toolExcel";
            this.toolExcel.Size = new Size(0x33, 0x16);
            this.toolExcel.Text = "导出";
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 0x19);
            this.toolOther.DropDownItems.AddRange(new ToolStripItem[] { this.关系单据ToolStripMenuItem });
            this.toolOther.Enabled = false;
            this.toolOther.Image = (Image)manager.GetObject("toolOther.Image");
            this.toolOther.ImageTransparentColor = Color.Magenta;
            this.toolOther.Name = "toolOther";
            this.toolOther.Size = new Size(0x54, 0x16);
            this.toolOther.Text = "其他操作";
            this.关系单据ToolStripMenuItem.Name = "关系单据ToolStripMenuItem";
            this.关系单据ToolStripMenuItem.Size = new Size(0x7a, 0x16);
            this.关系单据ToolStripMenuItem.Text = "关系单据";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x304, 0x229);
            base.Controls.Add(this.gv1);
            base.Controls.Add(this.tls1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "SA_Warning";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "预警信息";
            base.Load += new EventHandler(this.SA_Warning_Load);
            base.FormClosed += new FormClosedEventHandler(this.SA_Warning_FormClosed);
            ((ISupportInitialize)this.gv1).EndInit();
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void SA_Warning_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmSaleMain.frmwarning = null;
        }

        private void SA_Warning_Load(object sender, EventArgs e)
        {
            // Data loads once per opening. bind is public, so outside code can call it again to
            // refresh.
            this.bind();
        }
    }
}
