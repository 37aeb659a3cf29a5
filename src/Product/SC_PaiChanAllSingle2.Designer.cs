namespace WindowsFormsApplication1.Product
{
    partial class SC_PaiChanAllSingle2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SC_PaiChanAllSingle2));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选择 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.销售订单 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.货品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.规格 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.要求交货日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.供应方式 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库仓位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.生产车间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.排产数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.开工日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.完工日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.入库仓位编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.车间编码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tls1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolQuery = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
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
            this.txtXXDH = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(238, 248, 255);
            this.gv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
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
            this.销售订单,
            this.货品编码,
            this.货品名称,
            this.规格,
            this.备注,
            this.要求交货日期,
            this.供应方式,
            this.入库仓位,
            this.生产车间,
            this.排产数量,
            this.开工日期,
            this.完工日期,
            this.入库仓位编码,
            this.车间编码});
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
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.Name = "gv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1249, 437);
            this.gv1.TabIndex = 7;
            this.gv1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv1_CellMouseClick);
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
            this.选择.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.选择.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.选择.TrueValue = "1";
            this.选择.Width = 60;
            // 
            // 销售订单
            // 
            this.销售订单.HeaderText = "销售订单";
            this.销售订单.Name = "销售订单";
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
            this.货品名称.Width = 200;
            // 
            // 规格
            // 
            this.规格.HeaderText = "规格";
            this.规格.Name = "规格";
            // 
            // 备注
            // 
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            // 
            // 要求交货日期
            // 
            this.要求交货日期.HeaderText = "要求交货日期";
            this.要求交货日期.Name = "要求交货日期";
            this.要求交货日期.ReadOnly = true;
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
            this.生产车间.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.生产车间.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 排产数量
            // 
            this.排产数量.HeaderText = "排产数量";
            this.排产数量.Name = "排产数量";
            this.排产数量.ReadOnly = true;
            this.排产数量.Width = 80;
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
            // tls1
            // 
            this.tls1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripButton1,
            this.toolQuery});
            this.tls1.Location = new System.Drawing.Point(0, 0);
            this.tls1.Name = "tls1";
            this.tls1.Size = new System.Drawing.Size(1249, 25);
            this.tls1.TabIndex = 8;
            this.tls1.Text = "toolStrip2";
            // 
            // toolSave
            // 
            this.toolSave.Image = global::WindowsFormsApplication1.Properties.Resources.保存1;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(49, 22);
            this.toolSave.Text = "保存";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::WindowsFormsApplication1.Properties.Resources.导出1;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(49, 22);
            this.toolStripButton1.Text = "导出";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolQuery
            // 
            this.toolQuery.Image = global::WindowsFormsApplication1.Properties.Resources.筛选1;
            this.toolQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolQuery.Name = "toolQuery";
            this.toolQuery.Size = new System.Drawing.Size(67, 22);
            this.toolQuery.Text = "查阅BOM";
            this.toolQuery.Click += new System.EventHandler(this.toolExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button1);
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
            this.splitContainer1.Panel1.Controls.Add(this.txtXXDH);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Size = new System.Drawing.Size(1249, 518);
            this.splitContainer1.SplitterDistance = 77;
            this.splitContainer1.TabIndex = 9;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(230, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(58, 23);
            this.button1.TabIndex = 172;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // cmbCW
            // 
            this.cmbCW.FormattingEnabled = true;
            this.cmbCW.Items.AddRange(new object[] {
            "倒冲入库",
            "领用",
            "虚拟件"});
            this.cmbCW.Location = new System.Drawing.Point(745, 48);
            this.cmbCW.Name = "cmbCW";
            this.cmbCW.Size = new System.Drawing.Size(131, 20);
            this.cmbCW.TabIndex = 171;
            this.cmbCW.SelectedIndexChanged += new System.EventHandler(this.cmbCW_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(687, 52);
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
            this.cmbDept.Location = new System.Drawing.Point(604, 47);
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.Size = new System.Drawing.Size(77, 20);
            this.cmbDept.TabIndex = 169;
            this.cmbDept.SelectedIndexChanged += new System.EventHandler(this.cmbDept_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(545, 52);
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
            this.cmbGYFS.Location = new System.Drawing.Point(459, 48);
            this.cmbGYFS.Name = "cmbGYFS";
            this.cmbGYFS.Size = new System.Drawing.Size(80, 20);
            this.cmbGYFS.TabIndex = 167;
            this.cmbGYFS.SelectedIndexChanged += new System.EventHandler(this.cmbGYFS_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(401, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 166;
            this.label2.Text = "供应方式";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(954, 46);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(58, 23);
            this.button17.TabIndex = 165;
            this.button17.Text = "反选";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(890, 47);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(58, 23);
            this.button18.TabIndex = 164;
            this.button18.Text = "全选";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(228, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 163;
            this.label19.Text = "完工日期";
            // 
            // dtp2
            // 
            this.dtp2.Location = new System.Drawing.Point(287, 49);
            this.dtp2.Name = "dtp2";
            this.dtp2.Size = new System.Drawing.Size(108, 21);
            this.dtp2.TabIndex = 162;
            this.dtp2.ValueChanged += new System.EventHandler(this.dtp2_ValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(22, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 161;
            this.label20.Text = "开工日期";
            // 
            // dtp1
            // 
            this.dtp1.Location = new System.Drawing.Point(81, 47);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(128, 21);
            this.dtp1.TabIndex = 160;
            this.dtp1.ValueChanged += new System.EventHandler(this.dtp1_ValueChanged);
            // 
            // lbHp
            // 
            this.lbHp.AutoSize = true;
            this.lbHp.Location = new System.Drawing.Point(41, 51);
            this.lbHp.Name = "lbHp";
            this.lbHp.Size = new System.Drawing.Size(0, 12);
            this.lbHp.TabIndex = 3;
            // 
            // txtXXDH
            // 
            this.txtXXDH.Location = new System.Drawing.Point(79, 15);
            this.txtXXDH.Name = "txtXXDH";
            this.txtXXDH.Size = new System.Drawing.Size(130, 21);
            this.txtXXDH.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "销售订单";
            // 
            // SC_PaiChanAllSingle2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1249, 543);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tls1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SC_PaiChanAllSingle2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "84";
            this.Text = "按销售订单批量";
            this.Load += new System.EventHandler(this.frmCorp_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCorp_FormClosed);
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

        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.ToolStrip tls1;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbHp;
        private System.Windows.Forms.TextBox txtXXDH;
        private System.Windows.Forms.ToolStripButton toolQuery;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtp2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtp1;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.ComboBox cmbGYFS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDept;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 选择;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 货品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 要求交货日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应方式;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库仓位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 生产车间;
        private System.Windows.Forms.DataGridViewTextBoxColumn 排产数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 开工日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 完工日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库仓位编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 车间编码;
    }
}
