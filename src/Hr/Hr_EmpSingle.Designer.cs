namespace WindowsFormsApplication1.Hr
{
    partial class Hr_EmpSingle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hr_EmpSingle));
            this.cbXL = new System.Windows.Forms.ComboBox();
            this.cbSex = new System.Windows.Forms.ComboBox();
            this.tbBZ = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbLZYY = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbLZFS = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.dtpLZRQ = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.dtpRZRQ = new System.Windows.Forms.DateTimePicker();
            this.label32 = new System.Windows.Forms.Label();
            this.cbSFZZ = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tbYHZH = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbYHMC = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbZFGJJ = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbSB = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbYX = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbBDGZ = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbSFZX = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbYGFS = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpHTJS = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpHTKS = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.cbQDFS = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbZZMM = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbYGLB = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbZC1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbZW = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbBM = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbYJ = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbZC = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbXZZ = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbDH = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpCSRQ = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpSFZYXQ = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.tbSFZ = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNavite = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbGJDZ = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbGJ = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCardNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtBGGS = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbPic = new System.Windows.Forms.PictureBox();
            this.btnUploadImg = new System.Windows.Forms.Button();
            this.txtPicPath = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbyczz = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cbZSLZFS = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.dtpYCLZ = new System.Windows.Forms.DateTimePicker();
            this.label50 = new System.Windows.Forms.Label();
            this.dtpYCRZ = new System.Windows.Forms.DateTimePicker();
            this.label49 = new System.Windows.Forms.Label();
            this.cmbYC = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtYCDX = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtLastDK = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtFlag = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtMoneyDate = new System.Windows.Forms.TextBox();
            this.txtTempMoney = new System.Windows.Forms.TextBox();
            this.cmbTiCheng = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.dtpSalaryDate = new System.Windows.Forms.DateTimePicker();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtOverMoney = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.生效日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.变更前月薪 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.变更后月薪 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.创建日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtYCLZRQ = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPic)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbXL
            // 
            this.cbXL.FormattingEnabled = true;
            this.cbXL.Items.AddRange(new object[] {
            "小学",
            "中技",
            "技校",
            "初中",
            "高中",
            "大专",
            "本科",
            "中专",
            "硕士",
            "博士",
            "博士后"});
            this.cbXL.Location = new System.Drawing.Point(74, 369);
            this.cbXL.Name = "cbXL";
            this.cbXL.Size = new System.Drawing.Size(180, 20);
            this.cbXL.TabIndex = 17;
            this.cbXL.Text = "初中";
            this.cbXL.SelectedIndexChanged += new System.EventHandler(this.cbXL_SelectedIndexChanged);
            // 
            // cbSex
            // 
            this.cbSex.FormattingEnabled = true;
            this.cbSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cbSex.Location = new System.Drawing.Point(329, 57);
            this.cbSex.Name = "cbSex";
            this.cbSex.Size = new System.Drawing.Size(180, 20);
            this.cbSex.TabIndex = 6;
            this.cbSex.Text = "男";
            // 
            // tbBZ
            // 
            this.tbBZ.Location = new System.Drawing.Point(75, 412);
            this.tbBZ.Multiline = true;
            this.tbBZ.Name = "tbBZ";
            this.tbBZ.Size = new System.Drawing.Size(714, 64);
            this.tbBZ.TabIndex = 19;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(16, 412);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 71;
            this.label36.Text = "备    注";
            // 
            // tbLZYY
            // 
            this.tbLZYY.Location = new System.Drawing.Point(69, 311);
            this.tbLZYY.Multiline = true;
            this.tbLZYY.Name = "tbLZYY";
            this.tbLZYY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbLZYY.Size = new System.Drawing.Size(714, 23);
            this.tbLZYY.TabIndex = 41;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(13, 317);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 69;
            this.label35.Text = "离职原因";
            // 
            // cbLZFS
            // 
            this.cbLZFS.FormattingEnabled = true;
            this.cbLZFS.Items.AddRange(new object[] {
            "开除",
            "辞职",
            "辞退",
            "自离"});
            this.cbLZFS.Location = new System.Drawing.Point(637, 417);
            this.cbLZFS.Name = "cbLZFS";
            this.cbLZFS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbLZFS.Size = new System.Drawing.Size(148, 20);
            this.cbLZFS.TabIndex = 40;
            this.cbLZFS.Text = "辞职";
            this.cbLZFS.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(544, 422);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 67;
            this.label34.Text = "验厂离职形式";
            // 
            // dtpLZRQ
            // 
            this.dtpLZRQ.Location = new System.Drawing.Point(342, 267);
            this.dtpLZRQ.Name = "dtpLZRQ";
            this.dtpLZRQ.Size = new System.Drawing.Size(181, 21);
            this.dtpLZRQ.TabIndex = 39;
            this.dtpLZRQ.ValueChanged += new System.EventHandler(this.dtpLZRQ_ValueChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(284, 271);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 65;
            this.label33.Text = "离职日期";
            // 
            // dtpRZRQ
            // 
            this.dtpRZRQ.Location = new System.Drawing.Point(603, 59);
            this.dtpRZRQ.Name = "dtpRZRQ";
            this.dtpRZRQ.Size = new System.Drawing.Size(182, 21);
            this.dtpRZRQ.TabIndex = 25;
            this.dtpRZRQ.ValueChanged += new System.EventHandler(this.dtpRZRQ_ValueChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(544, 64);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(53, 12);
            this.label32.TabIndex = 63;
            this.label32.Text = "入职日期";
            // 
            // cbSFZZ
            // 
            this.cbSFZZ.FormattingEnabled = true;
            this.cbSFZZ.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbSFZZ.Location = new System.Drawing.Point(71, 269);
            this.cbSFZZ.Name = "cbSFZZ";
            this.cbSFZZ.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSFZZ.Size = new System.Drawing.Size(185, 20);
            this.cbSFZZ.TabIndex = 38;
            this.cbSFZZ.Text = "是";
            this.cbSFZZ.SelectionChangeCommitted += new System.EventHandler(this.cbSFZZ_SelectionChangeCommitted);
            this.cbSFZZ.SelectedIndexChanged += new System.EventHandler(this.cbSFZZ_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(13, 273);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 61;
            this.label31.Text = "是否在职";
            // 
            // tbYHZH
            // 
            this.tbYHZH.Location = new System.Drawing.Point(344, 225);
            this.tbYHZH.Name = "tbYHZH";
            this.tbYHZH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbYHZH.Size = new System.Drawing.Size(179, 21);
            this.tbYHZH.TabIndex = 36;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(285, 231);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 59;
            this.label30.Text = "银行帐户";
            // 
            // cbYHMC
            // 
            this.cbYHMC.FormattingEnabled = true;
            this.cbYHMC.Items.AddRange(new object[] {
            "中国银行",
            "农业银行",
            "建设银行",
            "工商银行",
            "农信社",
            "招商银行",
            "发展银行",
            "交通银行",
            "邮政银行",
            "平安银行",
            "其他银行"});
            this.cbYHMC.Location = new System.Drawing.Point(72, 226);
            this.cbYHMC.Name = "cbYHMC";
            this.cbYHMC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbYHMC.Size = new System.Drawing.Size(184, 20);
            this.cbYHMC.TabIndex = 35;
            this.cbYHMC.Text = "工商银行";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 228);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(53, 12);
            this.label29.TabIndex = 57;
            this.label29.Text = "银行名称";
            // 
            // tbZFGJJ
            // 
            this.tbZFGJJ.Location = new System.Drawing.Point(604, 142);
            this.tbZFGJJ.Name = "tbZFGJJ";
            this.tbZFGJJ.Size = new System.Drawing.Size(180, 21);
            this.tbZFGJJ.TabIndex = 31;
            this.tbZFGJJ.Text = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(544, 146);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 55;
            this.label28.Text = "公 积 金";
            // 
            // tbSB
            // 
            this.tbSB.Location = new System.Drawing.Point(342, 143);
            this.tbSB.Name = "tbSB";
            this.tbSB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbSB.Size = new System.Drawing.Size(181, 21);
            this.tbSB.TabIndex = 30;
            this.tbSB.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(284, 146);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 53;
            this.label27.Text = "社    保";
            // 
            // tbYX
            // 
            this.tbYX.Location = new System.Drawing.Point(72, 184);
            this.tbYX.Name = "tbYX";
            this.tbYX.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbYX.Size = new System.Drawing.Size(184, 21);
            this.tbYX.TabIndex = 32;
            this.tbYX.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 191);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 51;
            this.label25.Text = "月    薪";
            // 
            // tbBDGZ
            // 
            this.tbBDGZ.Location = new System.Drawing.Point(72, 142);
            this.tbBDGZ.Name = "tbBDGZ";
            this.tbBDGZ.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbBDGZ.Size = new System.Drawing.Size(184, 21);
            this.tbBDGZ.TabIndex = 29;
            this.tbBDGZ.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(13, 146);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 49;
            this.label26.Text = "保底工资";
            // 
            // cbSFZX
            // 
            this.cbSFZX.FormattingEnabled = true;
            this.cbSFZX.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbSFZX.Location = new System.Drawing.Point(605, 19);
            this.cbSFZX.Name = "cbSFZX";
            this.cbSFZX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbSFZX.Size = new System.Drawing.Size(180, 20);
            this.cbSFZX.TabIndex = 22;
            this.cbSFZX.Text = "否";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1080, 70);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 47;
            this.label24.Text = "是否住宿";
            // 
            // cbYGFS
            // 
            this.cbYGFS.FormattingEnabled = true;
            this.cbYGFS.Items.AddRange(new object[] {
            "合同工",
            "试用工",
            "临时工"});
            this.cbYGFS.Location = new System.Drawing.Point(72, 102);
            this.cbYGFS.Name = "cbYGFS";
            this.cbYGFS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbYGFS.Size = new System.Drawing.Size(184, 20);
            this.cbYGFS.TabIndex = 26;
            this.cbYGFS.Text = "合同工";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 107);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 45;
            this.label23.Text = "用工方式";
            // 
            // dtpHTJS
            // 
            this.dtpHTJS.Location = new System.Drawing.Point(603, 103);
            this.dtpHTJS.Name = "dtpHTJS";
            this.dtpHTJS.Size = new System.Drawing.Size(182, 21);
            this.dtpHTJS.TabIndex = 28;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(544, 107);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 43;
            this.label22.Text = "合同结束";
            // 
            // dtpHTKS
            // 
            this.dtpHTKS.Location = new System.Drawing.Point(343, 102);
            this.dtpHTKS.Name = "dtpHTKS";
            this.dtpHTKS.Size = new System.Drawing.Size(180, 21);
            this.dtpHTKS.TabIndex = 27;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(284, 107);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 41;
            this.label21.Text = "合同开始";
            // 
            // cbQDFS
            // 
            this.cbQDFS.FormattingEnabled = true;
            this.cbQDFS.Items.AddRange(new object[] {
            "新签",
            "续签",
            "永久劳动合同"});
            this.cbQDFS.Location = new System.Drawing.Point(344, 61);
            this.cbQDFS.Name = "cbQDFS";
            this.cbQDFS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbQDFS.Size = new System.Drawing.Size(179, 20);
            this.cbQDFS.TabIndex = 24;
            this.cbQDFS.Text = "新签";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(284, 64);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 39;
            this.label20.Text = "签定方式";
            // 
            // cbZZMM
            // 
            this.cbZZMM.FormattingEnabled = true;
            this.cbZZMM.Items.AddRange(new object[] {
            "群众",
            "共青团",
            "党员"});
            this.cbZZMM.Location = new System.Drawing.Point(74, 324);
            this.cbZZMM.Name = "cbZZMM";
            this.cbZZMM.Size = new System.Drawing.Size(179, 20);
            this.cbZZMM.TabIndex = 15;
            this.cbZZMM.Text = "群众";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 327);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 37;
            this.label19.Text = "政治面貌";
            // 
            // cbYGLB
            // 
            this.cbYGLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbYGLB.FormattingEnabled = true;
            this.cbYGLB.Location = new System.Drawing.Point(72, 59);
            this.cbYGLB.Name = "cbYGLB";
            this.cbYGLB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbYGLB.Size = new System.Drawing.Size(184, 20);
            this.cbYGLB.TabIndex = 23;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 64);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 35;
            this.label18.Text = "员工类别";
            // 
            // tbZC1
            // 
            this.tbZC1.Location = new System.Drawing.Point(328, 368);
            this.tbZC1.Name = "tbZC1";
            this.tbZC1.Size = new System.Drawing.Size(204, 21);
            this.tbZC1.TabIndex = 18;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(271, 374);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "专    长";
            // 
            // cbZW
            // 
            this.cbZW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZW.FormattingEnabled = true;
            this.cbZW.Location = new System.Drawing.Point(343, 20);
            this.cbZW.Name = "cbZW";
            this.cbZW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbZW.Size = new System.Drawing.Size(180, 20);
            this.cbZW.TabIndex = 21;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(284, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "职    务";
            // 
            // cbBM
            // 
            this.cbBM.FormattingEnabled = true;
            this.cbBM.Location = new System.Drawing.Point(72, 21);
            this.cbBM.Name = "cbBM";
            this.cbBM.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbBM.Size = new System.Drawing.Size(184, 20);
            this.cbBM.TabIndex = 20;
            this.cbBM.SelectedIndexChanged += new System.EventHandler(this.cbBM_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "部    门";
            // 
            // tbYJ
            // 
            this.tbYJ.Location = new System.Drawing.Point(73, 188);
            this.tbYJ.Name = "tbYJ";
            this.tbYJ.Size = new System.Drawing.Size(436, 21);
            this.tbYJ.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 193);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 27;
            this.label14.Text = "邮    件";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 371);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "学    历";
            // 
            // tbZC
            // 
            this.tbZC.Location = new System.Drawing.Point(329, 324);
            this.tbZC.Name = "tbZC";
            this.tbZC.Size = new System.Drawing.Size(457, 21);
            this.tbZC.TabIndex = 16;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(270, 330);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "职    称";
            // 
            // tbXZZ
            // 
            this.tbXZZ.Location = new System.Drawing.Point(73, 143);
            this.tbXZZ.Name = "tbXZZ";
            this.tbXZZ.Size = new System.Drawing.Size(436, 21);
            this.tbXZZ.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 149);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 21;
            this.label11.Text = "现 住 址";
            // 
            // tbDH
            // 
            this.tbDH.Location = new System.Drawing.Point(74, 99);
            this.tbDH.Name = "tbDH";
            this.tbDH.Size = new System.Drawing.Size(180, 21);
            this.tbDH.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "电    话";
            // 
            // dtpCSRQ
            // 
            this.dtpCSRQ.Location = new System.Drawing.Point(330, 99);
            this.dtpCSRQ.Name = "dtpCSRQ";
            this.dtpCSRQ.Size = new System.Drawing.Size(179, 21);
            this.dtpCSRQ.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(268, 105);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "出生日期";
            // 
            // dtpSFZYXQ
            // 
            this.dtpSFZYXQ.Location = new System.Drawing.Point(328, 230);
            this.dtpSFZYXQ.Name = "dtpSFZYXQ";
            this.dtpSFZYXQ.Size = new System.Drawing.Size(181, 21);
            this.dtpSFZYXQ.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(268, 236);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "有 效 期";
            // 
            // tbSFZ
            // 
            this.tbSFZ.Location = new System.Drawing.Point(75, 232);
            this.tbSFZ.Name = "tbSFZ";
            this.tbSFZ.Size = new System.Drawing.Size(179, 21);
            this.tbSFZ.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 236);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "身 份 证";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(268, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "性    别";
            // 
            // tbNavite
            // 
            this.tbNavite.Location = new System.Drawing.Point(74, 57);
            this.tbNavite.Name = "tbNavite";
            this.tbNavite.Size = new System.Drawing.Size(180, 21);
            this.tbNavite.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "民    族";
            // 
            // tbGJDZ
            // 
            this.tbGJDZ.Location = new System.Drawing.Point(328, 279);
            this.tbGJDZ.Name = "tbGJDZ";
            this.tbGJDZ.Size = new System.Drawing.Size(458, 21);
            this.tbGJDZ.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(268, 284);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "贯籍地址";
            // 
            // tbGJ
            // 
            this.tbGJ.Location = new System.Drawing.Point(74, 278);
            this.tbGJ.Name = "tbGJ";
            this.tbGJ.Size = new System.Drawing.Size(180, 21);
            this.tbGJ.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 282);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "籍    贯";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(329, 17);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(180, 21);
            this.tbName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓    名";
            // 
            // tbCardNo
            // 
            this.tbCardNo.Location = new System.Drawing.Point(74, 16);
            this.tbCardNo.Name = "tbCardNo";
            this.tbCardNo.Size = new System.Drawing.Size(180, 21);
            this.tbCardNo.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "工    号";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(391, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 28);
            this.button1.TabIndex = 39;
            this.button1.Text = "连续保存";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(527, 19);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 28);
            this.button2.TabIndex = 40;
            this.button2.Text = "保存关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(663, 19);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(130, 28);
            this.button3.TabIndex = 41;
            this.button3.Text = "关闭";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(805, 512);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtBGGS);
            this.tabPage1.Controls.Add(this.label53);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.btnUploadImg);
            this.tabPage1.Controls.Add(this.txtPicPath);
            this.tabPage1.Controls.Add(this.label38);
            this.tabPage1.Controls.Add(this.tbBZ);
            this.tabPage1.Controls.Add(this.cbXL);
            this.tabPage1.Controls.Add(this.label36);
            this.tabPage1.Controls.Add(this.cbSex);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tbCardNo);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tbName);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tbGJ);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tbGJDZ);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tbNavite);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.tbSFZ);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.dtpSFZYXQ);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.dtpCSRQ);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.tbDH);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.tbXZZ);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.tbZC);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.tbYJ);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.tbZC1);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.cbZZMM);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(797, 487);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // txtBGGS
            // 
            this.txtBGGS.Location = new System.Drawing.Point(625, 369);
            this.txtBGGS.Name = "txtBGGS";
            this.txtBGGS.Size = new System.Drawing.Size(162, 21);
            this.txtBGGS.TabIndex = 105;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(554, 374);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(53, 12);
            this.label53.TabIndex = 104;
            this.label53.Text = "帮工归属";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(737, 17);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(49, 23);
            this.button4.TabIndex = 103;
            this.button4.Text = "刷卡";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pbPic);
            this.panel1.Location = new System.Drawing.Point(530, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(257, 195);
            this.panel1.TabIndex = 102;
            // 
            // pbPic
            // 
            this.pbPic.Location = new System.Drawing.Point(77, 26);
            this.pbPic.Name = "pbPic";
            this.pbPic.Size = new System.Drawing.Size(102, 126);
            this.pbPic.TabIndex = 0;
            this.pbPic.TabStop = false;
            // 
            // btnUploadImg
            // 
            this.btnUploadImg.Location = new System.Drawing.Point(686, 17);
            this.btnUploadImg.Name = "btnUploadImg";
            this.btnUploadImg.Size = new System.Drawing.Size(47, 23);
            this.btnUploadImg.TabIndex = 4;
            this.btnUploadImg.Text = "浏览";
            this.btnUploadImg.UseVisualStyleBackColor = true;
            this.btnUploadImg.Click += new System.EventHandler(this.btnUploadImg_Click);
            // 
            // txtPicPath
            // 
            this.txtPicPath.Location = new System.Drawing.Point(587, 18);
            this.txtPicPath.Name = "txtPicPath";
            this.txtPicPath.Size = new System.Drawing.Size(96, 21);
            this.txtPicPath.TabIndex = 3;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(528, 22);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(53, 12);
            this.label38.TabIndex = 99;
            this.label38.Text = "员工照片";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cbyczz);
            this.tabPage2.Controls.Add(this.label52);
            this.tabPage2.Controls.Add(this.cbZSLZFS);
            this.tabPage2.Controls.Add(this.label51);
            this.tabPage2.Controls.Add(this.dtpYCLZ);
            this.tabPage2.Controls.Add(this.label50);
            this.tabPage2.Controls.Add(this.dtpYCRZ);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.cmbYC);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.txtYCDX);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.txtLastDK);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.txtFlag);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.txtMoneyDate);
            this.tabPage2.Controls.Add(this.txtTempMoney);
            this.tabPage2.Controls.Add(this.cmbTiCheng);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.dtpSalaryDate);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.txtOverMoney);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.tbLZYY);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.cbBM);
            this.tabPage2.Controls.Add(this.cbLZFS);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.cbZW);
            this.tabPage2.Controls.Add(this.dtpLZRQ);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.cbYGLB);
            this.tabPage2.Controls.Add(this.dtpRZRQ);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.cbQDFS);
            this.tabPage2.Controls.Add(this.cbSFZZ);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.dtpHTKS);
            this.tabPage2.Controls.Add(this.tbYHZH);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.dtpHTJS);
            this.tabPage2.Controls.Add(this.cbYHMC);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.cbYGFS);
            this.tabPage2.Controls.Add(this.tbZFGJJ);
            this.tabPage2.Controls.Add(this.cbSFZX);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.tbSB);
            this.tabPage2.Controls.Add(this.tbBDGZ);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.tbYX);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabPage2.Size = new System.Drawing.Size(797, 487);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "其他信息";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // cbyczz
            // 
            this.cbyczz.FormattingEnabled = true;
            this.cbyczz.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cbyczz.Location = new System.Drawing.Point(69, 443);
            this.cbyczz.Name = "cbyczz";
            this.cbyczz.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbyczz.Size = new System.Drawing.Size(185, 20);
            this.cbyczz.TabIndex = 93;
            this.cbyczz.Text = "是";
            this.cbyczz.SelectedIndexChanged += new System.EventHandler(this.cbyczz_SelectedIndexChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(13, 447);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(53, 12);
            this.label52.TabIndex = 92;
            this.label52.Text = "验厂在职";
            // 
            // cbZSLZFS
            // 
            this.cbZSLZFS.FormattingEnabled = true;
            this.cbZSLZFS.Items.AddRange(new object[] {
            "开除",
            "辞职",
            "辞退",
            "自离"});
            this.cbZSLZFS.Location = new System.Drawing.Point(605, 267);
            this.cbZSLZFS.Name = "cbZSLZFS";
            this.cbZSLZFS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbZSLZFS.Size = new System.Drawing.Size(180, 20);
            this.cbZSLZFS.TabIndex = 90;
            this.cbZSLZFS.Text = "辞职";
            this.cbZSLZFS.SelectedIndexChanged += new System.EventHandler(this.cbZSLZFS_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(544, 272);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(53, 12);
            this.label51.TabIndex = 91;
            this.label51.Text = "离职形式";
            // 
            // dtpYCLZ
            // 
            this.dtpYCLZ.Location = new System.Drawing.Point(605, 382);
            this.dtpYCLZ.Name = "dtpYCLZ";
            this.dtpYCLZ.Size = new System.Drawing.Size(178, 21);
            this.dtpYCLZ.TabIndex = 89;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(544, 386);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(53, 12);
            this.label50.TabIndex = 88;
            this.label50.Text = "验厂离职";
            // 
            // dtpYCRZ
            // 
            this.dtpYCRZ.Location = new System.Drawing.Point(341, 383);
            this.dtpYCRZ.Name = "dtpYCRZ";
            this.dtpYCRZ.Size = new System.Drawing.Size(188, 21);
            this.dtpYCRZ.TabIndex = 87;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(285, 386);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 12);
            this.label49.TabIndex = 86;
            this.label49.Text = "验厂入职";
            // 
            // cmbYC
            // 
            this.cmbYC.FormattingEnabled = true;
            this.cmbYC.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbYC.Location = new System.Drawing.Point(69, 414);
            this.cmbYC.Name = "cmbYC";
            this.cmbYC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbYC.Size = new System.Drawing.Size(185, 20);
            this.cmbYC.TabIndex = 44;
            this.cmbYC.Text = "是";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(12, 470);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(617, 12);
            this.label48.TabIndex = 85;
            this.label48.Text = "注：底薪如果不设置,表示采用当前月薪；验厂离职日期要求后三天不允许出现法定节假日,周六日不纳入后三天范围";
            // 
            // txtYCDX
            // 
            this.txtYCDX.Location = new System.Drawing.Point(342, 414);
            this.txtYCDX.Name = "txtYCDX";
            this.txtYCDX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtYCDX.Size = new System.Drawing.Size(187, 21);
            this.txtYCDX.TabIndex = 44;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(13, 417);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(53, 12);
            this.label47.TabIndex = 84;
            this.label47.Text = "是否验厂";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(284, 417);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(53, 12);
            this.label46.TabIndex = 83;
            this.label46.Text = "验厂底薪";
            // 
            // txtLastDK
            // 
            this.txtLastDK.Enabled = false;
            this.txtLastDK.Location = new System.Drawing.Point(69, 383);
            this.txtLastDK.Name = "txtLastDK";
            this.txtLastDK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtLastDK.Size = new System.Drawing.Size(187, 21);
            this.txtLastDK.TabIndex = 43;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(12, 386);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 82;
            this.label45.Text = "最后打卡";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(262, 351);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(413, 12);
            this.label44.TabIndex = 81;
            this.label44.Text = "(工卡标识用于工人刷卡查看工资,请将光标移到输入框,并刷一次该工人工卡)";
            // 
            // txtFlag
            // 
            this.txtFlag.Location = new System.Drawing.Point(69, 348);
            this.txtFlag.Name = "txtFlag";
            this.txtFlag.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFlag.Size = new System.Drawing.Size(187, 21);
            this.txtFlag.TabIndex = 42;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(13, 352);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(53, 12);
            this.label43.TabIndex = 80;
            this.label43.Text = "工卡标识";
            // 
            // txtMoneyDate
            // 
            this.txtMoneyDate.Location = new System.Drawing.Point(741, 460);
            this.txtMoneyDate.Name = "txtMoneyDate";
            this.txtMoneyDate.Size = new System.Drawing.Size(42, 21);
            this.txtMoneyDate.TabIndex = 79;
            this.txtMoneyDate.Visible = false;
            // 
            // txtTempMoney
            // 
            this.txtTempMoney.Location = new System.Drawing.Point(713, 463);
            this.txtTempMoney.Name = "txtTempMoney";
            this.txtTempMoney.Size = new System.Drawing.Size(22, 21);
            this.txtTempMoney.TabIndex = 78;
            this.txtTempMoney.Visible = false;
            // 
            // cmbTiCheng
            // 
            this.cmbTiCheng.FormattingEnabled = true;
            this.cmbTiCheng.Items.AddRange(new object[] {
            "无",
            "A类",
            "B类",
            "C类"});
            this.cmbTiCheng.Location = new System.Drawing.Point(605, 188);
            this.cmbTiCheng.Name = "cmbTiCheng";
            this.cmbTiCheng.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbTiCheng.Size = new System.Drawing.Size(180, 20);
            this.cmbTiCheng.TabIndex = 34;
            this.cmbTiCheng.Text = "无";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(544, 191);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 12);
            this.label42.TabIndex = 77;
            this.label42.Text = "提成类型";
            // 
            // dtpSalaryDate
            // 
            this.dtpSalaryDate.Location = new System.Drawing.Point(344, 185);
            this.dtpSalaryDate.Name = "dtpSalaryDate";
            this.dtpSalaryDate.Size = new System.Drawing.Size(181, 21);
            this.dtpSalaryDate.TabIndex = 33;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(285, 191);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(53, 12);
            this.label41.TabIndex = 75;
            this.label41.Text = "生效日期";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(744, 228);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(41, 12);
            this.label40.TabIndex = 74;
            this.label40.Text = "每小时";
            // 
            // txtOverMoney
            // 
            this.txtOverMoney.Location = new System.Drawing.Point(605, 222);
            this.txtOverMoney.Multiline = true;
            this.txtOverMoney.Name = "txtOverMoney";
            this.txtOverMoney.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOverMoney.Size = new System.Drawing.Size(133, 23);
            this.txtOverMoney.TabIndex = 37;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(544, 230);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 73;
            this.label39.Text = "加班费用";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(544, 22);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 71;
            this.label37.Text = "是否住宿";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gv1);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(797, 487);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "薪酬调整";
            this.tabPage3.UseVisualStyleBackColor = true;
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
            this.生效日期,
            this.变更前月薪,
            this.变更后月薪,
            this.创建人,
            this.创建日期});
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
            this.gv1.Location = new System.Drawing.Point(3, 3);
            this.gv1.Name = "gv1";
            this.gv1.RightToLeft = System.Windows.Forms.RightToLeft.No;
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
            this.gv1.Size = new System.Drawing.Size(791, 481);
            this.gv1.TabIndex = 76;
            // 
            // 生效日期
            // 
            this.生效日期.HeaderText = "生效日期";
            this.生效日期.Name = "生效日期";
            this.生效日期.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // 变更前月薪
            // 
            this.变更前月薪.HeaderText = "变更前月薪";
            this.变更前月薪.Name = "变更前月薪";
            this.变更前月薪.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // 变更后月薪
            // 
            this.变更后月薪.HeaderText = "变更后月薪";
            this.变更后月薪.Name = "变更后月薪";
            // 
            // 创建人
            // 
            this.创建人.HeaderText = "创建人";
            this.创建人.Name = "创建人";
            // 
            // 创建日期
            // 
            this.创建日期.HeaderText = "创建日期";
            this.创建日期.Name = "创建日期";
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
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtYCLZRQ);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.button3);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(805, 575);
            this.splitContainer1.SplitterDistance = 512;
            this.splitContainer1.TabIndex = 5;
            // 
            // txtYCLZRQ
            // 
            this.txtYCLZRQ.Location = new System.Drawing.Point(73, 25);
            this.txtYCLZRQ.Name = "txtYCLZRQ";
            this.txtYCLZRQ.Size = new System.Drawing.Size(100, 21);
            this.txtYCLZRQ.TabIndex = 42;
            this.txtYCLZRQ.Visible = false;
            // 
            // Hr_EmpSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 575);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Hr_EmpSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工信息";
            this.Load += new System.EventHandler(this.frmAddUpdateDept_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddUpdateDept_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPic)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCardNo;
        private System.Windows.Forms.TextBox tbGJDZ;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbGJ;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNavite;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpSFZYXQ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbSFZ;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbXZZ;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbDH;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpCSRQ;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbYJ;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbZC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbZW;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbBM;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbZC1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dtpHTJS;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpHTKS;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbQDFS;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbZZMM;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbYGLB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbYX;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tbBDGZ;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cbSFZX;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbYGFS;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbZFGJJ;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbSB;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbYHZH;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbYHMC;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbSFZZ;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker dtpRZRQ;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tbBZ;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tbLZYY;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cbLZFS;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.DateTimePicker dtpLZRQ;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbSex;
        private System.Windows.Forms.ComboBox cbXL;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pbPic;
        private System.Windows.Forms.Button btnUploadImg;
        private System.Windows.Forms.TextBox txtPicPath;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtOverMoney;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView gv1;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.DateTimePicker dtpSalaryDate;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox cmbTiCheng;
        private System.Windows.Forms.TextBox txtTempMoney;
        private System.Windows.Forms.TextBox txtMoneyDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn 生效日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 变更前月薪;
        private System.Windows.Forms.DataGridViewTextBoxColumn 变更后月薪;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建人;
        private System.Windows.Forms.DataGridViewTextBoxColumn 创建日期;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox txtFlag;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txtLastDK;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtYCDX;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.ComboBox cmbYC;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.DateTimePicker dtpYCRZ;
        private System.Windows.Forms.DateTimePicker dtpYCLZ;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtYCLZRQ;
        private System.Windows.Forms.ComboBox cbZSLZFS;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox cbyczz;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtBGGS;
    }
}
