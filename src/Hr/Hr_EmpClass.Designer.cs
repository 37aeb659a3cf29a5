namespace WindowsFormsApplication1.Hr
{
    partial class Hr_EmpClass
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hr_EmpClass));
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.年 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.月 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第1日 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第2天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第3天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第4天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第5天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第6天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第7天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第8天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第9天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第10天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第11天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第12天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第13天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第14天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第15天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第16天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第17天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第18天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第19天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第20天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第21天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第22天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第23天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第24天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第25天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第26天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第27天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第28天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第29天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第30天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.第31天 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.cmbEmp = new System.Windows.Forms.ComboBox();
            this.cmbDept = new System.Windows.Forms.ComboBox();
            this.lbDept = new System.Windows.Forms.Label();
            this.cmbFW = new System.Windows.Forms.ComboBox();
            this.lbFW = new System.Windows.Forms.Label();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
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
            this.年,
            this.月,
            this.第1日,
            this.第2天,
            this.第3天,
            this.第4天,
            this.第5天,
            this.第6天,
            this.第7天,
            this.第8天,
            this.第9天,
            this.第10天,
            this.第11天,
            this.第12天,
            this.第13天,
            this.第14天,
            this.第15天,
            this.第16天,
            this.第17天,
            this.第18天,
            this.第19天,
            this.第20天,
            this.第21天,
            this.第22天,
            this.第23天,
            this.第24天,
            this.第25天,
            this.第26天,
            this.第27天,
            this.第28天,
            this.第29天,
            this.第30天,
            this.第31天});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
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
            this.gv1.RowHeadersWidth = 15;
            this.gv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.gv1.RowTemplate.Height = 23;
            this.gv1.Size = new System.Drawing.Size(1243, 521);
            this.gv1.TabIndex = 6;
            this.gv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv1_CellDoubleClick);
            // 
            // 编号
            // 
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.Visible = false;
            // 
            // 年
            // 
            this.年.FillWeight = 20F;
            this.年.HeaderText = "年份";
            this.年.Name = "年";
            this.年.Width = 60;
            // 
            // 月
            // 
            this.月.FillWeight = 20F;
            this.月.HeaderText = "月份";
            this.月.Name = "月";
            this.月.Width = 40;
            // 
            // 第1日
            // 
            this.第1日.FillWeight = 30F;
            this.第1日.HeaderText = "1";
            this.第1日.Name = "第1日";
            this.第1日.Width = 40;
            // 
            // 第2天
            // 
            this.第2天.FillWeight = 30F;
            this.第2天.HeaderText = "2";
            this.第2天.Name = "第2天";
            this.第2天.Width = 40;
            // 
            // 第3天
            // 
            this.第3天.FillWeight = 30F;
            this.第3天.HeaderText = "3";
            this.第3天.Name = "第3天";
            this.第3天.Width = 40;
            // 
            // 第4天
            // 
            this.第4天.FillWeight = 30F;
            this.第4天.HeaderText = "4";
            this.第4天.Name = "第4天";
            this.第4天.Width = 40;
            // 
            // 第5天
            // 
            this.第5天.HeaderText = "5";
            this.第5天.Name = "第5天";
            this.第5天.Width = 40;
            // 
            // 第6天
            // 
            this.第6天.HeaderText = "6";
            this.第6天.Name = "第6天";
            this.第6天.Width = 40;
            // 
            // 第7天
            // 
            this.第7天.HeaderText = "7";
            this.第7天.Name = "第7天";
            this.第7天.Width = 40;
            // 
            // 第8天
            // 
            this.第8天.HeaderText = "8";
            this.第8天.Name = "第8天";
            this.第8天.Width = 40;
            // 
            // 第9天
            // 
            this.第9天.HeaderText = "9";
            this.第9天.Name = "第9天";
            this.第9天.Width = 40;
            // 
            // 第10天
            // 
            this.第10天.HeaderText = "10";
            this.第10天.Name = "第10天";
            this.第10天.Width = 40;
            // 
            // 第11天
            // 
            this.第11天.FillWeight = 30F;
            this.第11天.HeaderText = "11";
            this.第11天.Name = "第11天";
            this.第11天.Width = 40;
            // 
            // 第12天
            // 
            this.第12天.FillWeight = 30F;
            this.第12天.HeaderText = "12";
            this.第12天.Name = "第12天";
            this.第12天.Width = 40;
            // 
            // 第13天
            // 
            this.第13天.FillWeight = 30F;
            this.第13天.HeaderText = "13";
            this.第13天.Name = "第13天";
            this.第13天.Width = 40;
            // 
            // 第14天
            // 
            this.第14天.FillWeight = 30F;
            this.第14天.HeaderText = "14";
            this.第14天.Name = "第14天";
            this.第14天.Width = 40;
            // 
            // 第15天
            // 
            this.第15天.FillWeight = 30F;
            this.第15天.HeaderText = "15";
            this.第15天.Name = "第15天";
            this.第15天.Width = 40;
            // 
            // 第16天
            // 
            this.第16天.FillWeight = 30F;
            this.第16天.HeaderText = "16";
            this.第16天.Name = "第16天";
            this.第16天.Width = 40;
            // 
            // 第17天
            // 
            this.第17天.FillWeight = 30F;
            this.第17天.HeaderText = "17";
            this.第17天.Name = "第17天";
            this.第17天.Width = 40;
            // 
            // 第18天
            // 
            this.第18天.FillWeight = 30F;
            this.第18天.HeaderText = "18";
            this.第18天.Name = "第18天";
            this.第18天.Width = 40;
            // 
            // 第19天
            // 
            this.第19天.FillWeight = 30F;
            this.第19天.HeaderText = "19";
            this.第19天.Name = "第19天";
            this.第19天.Width = 40;
            // 
            // 第20天
            // 
            this.第20天.FillWeight = 30F;
            this.第20天.HeaderText = "20";
            this.第20天.Name = "第20天";
            this.第20天.Width = 40;
            // 
            // 第21天
            // 
            this.第21天.FillWeight = 30F;
            this.第21天.HeaderText = "21";
            this.第21天.Name = "第21天";
            this.第21天.Width = 40;
            // 
            // 第22天
            // 
            this.第22天.FillWeight = 30F;
            this.第22天.HeaderText = "22";
            this.第22天.Name = "第22天";
            this.第22天.Width = 40;
            // 
            // 第23天
            // 
            this.第23天.FillWeight = 30F;
            this.第23天.HeaderText = "23";
            this.第23天.Name = "第23天";
            this.第23天.Width = 40;
            // 
            // 第24天
            // 
            this.第24天.FillWeight = 30F;
            this.第24天.HeaderText = "24";
            this.第24天.Name = "第24天";
            this.第24天.Width = 40;
            // 
            // 第25天
            // 
            this.第25天.FillWeight = 30F;
            this.第25天.HeaderText = "25";
            this.第25天.Name = "第25天";
            this.第25天.Width = 40;
            // 
            // 第26天
            // 
            this.第26天.FillWeight = 30F;
            this.第26天.HeaderText = "26";
            this.第26天.Name = "第26天";
            this.第26天.Width = 40;
            // 
            // 第27天
            // 
            this.第27天.FillWeight = 30F;
            this.第27天.HeaderText = "27";
            this.第27天.Name = "第27天";
            this.第27天.Width = 40;
            // 
            // 第28天
            // 
            this.第28天.FillWeight = 30F;
            this.第28天.HeaderText = "28";
            this.第28天.Name = "第28天";
            this.第28天.Width = 40;
            // 
            // 第29天
            // 
            this.第29天.FillWeight = 30F;
            this.第29天.HeaderText = "29";
            this.第29天.Name = "第29天";
            this.第29天.Width = 40;
            // 
            // 第30天
            // 
            this.第30天.FillWeight = 30F;
            this.第30天.HeaderText = "30";
            this.第30天.Name = "第30天";
            this.第30天.Width = 40;
            // 
            // 第31天
            // 
            this.第31天.FillWeight = 30F;
            this.第31天.HeaderText = "31";
            this.第31天.Name = "第31天";
            this.第31天.Width = 40;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbYear);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.cmbGroup);
            this.splitContainer1.Panel1.Controls.Add(this.cmbEmp);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDept);
            this.splitContainer1.Panel1.Controls.Add(this.lbDept);
            this.splitContainer1.Panel1.Controls.Add(this.cmbFW);
            this.splitContainer1.Panel1.Controls.Add(this.lbFW);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Size = new System.Drawing.Size(1243, 573);
            this.splitContainer1.SplitterDistance = 48;
            this.splitContainer1.TabIndex = 7;
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(633, 15);
            this.cmbGroup.MaxDropDownItems = 20;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(121, 20);
            this.cmbGroup.TabIndex = 8;
            this.cmbGroup.Visible = false;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // cmbEmp
            // 
            this.cmbEmp.FormattingEnabled = true;
            this.cmbEmp.Location = new System.Drawing.Point(826, 15);
            this.cmbEmp.MaxDropDownItems = 20;
            this.cmbEmp.Name = "cmbEmp";
            this.cmbEmp.Size = new System.Drawing.Size(121, 20);
            this.cmbEmp.TabIndex = 6;
            this.cmbEmp.Visible = false;
            this.cmbEmp.SelectedIndexChanged += new System.EventHandler(this.cmbEmp_SelectedIndexChanged);
            // 
            // cmbDept
            // 
            this.cmbDept.FormattingEnabled = true;
            this.cmbDept.Location = new System.Drawing.Point(435, 17);
            this.cmbDept.MaxDropDownItems = 20;
            this.cmbDept.Name = "cmbDept";
            this.cmbDept.Size = new System.Drawing.Size(121, 20);
            this.cmbDept.TabIndex = 4;
            this.cmbDept.Visible = false;
            this.cmbDept.SelectedIndexChanged += new System.EventHandler(this.cmbDept_SelectedIndexChanged);
            // 
            // lbDept
            // 
            this.lbDept.AutoSize = true;
            this.lbDept.Location = new System.Drawing.Point(376, 21);
            this.lbDept.Name = "lbDept";
            this.lbDept.Size = new System.Drawing.Size(53, 12);
            this.lbDept.TabIndex = 3;
            this.lbDept.Text = "选择部门";
            this.lbDept.Visible = false;
            // 
            // cmbFW
            // 
            this.cmbFW.FormattingEnabled = true;
            this.cmbFW.Items.AddRange(new object[] {
            "全厂",
            "部门",
            "群组",
            "个人"});
            this.cmbFW.Location = new System.Drawing.Point(238, 17);
            this.cmbFW.Name = "cmbFW";
            this.cmbFW.Size = new System.Drawing.Size(121, 20);
            this.cmbFW.TabIndex = 2;
            this.cmbFW.Text = "全厂";
            this.cmbFW.SelectedIndexChanged += new System.EventHandler(this.cmbFW_SelectedIndexChanged);
            // 
            // lbFW
            // 
            this.lbFW.AutoSize = true;
            this.lbFW.Location = new System.Drawing.Point(179, 20);
            this.lbFW.Name = "lbFW";
            this.lbFW.Size = new System.Drawing.Size(53, 12);
            this.lbFW.TabIndex = 1;
            this.lbFW.Text = "适用范围";
            // 
            // cmbYear
            // 
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Items.AddRange(new object[] {
            "2013",
            "2014",
            "2015",
            "2016",
            "2017",
            "2018",
            "2019",
            "2020"});
            this.cmbYear.Location = new System.Drawing.Point(47, 15);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(121, 20);
            this.cmbYear.TabIndex = 10;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "年份";
            // 
            // Hr_EmpClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 573);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Hr_EmpClass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "36";
            this.Text = "排班管理";
            this.Load += new System.EventHandler(this.frmCorp_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCorp_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridViewTextBoxColumn 第1天;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ComboBox cmbFW;
        private System.Windows.Forms.Label lbFW;
        private System.Windows.Forms.ComboBox cmbDept;
        private System.Windows.Forms.Label lbDept;
        private System.Windows.Forms.ComboBox cmbEmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn 编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 年;
        private System.Windows.Forms.DataGridViewTextBoxColumn 月;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第1日;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第2天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第3天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第4天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第5天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第6天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第7天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第8天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第9天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第10天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第11天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第12天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第13天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第14天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第15天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第16天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第17天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第18天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第19天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第20天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第21天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第22天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第23天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第24天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第25天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第26天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第27天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第28天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第29天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第30天;
        private System.Windows.Forms.DataGridViewTextBoxColumn 第31天;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.ComboBox cmbYear;
        private System.Windows.Forms.Label label1;
    }
}
