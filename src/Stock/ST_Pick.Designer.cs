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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCheck = new System.Windows.Forms.ToolStripButton();
            this.toolCheckBack = new System.Windows.Forms.ToolStripButton();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExcel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gv3 = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gv4 = new System.Windows.Forms.DataGridView();
            this.lb1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnQD = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lblHJ = new System.Windows.Forms.Label();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.领料单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.负责人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核状态 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.排产计划 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.销售订单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.客户单号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.父货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.父货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.父货品规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.编号1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.退料单号1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位编码2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.负责人1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核状态1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.退料日期1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建日期1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改人1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改日期1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核日期1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料子编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.客户单号1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料单号1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.编号3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.领料单号3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位编码3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料人3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核状态3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委外单号3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.领料日期3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建日期3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改人3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改日期3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核日期3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.编号4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.退料单号4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.委外订单4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位编码4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.仓位4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.部门4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.退料人4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核状态4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应商4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数量4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.退料日期4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建日期4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改人4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.修改日期4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核人4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.审核日期4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv4)).BeginInit();
            this.SuspendLayout();
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolStripSeparator3,
            this.toolUpdate,
            this.toolStripSeparator4,
            this.toolDel,
            this.toolSave,
            this.toolQuery,
            this.toolStripSeparator6,
            this.toolCheck,
            this.toolCheckBack,
            this.toolRefresh,
            this.toolPrint,
            this.toolStripSeparator11,
            this.toolExcel});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(1184, 25);
            this.tls1.TabIndex = 0;
            this.tls1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.Image = global::WindowsFormsApplication1.Properties.Resources.增加1;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(52, 22);
            this.toolAdd.Text = "增加";
            this.toolAdd.ToolTipText = "增加";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolUpdate
            // 
            this.toolUpdate.Image = global::WindowsFormsApplication1.Properties.Resources.编辑1;
            this.toolUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUpdate.Name = "toolUpdate";
            this.toolUpdate.Size = new System.Drawing.Size(52, 22);
            this.toolUpdate.Text = "修改";
            this.toolUpdate.ToolTipText = "修改";
            this.toolUpdate.Click += new System.EventHandler(this.toolUpdate_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolDel
            // 
            this.toolDel.Image = global::WindowsFormsApplication1.Properties.Resources.删除1;
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(52, 22);
            this.toolDel.Text = "删除";
            this.toolDel.ToolTipText = "删除";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolSave
            // 
            this.toolSave.Image = global::WindowsFormsApplication1.Properties.Resources.保存1;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(52, 22);
            this.toolSave.Text = "保存";
            this.toolSave.ToolTipText = "保存";
            this.toolSave.Visible = false;
            // 
            // toolQuery
            // 
            this.toolQuery.Image = global::WindowsFormsApplication1.Properties.Resources.筛选1;
            this.toolQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new System.Drawing.Size(52, 22);
            this.toolQuery.Text = "筛选";
            this.toolQuery.ToolTipText = "筛选";
            this.toolQuery.Click += new System.EventHandler(this.toolQuery_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolCheck
            // 
            this.toolCheck.Image = global::WindowsFormsApplication1.Properties.Resources.审核通过1;
            this.toolCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCheck.Name = "toolCheck";
            this.toolCheck.Size = new System.Drawing.Size(52, 22);
            this.toolCheck.Text = "审核";
            this.toolCheck.ToolTipText = "审核";
            this.toolCheck.Click += new System.EventHandler(this.toolCheck_Click);
            // 
            // toolCheckBack
            // 
            this.toolCheckBack.Image = global::WindowsFormsApplication1.Properties.Resources.作废1;
            this.toolCheckBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCheckBack.Name = "toolCheckBack";
            this.toolCheckBack.Size = new System.Drawing.Size(52, 22);
            this.toolCheckBack.Text = "反审";
            this.toolCheckBack.ToolTipText = "反审";
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = global::WindowsFormsApplication1.Properties.Resources.刷新1;
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(52, 22);
            this.toolRefresh.Text = "刷新";
            this.toolRefresh.ToolTipText = "刷新";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.Image = global::WindowsFormsApplication1.Properties.Resources.打印;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(52, 22);
            this.toolPrint.Text = "打印";
            this.toolPrint.ToolTipText = "打印";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolExcel
            // 
            this.toolExcel.Image = global::WindowsFormsApplication1.Properties.Resources.导出1;
            this.toolExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExcel.Name = "toolExcel";
            this.toolExcel.Size = new System.Drawing.Size(52, 22);
            this.toolExcel.Text = "导出";
            this.toolExcel.ToolTipText = "导出";
            this.toolExcel.Click += new System.EventHandler(this.toolExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblHJ);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Panel2.Controls.Add(this.btnUp);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.lb3);
            this.splitContainer1.Panel2.Controls.Add(this.label10);
            this.splitContainer1.Panel2.Controls.Add(this.btnQD);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.txt2);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.txt1);
            this.splitContainer1.Panel2.Controls.Add(this.label6);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.lb2);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.lb1);
            this.splitContainer1.Size = new System.Drawing.Size(1184, 586);
            this.splitContainer1.SplitterDistance = 548;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1184, 548);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gv1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1176, 522);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "车间领料单";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号,
            this.选择,
            this.领料单号,
            this.仓位编码,
            this.仓位,
            this.部门,
            this.负责人,
            this.审核状态,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.数量,
            this.排产计划,
            this.销售订单,
            this.客户单号,
            this.父货品编码,
            this.父货品名称,
            this.父货品规格,
            this.备注,
            this.领料日期,
            this.创建人,
            this.创建日期,
            this.修改人,
            this.修改日期,
            this.审核人,
            this.审核日期});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv1.Location = new System.Drawing.Point(3, 3);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1170, 516);
            this.gv1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gv2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1176, 522);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "车间退料单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gv2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号1,
            this.选择1,
            this.退料单号1,
            this.仓位编码2,
            this.仓位2,
            this.部门1,
            this.负责人1,
            this.审核状态1,
            this.货品编码1,
            this.货品名称1,
            this.规格1,
            this.数量1,
            this.备注1,
            this.退料日期1,
            this.创建人1,
            this.创建日期1,
            this.修改人1,
            this.修改日期1,
            this.审核人1,
            this.审核日期1,
            this.领料子编号,
            this.客户单号1,
            this.领料单号1});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv2.DefaultCellStyle = dataGridViewCellStyle7;
            this.gv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv2.Location = new System.Drawing.Point(3, 3);
            this.gv2.Name = "gv2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gv2.RowHeadersWidth = 15;
            this.gv2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv2.RowTemplate.Height = 23;
            this.gv2.Size = new System.Drawing.Size(1170, 516);
            this.gv2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gv3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1176, 522);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "委外领料单";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gv3
            // 
            this.gv3.AllowUserToAddRows = false;
            this.gv3.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv3.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gv3.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.gv3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号3,
            this.选择2,
            this.领料单号3,
            this.仓位编码3,
            this.仓位3,
            this.部门3,
            this.领料人3,
            this.审核状态3,
            this.委外单号3,
            this.供应商3,
            this.货品编码3,
            this.货品名称3,
            this.规格3,
            this.数量3,
            this.备注3,
            this.领料日期3,
            this.创建人3,
            this.创建日期3,
            this.修改人3,
            this.修改日期3,
            this.审核人3,
            this.审核日期3});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv3.DefaultCellStyle = dataGridViewCellStyle11;
            this.gv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv3.Location = new System.Drawing.Point(3, 3);
            this.gv3.Name = "gv3";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv3.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gv3.RowHeadersWidth = 15;
            this.gv3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv3.RowTemplate.Height = 23;
            this.gv3.Size = new System.Drawing.Size(1170, 516);
            this.gv3.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gv4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1176, 522);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "委外退料单";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gv4
            // 
            this.gv4.AllowUserToAddRows = false;
            this.gv4.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.gv4.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.gv4.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gv4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号4,
            this.选择3,
            this.退料单号4,
            this.委外订单4,
            this.仓位编码4,
            this.仓位4,
            this.部门4,
            this.退料人4,
            this.审核状态4,
            this.供应商4,
            this.货品编码4,
            this.货品名称4,
            this.规格4,
            this.数量4,
            this.备注4,
            this.退料日期4,
            this.创建人4,
            this.创建日期4,
            this.修改人4,
            this.修改日期4,
            this.审核人4,
            this.审核日期4});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv4.DefaultCellStyle = dataGridViewCellStyle15;
            this.gv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv4.Location = new System.Drawing.Point(3, 3);
            this.gv4.Name = "gv4";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv4.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.gv4.RowHeadersWidth = 15;
            this.gv4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv4.RowTemplate.Height = 23;
            this.gv4.Size = new System.Drawing.Size(1170, 516);
            this.gv4.TabIndex = 0;
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(8, 13);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(29, 12);
            this.lb1.TabIndex = 0;
            this.lb1.Text = "分页:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "共";
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(58, 13);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(35, 12);
            this.lb2.TabIndex = 2;
            this.lb2.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(94, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "条记录";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(140, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "每页";
            // 
            // txt1
            // 
            this.txt1.Location = new System.Drawing.Point(170, 8);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(40, 21);
            this.txt1.TabIndex = 5;
            this.txt1.Text = "100";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(212, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "条";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(236, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "第";
            // 
            // txt2
            // 
            this.txt2.Location = new System.Drawing.Point(254, 8);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(40, 21);
            this.txt2.TabIndex = 8;
            this.txt2.Text = "1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(296, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "页";
            // 
            // btnQD
            // 
            this.btnQD.Location = new System.Drawing.Point(316, 7);
            this.btnQD.Name = "btnQD";
            this.btnQD.Size = new System.Drawing.Size(45, 23);
            this.btnQD.TabIndex = 10;
            this.btnQD.Text = "跳转";
            this.btnQD.UseVisualStyleBackColor = true;
            this.btnQD.Click += new System.EventHandler(this.btnQD_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(370, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "共";
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(388, 13);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(35, 12);
            this.lb3.TabIndex = 12;
            this.lb3.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(424, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "页";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(450, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "首页";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(504, 7);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(60, 23);
            this.btnUp.TabIndex = 15;
            this.btnUp.Text = "上一页";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(568, 7);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 23);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "下一页";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(632, 7);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(50, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "尾页";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblHJ
            // 
            this.lblHJ.AutoSize = true;
            this.lblHJ.ForeColor = System.Drawing.Color.Red;
            this.lblHJ.Location = new System.Drawing.Point(720, 13);
            this.lblHJ.Name = "lblHJ";
            this.lblHJ.Size = new System.Drawing.Size(77, 12);
            this.lblHJ.TabIndex = 18;
            this.lblHJ.Text = "合计:数量[0]";
            // 
            // 编号
            // 
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            this.编号.Visible = false;
            this.编号.Width = 60;
            // 
            // 选择
            // 
            this.选择.FalseValue = "False";
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.TrueValue = "True";
            this.选择.Width = 40;
            // 
            // 领料单号
            // 
            this.领料单号.HeaderText = "领料单号";
            this.领料单号.Name = "领料单号";
            this.领料单号.ReadOnly = true;
            // 
            // 仓位编码
            // 
            this.仓位编码.HeaderText = "仓位编码";
            this.仓位编码.Name = "仓位编码";
            this.仓位编码.ReadOnly = true;
            this.仓位编码.Width = 70;
            // 
            // 仓位
            // 
            this.仓位.HeaderText = "仓位";
            this.仓位.Name = "仓位";
            this.仓位.ReadOnly = true;
            // 
            // 部门
            // 
            this.部门.HeaderText = "部门";
            this.部门.Name = "部门";
            this.部门.ReadOnly = true;
            this.部门.Width = 80;
            // 
            // 负责人
            // 
            this.负责人.HeaderText = "负责人";
            this.负责人.Name = "负责人";
            this.负责人.ReadOnly = true;
            // 
            // 审核状态
            // 
            this.审核状态.HeaderText = "审核状态";
            this.审核状态.Name = "审核状态";
            this.审核状态.ReadOnly = true;
            this.审核状态.Width = 70;
            // 
            // 货品编码
            // 
            this.货品编码.HeaderText = "货品编码";
            this.货品编码.Name = "货品编码";
            this.货品编码.ReadOnly = true;
            // 
            // 货品名称
            // 
            this.货品名称.HeaderText = "货品名称";
            this.货品名称.Name = "货品名称";
            this.货品名称.ReadOnly = true;
            this.货品名称.Width = 160;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            this.规格.ReadOnly = true;
            this.规格.Width = 120;
            // 
            // 数量
            // 
            this.数量.HeaderText = "数量";
            this.数量.Name = "数量";
            this.数量.ReadOnly = true;
            this.数量.Width = 60;
            // 
            // 排产计划
            // 
            this.排产计划.HeaderText = "排产计划";
            this.排产计划.Name = "排产计划";
            this.排产计划.ReadOnly = true;
            // 
            // 销售订单
            // 
            this.销售订单.HeaderText = "销售订单";
            this.销售订单.Name = "销售订单";
            this.销售订单.ReadOnly = true;
            // 
            // 客户单号
            // 
            this.客户单号.HeaderText = "客户单号";
            this.客户单号.Name = "客户单号";
            this.客户单号.ReadOnly = true;
            // 
            // 父货品编码
            // 
            this.父货品编码.HeaderText = "父货品编码";
            this.父货品编码.Name = "父货品编码";
            this.父货品编码.ReadOnly = true;
            // 
            // 父货品名称
            // 
            this.父货品名称.HeaderText = "父货品名称";
            this.父货品名称.Name = "父货品名称";
            this.父货品名称.ReadOnly = true;
            this.父货品名称.Width = 160;
            // 
            // 父货品规格
            // 
            this.父货品规格.HeaderText = "父货品规格";
            this.父货品规格.Name = "父货品规格";
            this.父货品规格.ReadOnly = true;
            this.父货品规格.Width = 120;
            // 
            // 备注
            // 
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            this.备注.Width = 120;
            // 
            // 领料日期
            // 
            this.领料日期.HeaderText = "领料日期";
            this.领料日期.Name = "领料日期";
            this.领料日期.ReadOnly = true;
            this.领料日期.Width = 130;
            // 
            // 创建人
            // 
            this.创建人.HeaderText = "创建人";
            this.创建人.Name = "创建人";
            this.创建人.ReadOnly = true;
            // 
            // 创建日期
            // 
            this.创建日期.HeaderText = "创建日期";
            this.创建日期.Name = "创建日期";
            this.创建日期.ReadOnly = true;
            this.创建日期.Width = 130;
            // 
            // 修改人
            // 
            this.修改人.HeaderText = "修改人";
            this.修改人.Name = "修改人";
            this.修改人.ReadOnly = true;
            // 
            // 修改日期
            // 
            this.修改日期.HeaderText = "修改日期";
            this.修改日期.Name = "修改日期";
            this.修改日期.ReadOnly = true;
            this.修改日期.Width = 130;
            // 
            // 审核人
            // 
            this.审核人.HeaderText = "审核人";
            this.审核人.Name = "审核人";
            this.审核人.ReadOnly = true;
            // 
            // 审核日期
            // 
            this.审核日期.HeaderText = "审核日期";
            this.审核日期.Name = "审核日期";
            this.审核日期.ReadOnly = true;
            this.审核日期.Width = 130;
            // 
            // 编号1
            // 
            this.编号1.HeaderText = "编号";
            this.编号1.Name = "编号1";
            this.编号1.ReadOnly = true;
            this.编号1.Visible = false;
            this.编号1.Width = 60;
            // 
            // 选择1
            // 
            this.选择1.FalseValue = "False";
            this.选择1.HeaderText = "选择";
            this.选择1.Name = "选择1";
            this.选择1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择1.TrueValue = "True";
            this.选择1.Width = 40;
            // 
            // 退料单号1
            // 
            this.退料单号1.HeaderText = "退料单号";
            this.退料单号1.Name = "退料单号1";
            this.退料单号1.ReadOnly = true;
            // 
            // 仓位编码2
            // 
            this.仓位编码2.HeaderText = "仓位编码";
            this.仓位编码2.Name = "仓位编码2";
            this.仓位编码2.ReadOnly = true;
            this.仓位编码2.Width = 70;
            // 
            // 仓位2
            // 
            this.仓位2.HeaderText = "仓位";
            this.仓位2.Name = "仓位2";
            this.仓位2.ReadOnly = true;
            // 
            // 部门1
            // 
            this.部门1.HeaderText = "部门";
            this.部门1.Name = "部门1";
            this.部门1.ReadOnly = true;
            this.部门1.Width = 80;
            // 
            // 负责人1
            // 
            this.负责人1.HeaderText = "退料人";
            this.负责人1.Name = "负责人1";
            this.负责人1.ReadOnly = true;
            // 
            // 审核状态1
            // 
            this.审核状态1.HeaderText = "审核状态";
            this.审核状态1.Name = "审核状态1";
            this.审核状态1.ReadOnly = true;
            this.审核状态1.Width = 70;
            // 
            // 货品编码1
            // 
            this.货品编码1.HeaderText = "货品编码";
            this.货品编码1.Name = "货品编码1";
            this.货品编码1.ReadOnly = true;
            // 
            // 货品名称1
            // 
            this.货品名称1.HeaderText = "货品名称";
            this.货品名称1.Name = "货品名称1";
            this.货品名称1.ReadOnly = true;
            this.货品名称1.Width = 160;
            // 
            // 规格1
            // 
            this.规格1.HeaderText = "规格";
            this.规格1.Name = "规格1";
            this.规格1.ReadOnly = true;
            this.规格1.Width = 120;
            // 
            // 数量1
            // 
            this.数量1.HeaderText = "数量";
            this.数量1.Name = "数量1";
            this.数量1.ReadOnly = true;
            this.数量1.Width = 60;
            // 
            // 备注1
            // 
            this.备注1.HeaderText = "备注";
            this.备注1.Name = "备注1";
            this.备注1.ReadOnly = true;
            this.备注1.Width = 120;
            // 
            // 退料日期1
            // 
            this.退料日期1.HeaderText = "退料日期";
            this.退料日期1.Name = "退料日期1";
            this.退料日期1.ReadOnly = true;
            this.退料日期1.Width = 130;
            // 
            // 创建人1
            // 
            this.创建人1.HeaderText = "创建人";
            this.创建人1.Name = "创建人1";
            this.创建人1.ReadOnly = true;
            // 
            // 创建日期1
            // 
            this.创建日期1.HeaderText = "创建日期";
            this.创建日期1.Name = "创建日期1";
            this.创建日期1.ReadOnly = true;
            this.创建日期1.Width = 130;
            // 
            // 修改人1
            // 
            this.修改人1.HeaderText = "修改人";
            this.修改人1.Name = "修改人1";
            this.修改人1.ReadOnly = true;
            // 
            // 修改日期1
            // 
            this.修改日期1.HeaderText = "修改日期";
            this.修改日期1.Name = "修改日期1";
            this.修改日期1.ReadOnly = true;
            this.修改日期1.Width = 130;
            // 
            // 审核人1
            // 
            this.审核人1.HeaderText = "审核人";
            this.审核人1.Name = "审核人1";
            this.审核人1.ReadOnly = true;
            // 
            // 审核日期1
            // 
            this.审核日期1.HeaderText = "审核日期";
            this.审核日期1.Name = "审核日期1";
            this.审核日期1.ReadOnly = true;
            this.审核日期1.Width = 130;
            // 
            // 领料子编号
            // 
            this.领料子编号.HeaderText = "领料子编号";
            this.领料子编号.Name = "领料子编号";
            this.领料子编号.ReadOnly = true;
            // 
            // 客户单号1
            // 
            this.客户单号1.HeaderText = "客户单号";
            this.客户单号1.Name = "客户单号1";
            this.客户单号1.ReadOnly = true;
            // 
            // 领料单号1
            // 
            this.领料单号1.HeaderText = "领料单号";
            this.领料单号1.Name = "领料单号1";
            this.领料单号1.ReadOnly = true;
            // 
            // 编号3
            // 
            this.编号3.HeaderText = "编号";
            this.编号3.Name = "编号3";
            this.编号3.ReadOnly = true;
            this.编号3.Visible = false;
            this.编号3.Width = 60;
            // 
            // 选择2
            // 
            this.选择2.FalseValue = "False";
            this.选择2.HeaderText = "选择";
            this.选择2.Name = "选择2";
            this.选择2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择2.TrueValue = "True";
            this.选择2.Width = 40;
            // 
            // 领料单号3
            // 
            this.领料单号3.HeaderText = "领料单号";
            this.领料单号3.Name = "领料单号3";
            this.领料单号3.ReadOnly = true;
            // 
            // 仓位编码3
            // 
            this.仓位编码3.HeaderText = "仓位编码";
            this.仓位编码3.Name = "仓位编码3";
            this.仓位编码3.ReadOnly = true;
            this.仓位编码3.Width = 70;
            // 
            // 仓位3
            // 
            this.仓位3.HeaderText = "仓位";
            this.仓位3.Name = "仓位3";
            this.仓位3.ReadOnly = true;
            // 
            // 部门3
            // 
            this.部门3.HeaderText = "部门";
            this.部门3.Name = "部门3";
            this.部门3.ReadOnly = true;
            this.部门3.Width = 80;
            // 
            // 领料人3
            // 
            this.领料人3.HeaderText = "领料人";
            this.领料人3.Name = "领料人3";
            this.领料人3.ReadOnly = true;
            // 
            // 审核状态3
            // 
            this.审核状态3.HeaderText = "审核状态";
            this.审核状态3.Name = "审核状态3";
            this.审核状态3.ReadOnly = true;
            this.审核状态3.Width = 70;
            // 
            // 委外单号3
            // 
            this.委外单号3.HeaderText = "委外订单";
            this.委外单号3.Name = "委外单号3";
            this.委外单号3.ReadOnly = true;
            // 
            // 供应商3
            // 
            this.供应商3.HeaderText = "供应商";
            this.供应商3.Name = "供应商3";
            this.供应商3.ReadOnly = true;
            // 
            // 货品编码3
            // 
            this.货品编码3.HeaderText = "货品编码";
            this.货品编码3.Name = "货品编码3";
            this.货品编码3.ReadOnly = true;
            // 
            // 货品名称3
            // 
            this.货品名称3.HeaderText = "货品名称";
            this.货品名称3.Name = "货品名称3";
            this.货品名称3.ReadOnly = true;
            this.货品名称3.Width = 160;
            // 
            // 规格3
            // 
            this.规格3.HeaderText = "规格";
            this.规格3.Name = "规格3";
            this.规格3.ReadOnly = true;
            this.规格3.Width = 120;
            // 
            // 数量3
            // 
            this.数量3.HeaderText = "数量";
            this.数量3.Name = "数量3";
            this.数量3.ReadOnly = true;
            this.数量3.Width = 60;
            // 
            // 备注3
            // 
            this.备注3.HeaderText = "备注";
            this.备注3.Name = "备注3";
            this.备注3.ReadOnly = true;
            this.备注3.Width = 120;
            // 
            // 领料日期3
            // 
            this.领料日期3.HeaderText = "领料日期";
            this.领料日期3.Name = "领料日期3";
            this.领料日期3.ReadOnly = true;
            this.领料日期3.Width = 130;
            // 
            // 创建人3
            // 
            this.创建人3.HeaderText = "创建人";
            this.创建人3.Name = "创建人3";
            this.创建人3.ReadOnly = true;
            // 
            // 创建日期3
            // 
            this.创建日期3.HeaderText = "创建日期";
            this.创建日期3.Name = "创建日期3";
            this.创建日期3.ReadOnly = true;
            this.创建日期3.Width = 130;
            // 
            // 修改人3
            // 
            this.修改人3.HeaderText = "修改人";
            this.修改人3.Name = "修改人3";
            this.修改人3.ReadOnly = true;
            // 
            // 修改日期3
            // 
            this.修改日期3.HeaderText = "修改日期";
            this.修改日期3.Name = "修改日期3";
            this.修改日期3.ReadOnly = true;
            this.修改日期3.Width = 130;
            // 
            // 审核人3
            // 
            this.审核人3.HeaderText = "审核人";
            this.审核人3.Name = "审核人3";
            this.审核人3.ReadOnly = true;
            // 
            // 审核日期3
            // 
            this.审核日期3.HeaderText = "审核日期";
            this.审核日期3.Name = "审核日期3";
            this.审核日期3.ReadOnly = true;
            this.审核日期3.Width = 130;
            // 
            // 编号4
            // 
            this.编号4.HeaderText = "编号";
            this.编号4.Name = "编号4";
            this.编号4.ReadOnly = true;
            this.编号4.Visible = false;
            this.编号4.Width = 60;
            // 
            // 选择3
            // 
            this.选择3.FalseValue = "False";
            this.选择3.HeaderText = "选择";
            this.选择3.Name = "选择3";
            this.选择3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择3.TrueValue = "True";
            this.选择3.Width = 40;
            // 
            // 退料单号4
            // 
            this.退料单号4.HeaderText = "退料单号";
            this.退料单号4.Name = "退料单号4";
            this.退料单号4.ReadOnly = true;
            // 
            // 委外订单4
            // 
            this.委外订单4.HeaderText = "委外订单";
            this.委外订单4.Name = "委外订单4";
            this.委外订单4.ReadOnly = true;
            // 
            // 仓位编码4
            // 
            this.仓位编码4.HeaderText = "仓位编码";
            this.仓位编码4.Name = "仓位编码4";
            this.仓位编码4.ReadOnly = true;
            this.仓位编码4.Width = 70;
            // 
            // 仓位4
            // 
            this.仓位4.HeaderText = "仓位";
            this.仓位4.Name = "仓位4";
            this.仓位4.ReadOnly = true;
            // 
            // 部门4
            // 
            this.部门4.HeaderText = "部门";
            this.部门4.Name = "部门4";
            this.部门4.ReadOnly = true;
            this.部门4.Width = 80;
            // 
            // 退料人4
            // 
            this.退料人4.HeaderText = "退料人";
            this.退料人4.Name = "退料人4";
            this.退料人4.ReadOnly = true;
            // 
            // 审核状态4
            // 
            this.审核状态4.HeaderText = "审核状态";
            this.审核状态4.Name = "审核状态4";
            this.审核状态4.ReadOnly = true;
            this.审核状态4.Width = 70;
            // 
            // 供应商4
            // 
            this.供应商4.HeaderText = "供应商";
            this.供应商4.Name = "供应商4";
            this.供应商4.ReadOnly = true;
            // 
            // 货品编码4
            // 
            this.货品编码4.HeaderText = "货品编码";
            this.货品编码4.Name = "货品编码4";
            this.货品编码4.ReadOnly = true;
            // 
            // 货品名称4
            // 
            this.货品名称4.HeaderText = "货品名称";
            this.货品名称4.Name = "货品名称4";
            this.货品名称4.ReadOnly = true;
            this.货品名称4.Width = 160;
            // 
            // 规格4
            // 
            this.规格4.HeaderText = "规格";
            this.规格4.Name = "规格4";
            this.规格4.ReadOnly = true;
            this.规格4.Width = 120;
            // 
            // 数量4
            // 
            this.数量4.HeaderText = "数量";
            this.数量4.Name = "数量4";
            this.数量4.ReadOnly = true;
            this.数量4.Width = 60;
            // 
            // 备注4
            // 
            this.备注4.HeaderText = "备注";
            this.备注4.Name = "备注4";
            this.备注4.ReadOnly = true;
            this.备注4.Width = 120;
            // 
            // 退料日期4
            // 
            this.退料日期4.HeaderText = "退料日期";
            this.退料日期4.Name = "退料日期4";
            this.退料日期4.ReadOnly = true;
            this.退料日期4.Width = 130;
            // 
            // 创建人4
            // 
            this.创建人4.HeaderText = "创建人";
            this.创建人4.Name = "创建人4";
            this.创建人4.ReadOnly = true;
            // 
            // 创建日期4
            // 
            this.创建日期4.HeaderText = "创建日期";
            this.创建日期4.Name = "创建日期4";
            this.创建日期4.ReadOnly = true;
            this.创建日期4.Width = 130;
            // 
            // 修改人4
            // 
            this.修改人4.HeaderText = "修改人";
            this.修改人4.Name = "修改人4";
            this.修改人4.ReadOnly = true;
            // 
            // 修改日期4
            // 
            this.修改日期4.HeaderText = "修改日期";
            this.修改日期4.Name = "修改日期4";
            this.修改日期4.ReadOnly = true;
            this.修改日期4.Width = 130;
            // 
            // 审核人4
            // 
            this.审核人4.HeaderText = "审核人";
            this.审核人4.Name = "审核人4";
            this.审核人4.ReadOnly = true;
            // 
            // 审核日期4
            // 
            this.审核日期4.HeaderText = "审核日期";
            this.审核日期4.Name = "审核日期4";
            this.审核日期4.ReadOnly = true;
            this.审核日期4.Width = 130;
            // 
            // ST_Pick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 611);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tls1);
            this.Name = "ST_Pick";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "84";
            this.Text = "领料单";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv4)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
