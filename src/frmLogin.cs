/*
 * Login form for a desktop database application. On load it lists the account sets from the
 * application settings in a combo box. On login (the image button or the Enter key) it points the
 * shared connection strings at the chosen account set, applies a 90-day trial check, checks the
 * employee number and password, then fills static fields with the user's details and closes with
 * DialogResult.OK. The remaining private helpers run one-off batch jobs against the same database:
 * building materials and parent-child relations from a BOM staging table, expanding component
 * usage, checking holidays, and back-filling plan numbers. Every SQL statement is built by string
 * concatenation, with text values passed through SqlText.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public class frmLogin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbPass;
        private System.Windows.Forms.TextBox tbUserName;
        private MyButton button1;
        private MyButton button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox cmb1;

        /// <summary>
        /// Set only by button1_Click after a successful login, so other forms can read the current
        /// user; they keep their previous values (initially empty) if login never succeeds.
        /// </summary>
        public static string loginUserName = "";
        public static string loginRealName = "";
        public static string loginCardNo = "";
        public static string loginDeptId = "";
        public static string CorName = "";
        /// <summary>
        /// Parallel arrays filled in frmLogin_Load from comma-separated settings: index i in each
        /// array describes the same account set, so the three settings must list their entries in
        /// the same order and count.
        /// </summary>
        public string[] AccountCodes;
        public string[] AccountNames;
        public string[] AccountCons;
        public frmLogin()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview is set to true here so the form's KeyDown handler sees Enter before the
        /// focused text box does. Buttons 3 and 4 are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.tbPass = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.button2 = new MyButton();
            this.button1 = new MyButton();
            this.SuspendLayout();
            // 
            // tbPass
            // 
            this.tbPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPass.Location = new System.Drawing.Point(178, 134);
            this.tbPass.Name = "tbPass";
            this.tbPass.PasswordChar = '*';
            this.tbPass.Size = new System.Drawing.Size(169, 14);
            this.tbPass.TabIndex = 2;
            // 
            // tbUserName
            // 
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUserName.Location = new System.Drawing.Point(178, 95);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(169, 14);
            this.tbUserName.TabIndex = 1;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(12, 191);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(78, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "临时处理";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(12, 220);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(78, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "临时处理转移";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click_2);
            // 
            // cmb1
            // 
            this.cmb1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb1.Font = new System.Drawing.Font("宋体", 9F);
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(178, 176);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(169, 20);
            this.cmb1.TabIndex = 9;
            // 
            // button2
            // 
            this.button2.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.退出1;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(395, 164);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 37);
            this.button2.TabIndex = 4;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.button2_MouseEnter);
            // 
            // button1
            // 
            this.button1.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.登录3;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(395, 118);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 37);
            this.button1.TabIndex = 3;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.button1_MouseEnter);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.loginBg2;
            this.ClientSize = new System.Drawing.Size(510, 255);
            this.Controls.Add(this.cmb1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.tbPass);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登陆";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// The order matters: the account set is chosen first, because every later query runs
        /// against the connection string assigned in the loop.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Matches the combo box text against the account names. If nothing matches, the
            // connection strings keep whatever they held before; if names repeat, the last match
            // wins.
            for (int i = 0; i < AccountNames.Length; i++)
            {
                if (cmb1.Text == AccountNames[i].ToString())
                {
                    ZHANGTAO.connectionString = AccountCons[i];
                    DbHelperSQL.connectionString = AccountCons[i];
                    ZHANGTAO.corName = AccountCodes[i];
                    ZHANGTAO.corRealName = AccountNames[i];

                }
            }
            // Read from the newly selected database before the user name is even checked, so it is
            // refreshed on every login attempt.
            CorName = DbHelperSQL.ExecuteScalar("SELECT [公司名称] FROM [系统_系统配置] ");

            if (tbUserName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请输入登陆名!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbUserName.Focus();
                return;
            }
            // The trial rules apply to the account set with the trial name, or when the company
            // category in the system configuration is "1".
            if (ZHANGTAO.corRealName == "试用帐套" || DbHelperSQL.ExecuteScalar("SELECT  [公司类别] FROM [系统_系统配置] ") == "1")
            {
                string currentDate = DbHelperSQL.ExecuteScalar("SELECT  [公司成立时间] FROM [系统_系统配置] ");
                // No stored start date means this is the first login: the database's current time
                // is stored and the full 90 days are reported.
                if (currentDate == "")
                {
                    DbHelperSQL.ExecuteNonQuery("update [系统_系统配置] set [公司成立时间]=getdate() ");
                    System.Windows.Forms.MessageBox.Show("您的试用期还有90天,感谢您的使用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(currentDate);
                    // ts.Days drops partial days. For example, a start date 10.5 days ago gives
                    // intDay 10 and reports 80 days left. 90 days still passes with 0 left, and 91
                    // blocks the login.
                    TimeSpan ts = DateTime.Now - dt;
                    int intDay = ts.Days;
                    if (intDay > 90)
                    {
                        System.Windows.Forms.MessageBox.Show("您的试用期已过,请采购正版,电话:13000000000 0755-00000000 张先生!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("您的试用期还有" + (90 - intDay).ToString() + "天,感谢您的使用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }



            // Both fields are trimmed before comparison. Only the first matching row is used, and
            // that row also supplies the employee number.
            string strSql = " select top 1 [开启状态],工号,是否在职 from [人事_员工信息] where 工号='" + SqlText(tbUserName.Text.Trim()) + "' and 密码='" + SqlText(tbPass.Text.Trim()) + "' ";
            DataTable dt4 = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            if (dt4.Rows.Count > 0)
            {
                if (dt4.Rows[0]["开启状态"].ToString() == "0")
                {
                    System.Windows.Forms.MessageBox.Show("您的帐户未开启,请联系管理员!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // The admin exemption compares lower-cased text, so "Admin" also skips the
                    // employment check.
                    if (tbUserName.Text.Trim().ToLower() != "admin")
                    {
                        if (dt4.Rows[0]["是否在职"].ToString() != "是")
                        {
                            System.Windows.Forms.MessageBox.Show("您已离职不允许登陆,请联系管理员!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                }
            }
            else
            {
                tbUserName.Focus();
                System.Windows.Forms.MessageBox.Show("登陆名与密码不匹配,请重新输入!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            loginUserName = tbUserName.Text.Trim();
            loginCardNo = dt4.Rows[0]["工号"].ToString();
            // This comparison is case-sensitive, unlike the one above, so only the exact text
            // "admin" gets the fixed display name; other spellings take the lookup branch.
            if (loginUserName == "admin")
            {
                loginRealName = "管理员";
            }
            else
            {
                // Name and department come from two separate queries on the same employee number.
                // loginDeptId is assigned only on this branch, so the admin path leaves it
                // unchanged.
                loginRealName = DbHelperSQL.ExecuteScalar("select top 1  姓名 from [人事_员工信息] where 工号='" + SqlText(loginCardNo) + "'").ToString();
                loginDeptId = DbHelperSQL.ExecuteScalar("select top 1  部门 from [人事_员工信息] where 工号='" + SqlText(loginCardNo) + "'").ToString();
            }
            dt4.Dispose();
            // Setting DialogResult tells the caller that login succeeded. The exit button closes
            // without setting it, so a modal caller sees Cancel instead.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The four mouse handlers swap each image button between its normal and hover pictures.
        /// </summary>
        private void button1_MouseEnter(object sender, EventArgs e)
        {
            button1.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.登录1;
        }
        private void button1_MouseLeave(object sender, EventArgs e)
        {
            button1.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.登录3;
        }
        private void button2_MouseEnter(object sender, EventArgs e)
        {
            button2.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.退出3;
        }
        private void button2_MouseLeave(object sender, EventArgs e)
        {
            button2.BackgroundImage = global::WindowsFormsApplication1.Properties.Resources.退出1;
        }
        private void button3_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// For each distinct component in temp_Bom, adds a row to the materials table unless that
        /// code already exists. The type is "62" when the code starts with 1, 2 or 3 and "63"
        /// otherwise, and the unit is always '57'. An empty code would make Substring throw.
        /// </summary>
        private void InsertHP()
        {
            string strSql = " select distinct 子件编码,子件名称,子件规格,[子件计量单位],[子件属性] from [temp_Bom] ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            string mp = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string myType = "";
                if (dt.Rows[i]["子件编码"].ToString().Substring(0, 1) == "1" || dt.Rows[i]["子件编码"].ToString().Substring(0, 1) == "2" || dt.Rows[i]["子件编码"].ToString().Substring(0, 1) == "3")
                {
                    myType = "62";
                }
                else
                {
                    myType = "63";
                }
                strSql = " select count(*) from  [生产_货品物料]  where [货品编码]='" + SqlText(dt.Rows[i]["子件编码"].ToString()) + "' ";
                if (DbHelperSQL.ExecuteScalar(strSql).ToString() == "0")
                {
                    mp = @"insert into  [生产_货品物料] ([货品编码],[货品名称],规格,单位,货品类型,生产形式)
                            values ('" + SqlText(dt.Rows[i]["子件编码"].ToString()) + "','" + SqlText(dt.Rows[i]["子件名称"].ToString()) + "','" + SqlText(dt.Rows[i]["子件规格"].ToString()) + "','57','" + myType + "','" + SqlText(dt.Rows[i]["子件属性"].ToString()) + "') ";
                    DbHelperSQL.ExecuteNonQuery(mp);
                }
            }
            dt.Dispose();
            MessageBox.Show("成功!");

        }
        /// <summary>
        /// Starting at parentCode, copies the BOM tree from temp_Bom into the relation table,
        /// stamping every row with cpCode. A parent is resolved by matching name and specification
        /// against the materials table; unmatched rows fall back to parentCode.
        /// </summary>
        private void InsertDataRelation(string parentCode, string cpCode)
        {
            string strSql = @" select * from ( SELECT isnull(b.货品编码,'" + SqlText(parentCode) + @"') as 母件编码,A.[母件名称]
                      ,A.[子件编码]
                      ,A.[子件名称]
                      ,A.[子件计量单位]
                      ,A.[子件属性]
                      ,A.[基础数量]
                      ,A.[使用数量]
                  FROM [KKK20Data_Base].[dbo].[temp_Bom]
                A left join 生产_货品物料 B on A.[母件名称] =B.货品名称  and A.母件规格=B.规格 ) abc where abc.母件编码='" + SqlText(parentCode.Trim()) + "' ";


            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                strSql = "select count(*) from [生产_货品关系] where 父货品编码='" + SqlText(parentCode) + "' and 子货品编码='" + SqlText(dt.Rows[i]["子件编码"].ToString()) + "'";

                // The existence check prevents duplicate pairs. It also stops the recursion below
                // from revisiting a branch that is already linked.
                if (DbHelperSQL.ExecuteScalar(strSql) == "0")
                {
                    strSql = @" Insert into [生产_货品关系]  ([父货品编码]
                          ,[子货品编码]
                          ,[数量]
                          ,[备注],产品编码 ) values ('" + SqlText(parentCode) + "','" + SqlText(dt.Rows[i]["子件编码"].ToString()) + "','" + SqlText(dt.Rows[i]["使用数量"].ToString()) + "','" + SqlText(dt.Rows[i]["子件属性"].ToString()) + "','" + SqlText(cpCode) + "') ";
                    DbHelperSQL.ExecuteNonQuery(strSql);
                    InsertDataRelation(dt.Rows[i]["子件编码"].ToString(), cpCode);
                }
            }
            dt.Dispose();
        }
        private void button4_Click(object sender, EventArgs e)
        {
        }
        private void wxxh(string fl, string realFL)
        {
        }
        /// <summary>
        /// Returns true at once when ifZZ is "是". Otherwise it takes the three working days after
        /// lzDate, skipping weekends, and returns true only if checkIfJJR finds none of them to be
        /// a holiday. For example, Thursday gives Friday, then Saturday moved to Monday, then
        /// Tuesday. Holidays themselves are not skipped, only Saturdays and Sundays.
        /// </summary>
        private bool ifHoliday(DateTime lzDate, string ifZZ)
        {
            bool ifBuss = false;
            if (ifZZ == "是")
            {
                ifBuss = true;
            }
            else
            {
                DateTime weekDay1 = lzDate.AddDays(1);
                if (weekDay1.DayOfWeek == DayOfWeek.Saturday)
                {
                    weekDay1 = weekDay1.AddDays(2);
                }
                else if (weekDay1.DayOfWeek == DayOfWeek.Sunday)
                {
                    weekDay1 = weekDay1.AddDays(1);
                }
                DateTime weekDay2 = weekDay1.AddDays(1);
                if (weekDay2.DayOfWeek == DayOfWeek.Saturday)
                {
                    weekDay2 = weekDay2.AddDays(2);
                }
                else if (weekDay2.DayOfWeek == DayOfWeek.Sunday)
                {
                    weekDay2 = weekDay2.AddDays(1);
                }
                DateTime weekDay3 = weekDay2.AddDays(1);
                if (weekDay3.DayOfWeek == DayOfWeek.Saturday)
                {
                    weekDay3 = weekDay3.AddDays(2);
                }
                else if (weekDay3.DayOfWeek == DayOfWeek.Sunday)
                {
                    weekDay3 = weekDay3.AddDays(1);
                }

                if (!checkIfJJR(weekDay1) && !checkIfJJR(weekDay2) && !checkIfJJR(weekDay3))
                {
                    ifBuss = true;
                }
            }

            return ifBuss;
        }
        private bool checkIfJJR(DateTime currentDate)
        {
            // The holiday table has one column per day of the month, named by the day number; the
            // row is chosen by year and month. Any non-empty cell counts as a holiday.
            string strSql = "  SELECT [" + currentDate.Day + "号] FROM [人事_考勤_节假日设定] where 年份='" + currentDate.Year.ToString() + "' and 月份='" + currentDate.Month.ToString() + "' ";
            if (DbHelperSQL.ExecuteScalar(strSql) != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Expands hpCode's children in their stored order. Each child's usage per unit is quantity
        /// divided by base quantity (1 when that is null). Non-virtual children get a usage row
        /// under parentHpCode, the plan number and the type. Virtual children are not recorded
        /// themselves; their children are expanded with the multiplied quantity. For example, syNum
        /// 10, a virtual child with usage 2 and a grandchild with usage 3 record 60.
        /// </summary>
        private void InsertGV(string hpCode, double syNum, string parentHpCode, string jhdh, string mytype)
        {
            string strSql = @" SELECT a.[子货品编码],b.货品名称,b.规格
                      ,a.[数量]/ isnull(a.[基础数量],1) as 使用数量,b.[领料方式],b.[生产形式]
                      FROM [生产_货品关系]  a left join 生产_货品物料 b on a.子货品编码=b.货品编码
                     where 父货品编码='" + SqlText(hpCode) + "' order by 顺序 ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["领料方式"].ToString() != "虚拟件")
                {
                    double actNum = syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString());
                    strSql = @" insert into [生产_子料用量]   ([货品编码]
                          ,[货品名称]
                          ,[数量]
                          ,[计划单号]
                          ,[类型]
                          ,[父货品编码] ) values ('" + SqlText(dt.Rows[i]["子货品编码"].ToString()) + "','','" + actNum + "','" + SqlText(jhdh) + "','" + SqlText(mytype) + "','" + SqlText(parentHpCode) + "') ";
                    DbHelperSQL.ExecuteNonQuery(strSql);
                }
                else
                {
                    InsertGV(dt.Rows[i]["子货品编码"].ToString(), syNum * Convert.ToDouble(dt.Rows[i]["使用数量"].ToString()), parentHpCode, jhdh, mytype);
                }
            }
            dt.Dispose();
        }
        private void button4_Click_1(object sender, EventArgs e)
        {
        }
        private void UpdateGYS()
        {

        }
        private void UpdateKHCH()
        {

        }
        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Enter anywhere on the form submits the login. Null
            // arguments are acceptable because button1_Click never reads them.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    button1_Click(null, null);
                    break;

                default:
                    break;
            }
        }


        private void frmLogin_Load(object sender, EventArgs e)
        {
            // Each setting must be present. A missing key makes AppSettings return null, and
            // ToString then throws.
            AccountCodes = System.Configuration.ConfigurationManager.AppSettings["AccountCodes"].ToString().Split(",".ToCharArray());
            AccountNames = System.Configuration.ConfigurationManager.AppSettings["AccountNames"].ToString().Split(",".ToCharArray());
            AccountCons = System.Configuration.ConfigurationManager.AppSettings["AccountCons"].ToString().Split(",".ToCharArray());
            for (int i = 0; i < AccountNames.Length; i++)
            {
                cmb1.Items.Add(AccountNames[i]);
            }

            // Preselects the first account set. The combo box still accepts typed text, and text
            // that matches no name leaves the connection unchanged when logging in.
            cmb1.Text = AccountNames[0];
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            string strSql = @"SELECT [编号] FROM [人事_工资_工数] where 备注='余'  and 是否群组作业='群组'  and 生产日期>='2014-07-01'

                        and 生产日期<'2014-08-01'   ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
            }
            dt.Dispose();

            System.Windows.Forms.MessageBox.Show("成功导入");
        }

        /// <summary>
        /// Wired to the hidden second button. For each transfer line that has a master plan, it
        /// looks up the first scheduling plan number for the same master plan and item, then writes
        /// the returned string back to that line as is.
        /// </summary>
        private void button3_Click_2(object sender, EventArgs e)
        {
            string strSql = @"SELECT [编号]
                      ,[调拨单号]
                      ,[货品编码]
                      ,[数量]
                      ,[备注]
                      ,[主生产计划],排产计划单号
                  FROM [库存_调拨子表] where 主生产计划 is not null ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strSql = @"SELECT top 1 [排产计划单号]

                          FROM [人事_工资_排产控制] where 主生产计划='" + SqlText(dt.Rows[i]["主生产计划"].ToString()) + "' and 货品编码='" + SqlText(dt.Rows[i]["货品编码"].ToString()) + "' ";
                string myPCPlanNo = DbHelperSQL.ExecuteScalar(strSql);
                strSql = @" update [库存_调拨子表] set 排产计划单号='" + SqlText(myPCPlanNo) + "' where 编号='" + SqlText(dt.Rows[i]["编号"].ToString()) + "' ";
                DbHelperSQL.ExecuteNonQuery(strSql);

            }
            dt.Dispose();
            System.Windows.Forms.MessageBox.Show("成功");
        }
    }
}
