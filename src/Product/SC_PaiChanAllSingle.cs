/*
 * Lists the self-made items of one master production plan, lets the user tick and adjust rows, and
 * saves one scheduling record per ticked row together with its expanded child-material usage. A
 * plan code placed in txtMainPlan through getReturnMyPlan drives bind, which fills gv1 with each
 * item and the quantity already scheduled for it. The header date pickers and combo boxes write
 * into gv1 cells, and the save handler reads only those cells. Saving validates every ticked row
 * before inserting anything, then writes each row and walks its bill of materials through the
 * recursive InsertGV. When the form closes it clears frmProductMain.sc_MainPlan and asks an owning
 * SC_PaiChan form to rebind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsApplication1.Properties;

namespace WindowsFormsApplication1.Product
{
    public class SC_PaiChanAllSingle : Form
    {
        private IContainer components;
        public string QueryTJ = "";
        DataTable dt = new DataTable();
        public SC_PaiChanAllSingle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the static reference first, so it is reset even when the owner is not
            // SC_PaiChan.
            frmProductMain.sc_MainPlan = null;

            if (Owner.Name == "SC_PaiChan")
            {

                SC_PaiChan frm = (SC_PaiChan)Owner;

                // Rebinding the owner lets it show the records this form may have inserted before
                // closing.
                frm.returnBind2("");

            }

        }

        private void frmCorp_Load(object sender, EventArgs e)
        {
            // Only departments marked as production departments fill the workshop combo, and 编号
            // '70' is excluded; the warehouse combo shows each name with its department in
            // brackets.
            string strSql = "SELECT [编号]  ,[部门名称] FROM [系统_部门机构] where 是否生产部门='是' and 编号<>'70' order by 编号 ";
            DbHelperSQL.BindDropOther(strSql, cmbDept, "部门名称", "编号");
            strSql = "SELECT a.[编号] ,a.[仓库名称] +'[' +  b.[部门名称] +']' as 仓库名称  FROM [系统_仓库资料] a left join [系统_部门机构] b on a.对应部门=b.编号 order by 对应部门 ";
            DbHelperSQL.BindDropOther(strSql, cmbCW, "仓库名称", "编号");
        }

        public void bind()
        {

            gv1.Rows.Clear();


            // Subquery c sums the quantities already in 人事_工资_排产控制 for this plan per item, and
            // isnull gives 0 for items with none. Only requirement rows with 自制 other than 0 are
            // kept, in 顺序 order.
            string strSql = @"SELECT a.[货品编码]
                              ,b.货品名称
                              ,b.规格 
                              ,b.[供应方式]
                              ,b.[入库仓位] 
                              ,a.[自制]
                              ,b.[生产车间],isnull(c.数量,0) as 已排数量,B.仓位编码

                              
                          FROM (select 货品编码,自制,主生产计划,顺序 from [生产_物料需求计划] )  a left join  View_生产_货品信息 b on a.货品编码=b.货品编码

                            left join (SELECT [货品编码],sum(数量) as 数量
                              FROM [人事_工资_排产控制] where 主生产计划='" + SqlText(txtMainPlan.Text.Trim()) + @"' group by 货品编码 )  c on a.货品编码=c.货品编码


                        where a.主生产计划='" + SqlText(txtMainPlan.Text.Trim()) + "' and [自制]<>0  order by a.顺序 ";

            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Resolves the workshop name to its 编号 with one extra query per row; an unmatched
                // name yields whatever ExecuteScalar returns for no row.
                string sccjCode = DbHelperSQL.ExecuteScalar(@"SELECT [编号]   FROM [系统_部门机构]  where 部门名称='" + SqlText(dt.Rows[i]["生产车间"].ToString()) + "' ");

                // The arguments follow the column order set in InitializeComponent. 自制 fills 排产数量,
                // 已排数量 fills 已处理, and both dates start from the header pickers.
                gv1.Rows.Add("", false, dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["货品名称"].ToString(), dt.Rows[i]["规格"].ToString(), dt.Rows[i]["供应方式"].ToString(), dt.Rows[i]["入库仓位"].ToString(), dt.Rows[i]["生产车间"].ToString(), dt.Rows[i]["自制"].ToString(), dt.Rows[i]["已排数量"].ToString(), dtp1.Value.ToString("yyyy-MM-dd"), dtp2.Value.ToString("yyyy-MM-dd"), dt.Rows[i]["仓位编码"].ToString(), sccjCode, "");

            }
            dt.Dispose();
        }

        /// <summary>
        /// Sets the plan code and rebuilds the grid immediately; bind reads the plan only from
        /// txtMainPlan, so the text must be set first.
        /// </summary>
        public void getReturnMyPlan(string myPlan)
        {
            txtMainPlan.Text = myPlan;
            bind();
        }

        private void gv1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Column Name values set here are the keys that every handler uses to read cells, and the
        /// AddRange order is the positional order that bind relies on.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WindowsFormsApplication1.Product.SC_PaiChanAllSingle));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应方式 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库仓位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.生产车间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.排产数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.已处理 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开工日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.完工日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库仓位编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.车间编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbCW = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDept = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGYFS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.dtp2 = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.dtp1 = new System.Windows.Forms.DateTimePicker();
            this.lbHp = new System.Windows.Forms.Label();
            this.txtMainPlan = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.tls1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(238, 248, 255);
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv1.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.gv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1.Columns.AddRange(new DataGridViewColumn[] {
            this.编号,
            this.选择,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.供应方式,
            this.入库仓位,
            this.生产车间,
            this.排产数量,
            this.已处理,
            this.开工日期,
            this.完工日期,
            this.入库仓位编码,
            this.车间编码,
            this.备注});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = DockStyle.Fill;
            this.gv1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1213, 461);
            this.gv1.TabIndex = 7;
            this.gv1.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gv1_CellMouseClick);
            // 
            // 编号
            // 
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.Visible = false;
            // 
            // 选择
            // 
            this.选择.HeaderText = "选择";
            this.选择.Name = "选择";
            this.选择.Resizable = DataGridViewTriState.True;
            this.选择.SortMode = DataGridViewColumnSortMode.Automatic;
            this.选择.TrueValue = "1";
            this.选择.Width = 60;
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
            this.货品名称.Width = 150;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            // 
            // 供应方式
            // 
            this.供应方式.HeaderText = "供应方式";
            this.供应方式.Name = "供应方式";
            this.供应方式.ReadOnly = true;
            // 
            // 入库仓位
            // 
            this.入库仓位.HeaderText = "入库仓位";
            this.入库仓位.Name = "入库仓位";
            this.入库仓位.ReadOnly = true;
            // 
            // 生产车间
            // 
            this.生产车间.HeaderText = "生产车间";
            this.生产车间.Name = "生产车间";
            this.生产车间.ReadOnly = true;
            this.生产车间.Resizable = DataGridViewTriState.True;
            this.生产车间.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // 排产数量
            // 
            this.排产数量.HeaderText = "排产数量";
            this.排产数量.Name = "排产数量";
            this.排产数量.Width = 80;
            // 
            // 已处理
            // 
            this.已处理.HeaderText = "已处理";
            this.已处理.Name = "已处理";
            this.已处理.ReadOnly = true;
            this.已处理.Width = 80;
            // 
            // 开工日期
            // 
            this.开工日期.HeaderText = "开工日期";
            this.开工日期.Name = "开工日期";
            // 
            // 完工日期
            // 
            this.完工日期.HeaderText = "完工日期";
            this.完工日期.Name = "完工日期";
            // 
            // 入库仓位编码
            // 
            this.入库仓位编码.HeaderText = "入库仓位编码";
            this.入库仓位编码.Name = "入库仓位编码";
            this.入库仓位编码.Visible = false;
            // 
            // 车间编码
            // 
            this.车间编码.HeaderText = "车间编码";
            this.车间编码.Name = "车间编码";
            this.车间编码.Visible = false;
            // 
            // 备注
            // 
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            // 
            // tls1
            // 
            this.tls1.Items.AddRange(new ToolStripItem[] {
            this.toolSave,
            this.toolStripButton1,
            this.toolQuery});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(1213, 25);
            this.tls1.TabIndex = 8;
            this.tls1.Text = "toolStrip2";
            // 
            // toolSave
            // 
            this.toolSave.Image = global::WindowsFormsApplication1.Properties.Resources.保存1;
            this.toolSave.ImageTransparentColor = Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(49, 22);
            this.toolSave.Text = "保存";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::WindowsFormsApplication1.Properties.Resources.导出1;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton1.Text = "导出";
            // 
            // toolQuery
            // 
            this.toolQuery.Image = global::WindowsFormsApplication1.Properties.Resources.筛选1;
            this.toolQuery.ImageTransparentColor = Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new System.Drawing.Size(67, 22);
            this.toolQuery.Text = "查阅BOM";
            this.toolQuery.Click += new System.EventHandler(this.toolExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbCW);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDept);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.cmbGYFS);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.button17);
            this.splitContainer1.Panel1.Controls.Add(this.button18);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.dtp2);
            this.splitContainer1.Panel1.Controls.Add(this.label20);
            this.splitContainer1.Panel1.Controls.Add(this.dtp1);
            this.splitContainer1.Panel1.Controls.Add(this.lbHp);
            this.splitContainer1.Panel1.Controls.Add(this.txtMainPlan);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Size = new System.Drawing.Size(1213, 518);
            this.splitContainer1.SplitterDistance = 53;
            this.splitContainer1.TabIndex = 9;
            // 
            // cmbCW
            // 
            this.cmbCW.FormattingEnabled = true;
            this.cmbCW.Items.AddRange(new object[] {
            "倒冲入库",
            "领用",
            "虚拟件"});
            this.cmbCW.Location = new System.Drawing.Point(907, 14);
            this.cmbCW.Name = "cmbCW";
            this.cmbCW.Size = new System.Drawing.Size(131, 20);
            this.cmbCW.TabIndex = 171;
            this.cmbCW.SelectedIndexChanged += new EventHandler(this.cmbCW_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new System.Drawing.Point(849, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 170;
            this.label4.Text = "入库仓位";
            // 
            // cmbDept
            // 
            this.cmbDept.FormattingEnabled = true;
            this.cmbDept.Items.AddRange(new object[] {
            "倒冲入库",
            "领用",
            "虚拟件"});
            this.cmbDept.Location = new System.Drawing.Point(766, 13);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.Size = new System.Drawing.Size(77, 20);
            this.cmbDept.TabIndex = 169;
            this.cmbDept.SelectedIndexChanged += new EventHandler(this.cmbDept_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new System.Drawing.Point(707, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 168;
            this.label3.Text = "生产车间";
            // 
            // cmbGYFS
            // 
            this.cmbGYFS.FormattingEnabled = true;
            this.cmbGYFS.Items.AddRange(new object[] {
            "入库倒冲",
            "领用",
            "虚拟件"});
            this.cmbGYFS.Location = new System.Drawing.Point(621, 14);
            this.cmbGYFS.Name = "cmbGYFS";
            this.cmbGYFS.Size = new System.Drawing.Size(80, 20);
            this.cmbGYFS.TabIndex = 167;
            this.cmbGYFS.SelectedIndexChanged += new EventHandler(this.cmbGYFS_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new System.Drawing.Point(563, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 166;
            this.label2.Text = "供应方式";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(1116, 12);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(58, 23);
            this.button17.TabIndex = 165;
            this.button17.Text = "反选";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new EventHandler(this.button17_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(1052, 13);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(58, 23);
            this.button18.TabIndex = 164;
            this.button18.Text = "全选";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new EventHandler(this.button18_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = Color.Black;
            this.label19.Location = new System.Drawing.Point(390, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 163;
            this.label19.Text = "完工日期";
            // 
            // dtp2
            // 
            this.dtp2.Location = new System.Drawing.Point(449, 15);
            this.dtp2.Name = "dtp2";
            this.dtp2.Size = new System.Drawing.Size(108, 21);
            this.dtp2.TabIndex = 162;
            this.dtp2.ValueChanged += new EventHandler(this.dtp2_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new System.Drawing.Point(215, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 161;
            this.label20.Text = "开工日期";
            // 
            // dtp1
            // 
            this.dtp1.Location = new System.Drawing.Point(274, 13);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(110, 21);
            this.dtp1.TabIndex = 160;
            this.dtp1.ValueChanged += new EventHandler(this.dtp1_ValueChanged);
            // 
            // lbHp
            // 
            this.lbHp.AutoSize = true;
            this.lbHp.Location = new System.Drawing.Point(234, 17);
            this.lbHp.Name = "lbHp";
            this.lbHp.Size = new System.Drawing.Size(0, 12);
            this.lbHp.TabIndex = 3;
            // 
            // txtMainPlan
            // 
            this.txtMainPlan.Enabled = false;
            this.txtMainPlan.Location = new System.Drawing.Point(79, 15);
            this.txtMainPlan.Name = "txtMainPlan";
            this.txtMainPlan.Size = new System.Drawing.Size(101, 21);
            this.txtMainPlan.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "主生产计划";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(183, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(31, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // SC_PaiChanAllSingle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tls1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SC_PaiChanAllSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "84";
            this.Text = "按主生产计划批量";
            this.Load += new EventHandler(this.frmCorp_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmCorp_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.tls1.ResumeLayout(false);
            this.tls1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridView gv1;
        private ToolStrip tls1;
        private ToolStripButton toolSave;
        private SplitContainer splitContainer1;
        private Button button1;
        private Label label1;
        private Label lbHp;
        private TextBox txtMainPlan;
        private ToolStripButton toolQuery;
        private DataGridViewTextBoxColumn 编号;
        private DataGridViewCheckBoxColumn 选择;
        private DataGridViewTextBoxColumn 货品编码;
        private DataGridViewTextBoxColumn 货品名称;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 供应方式;
        private DataGridViewTextBoxColumn 入库仓位;
        private DataGridViewTextBoxColumn 生产车间;
        private DataGridViewTextBoxColumn 排产数量;
        private DataGridViewTextBoxColumn 已处理;
        private DataGridViewTextBoxColumn 开工日期;
        private DataGridViewTextBoxColumn 完工日期;
        private DataGridViewTextBoxColumn 入库仓位编码;
        private DataGridViewTextBoxColumn 车间编码;
        private DataGridViewTextBoxColumn 备注;
        private Label label19;
        private DateTimePicker dtp2;
        private Label label20;
        private DateTimePicker dtp1;
        private Button button17;
        private Button button18;
        private ComboBox cmbGYFS;
        private Label label2;
        private ComboBox cmbDept;
        private Label label3;
        private ComboBox cmbCW;
        private Label label4;
        private ToolStripButton toolStripButton1;





        /// <summary>
        /// Runs two passes, so nothing is inserted unless every ticked row passes validation.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);//实时把DataGridView中的数据写到数据源中.

            string strSql = "";


            int count = 0;
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell chkDel = (DataGridViewCheckBoxCell)gv1.Rows[i].Cells["选择"];
                if ((bool)chkDel.FormattedValue == true)
                {
                    count += 1;

                    if (gv1.Rows[i].Cells["生产车间"].Value.ToString() == "")
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]排产部门为空,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (gv1.Rows[i].Cells["排产数量"].Value.ToString() == "")
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]排产数量为空,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // 排产数量 is still the 自制 value from bind unless the user edited it, and 已处理 is
                    // the summed quantity already scheduled.
                    double sl = Convert.ToDouble(gv1.Rows[i].Cells["排产数量"].Value.ToString());

                    double cjsl = Convert.ToDouble(gv1.Rows[i].Cells["已处理"].Value.ToString());

                    // The insert uses the difference, so it must be positive. Equal values, such
                    // as 30 and 30, are rejected because they would schedule 0.
                    if (sl <= cjsl)
                    {
                        MessageBox.Show("货品[" + gv1.Rows[i].Cells["货品名称"].Value.ToString() + "]排产数量小于或等于已处理数量,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                }
            }

            if (count == 0)
            {
                MessageBox.Show("请选择记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            for (int i = 0; i < gv1.Rows.Count; i++)
            {

                DataGridViewCheckBoxCell chkDel = (DataGridViewCheckBoxCell)gv1.Rows[i].Cells["选择"];

                if ((bool)chkDel.FormattedValue == true)
                {
                    // Each ticked row gets its own order number, and that number links the
                    // scheduling record to its child-usage rows.
                    string orderNo = DbHelperSQL.getOrderCode1("排产计划", DateTime.Now);

                    // The workshop code is looked up again from the 生产车间 name, so the hidden 车间编码
                    // cell set by cmbDept does not reach the insert.
                    string sccjCode = DbHelperSQL.ExecuteScalar(@" select 编号 from [系统_部门机构]  where [部门名称]='" + SqlText(gv1.Rows[i].Cells["生产车间"].Value.ToString()) + "' ");

                    double sl = Convert.ToDouble(gv1.Rows[i].Cells["排产数量"].Value.ToString());

                    double cjsl = Convert.ToDouble(gv1.Rows[i].Cells["已处理"].Value.ToString());





                    // 数量 is the remaining quantity sl - cjsl; for example 100 planned and 30
                    // already scheduled inserts 70. 审核状态 and 初始状态 are written as '1'.
                    strSql = @"  insert into [人事_工资_排产控制] (
                               [排产计划单号]
                              ,[主生产计划]
               
                              ,[货品编码]
                              ,[数量]
                          
                              ,[完工日期]
                              ,[部门]
                              ,[创建人]
                              ,[创建日期]
                              ,[审核状态]
                              ,[来源编号]
                              ,[初始状态]
                              ,开工日期

                              ,[入库仓位]
                              ,[供应方式],销售订单备注) values  ('" + orderNo + "','" + SqlText(txtMainPlan.Text.Trim())
                              + "','" + SqlText(gv1.Rows[i].Cells["货品编码"].Value.ToString()) + "','" + Convert.ToString(sl - cjsl) + "','" + SqlText(gv1.Rows[i].Cells["完工日期"].Value.ToString())
                              + "','" + SqlText(sccjCode) + "','" + SqlText(frmLogin.loginCardNo)
                              + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','1','','1' ,'" + SqlText(gv1.Rows[i].Cells["开工日期"].Value.ToString())
                              + "','" + SqlText(gv1.Rows[i].Cells["入库仓位编码"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["供应方式"].Value.ToString()) + "','" + SqlText(gv1.Rows[i].Cells["备注"].Value.ToString()) + "') ";



                    DbHelperSQL.ExecuteNonQuery(strSql);

                    //子料用量

                    //先删除


                    DbHelperSQL.ExecuteNonQuery(" delete FROM [生产_子料用量] where [类型]='排产' and 计划单号='" + orderNo + "' ");

                    // Usage rows for the new order number are deleted just before this, so
                    // InsertGV starts from an empty set; the item passes itself as the top-level
                    // parent.
                    if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                    {
                        InsertGV(gv1.Rows[i].Cells["货品编码"].Value.ToString(), Convert.ToDouble(sl - cjsl), gv1.Rows[i].Cells["货品编码"].Value.ToString(), orderNo);
                    }


                }
            }

            // Closing raises FormClosed, which clears the static reference and triggers the
            // owner's rebind.
            this.Close();
        }

        /// <summary>
        /// Reads the direct children of hpCode; a child's quantity per parent unit is 数量 divided by
        /// 基础数量, or divided by 1 when 基础数量 is null. Children whose 领料方式 is 虚拟件 are not stored;
        /// their own children are expanded instead, with the multiplied quantity.
        /// </summary>
        void InsertGV(string hpCode, double syNum, string parentHpCode, string pcjh)
        {


            string strSql1 = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式],c.[仓位编码],c.[供应方式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码
                    
                    left join [View_生产_货品信息] c on a.子货品编码=c.货品编码
                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";

            DataTable dtChild = DbHelperSQL.ExecuteDataSet(strSql1).Tables[0];

            for (int j = 0; j < dtChild.Rows.Count; j++)
            {
                if (dtChild.Rows[j]["领料方式"].ToString() != "虚拟件")
                {
                    // Example: 数量 3, 基础数量 2 gives 1.5 per unit, so syNum 70 stores 105.
                    double sl = syNum * Convert.ToDouble(dtChild.Rows[j]["使用数量"].ToString());

                    // The quantity is stored as computed, so fractional usage is kept.
                    DbHelperSQL.ExecuteNonQuery(@" insert into [生产_子料用量]   ([货品编码]
                          ,[货品名称]
                          ,[数量]
                          ,[计划单号]
                          ,[类型]
                          ,[父货品编码],[仓位],[供应类型] ) values ('" + SqlText(dtChild.Rows[j]["子货品编码"].ToString())
                          + "','','" + sl + "','" + pcjh
                          + "','排产','" + SqlText(parentHpCode) + "','" + SqlText(dtChild.Rows[j]["仓位编码"].ToString()) + "','" + SqlText(dtChild.Rows[j]["供应方式"].ToString()) + "' ) "
                              );
                }
                else
                {
                    // parentHpCode and pcjh pass through unchanged, so grandchildren reached
                    // through a 虚拟件 are recorded under the top-level item and the same order.
                    InsertGV(dtChild.Rows[j]["子货品编码"].ToString(), syNum * Convert.ToDouble(dtChild.Rows[j]["使用数量"].ToString()), parentHpCode, pcjh);


                }
            }
            dtChild.Dispose();
        }



        /// <summary>
        /// Opens the plan picker as a modal dialog with this form as its Owner.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            WindowsFormsApplication1.Common.frmSelectMainPlan frp = new WindowsFormsApplication1.Common.frmSelectMainPlan();
            frp.WindowState = FormWindowState.Normal;
            frp.Owner = this;
            frp.ShowDialog(base.MdiParent);
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the toolQuery button; opens the SC_BOM form non-modally.
        /// </summary>
        private void toolExcel_Click(object sender, EventArgs e)
        {
            SC_BOM frm = new SC_BOM();
            frm.WindowState = FormWindowState.Normal;
            frm.Show();
        }

        /// <summary>
        /// Overwrites the start date on every row that has an item code, including dates the user
        /// typed into a cell.
        /// </summary>
        private void dtp1_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    gv1.Rows[i].Cells["开工日期"].Value = dtp1.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        private void dtp2_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value != null && gv1.Rows[i].Cells["货品编码"].Value.ToString() != "")
                {
                    gv1.Rows[i].Cells["完工日期"].Value = dtp2.Value.ToString("yyyy-MM-dd");
                }
            }
        }

        private void button18_Click(object sender, EventArgs e)//全选
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            // Sets every row's check box, including rows already ticked.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {

                gv1.Rows[i].Cells["选择"].Value = true;

            }


        }

        private void button17_Click(object sender, EventArgs e)//反选
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            // Clears every row's check box regardless of its current state.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {

                gv1.Rows[i].Cells["选择"].Value = false;

            }
        }

        private void cmbGYFS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty combo text is ignored, so the current row keeps its 供应方式.
            if (gv1.CurrentRow != null && cmbGYFS.Text != "")
            {
                gv1.CurrentRow.Cells["供应方式"].Value = cmbGYFS.Text;
            }
        }

        private void cmbDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                // The selected value is the department 编号 from the binding in frmCorp_Load, and
                // the visible text is its name; save relies on the name.
                gv1.CurrentRow.Cells["车间编码"].Value = cmbDept.SelectedValue.ToString();
                gv1.CurrentRow.Cells["生产车间"].Value = cmbDept.Text.ToString();
            }
        }

        private void cmbCW_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                // Two lookups by the selected 编号 store the plain 仓库编码 and 仓库名称, not the bracketed
                // combo text. Save writes 入库仓位编码 into the record's 入库仓位 field.
                gv1.CurrentRow.Cells["入库仓位编码"].Value = DbHelperSQL.ExecuteScalar("select 仓库编码 from [系统_仓库资料] where 编号='" + SqlText(cmbCW.SelectedValue.ToString()) + "' ");
                gv1.CurrentRow.Cells["入库仓位"].Value = DbHelperSQL.ExecuteScalar("select 仓库名称 from [系统_仓库资料] where 编号='" + SqlText(cmbCW.SelectedValue.ToString()) + "' ");
            }
        }  






    }
}
