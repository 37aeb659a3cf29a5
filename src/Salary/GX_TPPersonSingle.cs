/*
 * Creates or edits one individual special-approval salary row in the 人事_工资_特批 table. The owner
 * sets id before the form is shown. When id is non-empty, Load fills the fields from that row.
 * Both save buttons go through InsertOrUpdate, which validates the input, checks the pay month and
 * the punch records, and then runs an UPDATE when id is set or an INSERT otherwise. Employee code
 * and name are kept paired, because typing a code clears the name. On close, the owning GX_TP is
 * handed the current id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    public class GX_TPPersonSingle : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Button button1;
        private Button button2;
        private Label label3;
        private Button button4;
        private TextBox txtName;
        private Label label4;
        private TextBox txtCode;
        private DateTimePicker dtp1;
        private Label label5;
        private TextBox txtJE;
        private Label label6;
        private Button button5;
        private RichTextBox txtDemo;
        private Label label1;
        private TextBox txtSHR;
        private Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager a = new System.ComponentModel.ComponentResourceManager(typeof(GX_TPPersonSingle));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDemo = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtJE = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtp1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.txtSHR = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.txtSHR);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDemo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtJE);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dtp1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.label3);

            this.groupBox1.Location = new System.Drawing.Point(12, -3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 263);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtDemo
            // 
            this.txtDemo.Location = new System.Drawing.Point(74, 169);
            this.txtDemo.Name = "txtDemo";
            this.txtDemo.Size = new System.Drawing.Size(254, 44);
            this.txtDemo.TabIndex = 6;
            this.txtDemo.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "备    注";
            // 
            // txtJE
            // 
            this.txtJE.Location = new System.Drawing.Point(75, 134);
            this.txtJE.Name = "txtJE";
            this.txtJE.Size = new System.Drawing.Size(254, 21);
            this.txtJE.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "金    额";
            // 
            // dtp1
            // 
            this.dtp1.Location = new System.Drawing.Point(75, 96);
            this.dtp1.Name = "dtp1";
            this.dtp1.Size = new System.Drawing.Size(254, 21);
            this.dtp1.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "生产日期";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(300, 53);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(29, 24);
            this.button4.TabIndex = 3;
            this.button4.Text = "...";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.Enabled = false;
            this.txtName.Location = new System.Drawing.Point(75, 56);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(216, 21);
            this.txtName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "姓    名";
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.Location = new System.Drawing.Point(75, 21);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(254, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.KeyDown += new KeyEventHandler(this.txtCode_KeyDown);
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "工    号";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(289, 266);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(210, 267);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "保存关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(130, 267);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 7;
            this.button5.Text = "连续保存";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // txtSHR
            // 
            this.txtSHR.Location = new System.Drawing.Point(75, 227);
            this.txtSHR.Name = "txtSHR";
            this.txtSHR.Size = new System.Drawing.Size(254, 21);
            this.txtSHR.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 229);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "审核人";


            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 303);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (Icon)a.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "GX_TPPersonSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人特批";
            this.Load += new System.EventHandler(this.frmAddUpdateDept_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddUpdateDept_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// An empty string marks a new record; otherwise this holds the 编号 key of the row to edit.
        /// It must be set before the form loads, since Load reads it once, and button5 resets it to
        /// empty after a successful save.
        /// </summary>
        public string id = "";
        public GX_TPPersonSingle()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal in the
        /// concatenated statements; null becomes empty. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        private void frmAddUpdateDept_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The cast needs the form to be shown with a GX_TP as its Owner. returnBind receives
            // the current id, which is still empty after an insert or a continuous save.
            WindowsFormsApplication1.Salary.GX_TP gX_TP = (WindowsFormsApplication1.Salary.GX_TP)base.Owner;
            gX_TP.returnBind(this.id);
        }
        private void frmAddUpdateDept_Load(object sender, EventArgs e)
        {
            // With an empty id the controls keep their designer defaults, so the form works as a
            // blank entry form.
            if (this.id != "")
            {
                // The filter 是否群组作业='个人' means a group record with this key returns no rows, which
                // leaves the form blank.
                string text = " SELECT [编号]\r\n                      ,[工号]\r\n                      ,[是否群组作业]\r\n                      ,[金额]\r\n                      ,[备注]\r\n                      ,[部门]\r\n                      ,[班组长]\r\n                      ,[质检员]\r\n                      ,[生产日期]\r\n                      ,[创建人]\r\n                      ,[创建日期]\r\n                      ,[修改人]\r\n                      ,[修改日期]\r\n                      ,[审核人]\r\n                      ,[审核日期]\r\n                      ,[审核状态]\r\n                      ,[最后修改日期],车间审核人\r\n                  FROM [人事_工资_特批] where [是否群组作业]='个人'  and 编号='" + SqlText(this.id.ToString()) + "' ";
               
                DataTable dataTable = DbHelperSQL.ExecuteDataSet(text).Tables[0];
                if (dataTable.Rows.Count != 0)
                {
                    // The code is set before the name because its TextChanged handler clears the
                    // name; in the other order the looked-up name would be wiped.
                    this.txtCode.Text = dataTable.Rows[0]["工号"].ToString();
                    this.txtName.Text = DbHelperSQL.ExecuteScalar("SELECT  top 1 [姓名]  FROM [人事_员工信息] where [工号]='" + SqlText(this.txtCode.Text.Trim()) + "' ").ToString();
                    this.dtp1.Value = Convert.ToDateTime(dataTable.Rows[0]["生产日期"].ToString());
                    this.txtJE.Text = dataTable.Rows[0]["金额"].ToString();
                    this.txtDemo.Text = dataTable.Rows[0]["备注"].ToString();
                    this.txtSHR.Text = dataTable.Rows[0]["车间审核人"].ToString();
                    // An approved record (status "1") can still be viewed and closed, but both
                    // save buttons are disabled.
                    if (dataTable.Rows[0]["审核状态"].ToString() == "1")
                    {
                        this.button2.Enabled = false;
                        this.button5.Enabled = false;
                    }
                }
                dataTable.Dispose();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            WindowsFormsApplication1.Common.frmSelectEmpSingle frmSelectEmpSingle = new WindowsFormsApplication1.Common.frmSelectEmpSingle();
            // A fixed set of login card numbers opens the picker with showType "1"; every other
            // login gets "0".
            if (WindowsFormsApplication1.frmLogin.loginCardNo == "10286" || WindowsFormsApplication1.frmLogin.loginCardNo == "10037" || WindowsFormsApplication1.frmLogin.loginCardNo == "10039" || WindowsFormsApplication1.frmLogin.loginCardNo == "08899")
            {
                frmSelectEmpSingle.showType = "1";
            }
            else
            {
                frmSelectEmpSingle.showType = "0";
            }
            frmSelectEmpSingle.ShowDialog(this);
        }
        /// <summary>
        /// Sets the code before the name for the same reason as in Load: the code's TextChanged
        /// handler would otherwise erase the name just set.
        /// </summary>
        public void getReturnUserCode(string userCode, string userName)
        {
            this.txtCode.Text = userCode;
            this.txtName.Text = userName;
        }
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // Clearing the name on every code change keeps a stale name from staying paired with a
            // new code. InsertOrUpdate then refuses to save until the name is filled again.
            this.txtName.Text = "";
        }
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    string text = "SELECT  top 1 [姓名]  FROM [人事_员工信息] where [工号]='" + SqlText(this.txtCode.Text.Trim()) + "' ";
                    // Logins other than admin can only look up employees of their own department,
                    // through the appended 部门 filter.
                    if (WindowsFormsApplication1.frmLogin.loginCardNo != "admin")
                    {
                        text = text + "  and 部门='" + SqlText(WindowsFormsApplication1.frmLogin.loginDeptId) + "'  ";
                    }
                    this.txtName.Text = DbHelperSQL.ExecuteScalar(text).ToString();
                    // An empty name counts as not found in the department, so both boxes are
                    // cleared and the user must enter the code again.
                    if (this.txtName.Text == "")
                    {
                        MessageBox.Show("请检查,该部门没有此人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtCode.Text = "";
                        this.txtName.Text = "";
                    }
                }
                catch
                {
                    // Any failure during the lookup clears both boxes without showing a message.
                    this.txtCode.Text = "";
                    this.txtName.Text = "";
                }
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.InsertOrUpdate() > 0)
            {
                base.Close();
            }
        }
        /// <summary>
        /// Returns 0 after showing a message when a check fails; otherwise it returns the affected
        /// row count from ExecuteNonQuery, and callers treat anything above zero as saved. The
        /// checks run in this order: code, name, amount presence, amount format, workshop reviewer,
        /// pay month, punch record. Only the first failure is reported.
        /// </summary>
        private int InsertOrUpdate()
        {
            string text = "";
            if (this.txtCode.Text.Trim() == "")
            {
                MessageBox.Show("请输入员工!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入员工!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            if (this.txtJE.Text.Trim() == "")
            {
                MessageBox.Show("请输入金额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            if (!DbHelperSQL.IsFloatNum(this.txtJE.Text.Trim()))
            {
                MessageBox.Show("金额错误:请输入正确金额格式!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            if (txtSHR.Text.Trim() == "")
            {
                MessageBox.Show("请输入车间审核人!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            // A false result from checkIFSalary for the picker's year and month means that month's
            // salary has been paid, so the change is refused.
            if (!DbHelperSQL.checkIFSalary(this.dtp1.Value.Year.ToString(), this.dtp1.Value.Month.ToString()))
            {
                MessageBox.Show(this.dtp1.Value.Year.ToString() + "年" + this.dtp1.Value.Month + "月工资已发放,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            // Requires at least one punch record for this employee on the chosen day, with the
            // date formatted as yyyy-MM-dd.
            if (DbHelperSQL.ExecuteScalar(" SELECT count([编号]) FROM [人事_考勤_打卡记录] where 工号='" + SqlText(this.txtCode.Text) + "' and 打卡日期='" + this.dtp1.Value.ToString("yyyy-MM-dd") + "' ") == "0")
            {
                MessageBox.Show("指纹错误:系统不存在该天指纹,请检查!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return 0;
            }
            // The department is read from the employee table at save time, not from the login, and
            // it is written in both the update and the insert.
            string text2 = DbHelperSQL.ExecuteScalar(" SELECT  top 1 部门   FROM [人事_员工信息]  where 工号='" + SqlText(this.txtCode.Text.Trim()) + "'").ToString();
            if (this.id != "")
            {
                // The update records the current login as modifier and refreshes both modification
                // timestamps. The creator and the approval status are left as they were.
                text = " update  [人事_工资_特批]  set 车间审核人='" + SqlText(this.txtSHR.Text.Trim()) + "', [工号]='" + SqlText(this.txtCode.Text) + "'\r\n                      ,[金额]='" + SqlText(this.txtJE.Text.Trim()) + "'\r\n                      ,[生产日期]='" + this.dtp1.Value.ToString("yyyy-MM-dd") + "'\r\n                      ,[备注]='" + SqlText(this.txtDemo.Text.Trim()) + "'\r\n                      ,[修改人]='" + SqlText(WindowsFormsApplication1.frmLogin.loginCardNo) + "'\r\n                      ,[修改日期]=getdate(),最后修改日期=getdate(),部门='" + SqlText(text2) + "' where 编号='" + SqlText(this.id.ToString()) + "' ";
            }
            else
            {
                // A new row is marked 个人, with approval status '0' and the current login as
                // creator. The new key is not read back, so id stays empty.
                text = " insert into [人事_工资_特批] ([工号]\r\n                      ,[是否群组作业]\r\n                      ,[金额]\r\n                      ,[备注]\r\n                      ,[部门]\r\n                      ,[生产日期]\r\n                      ,[创建人]\r\n                      ,[创建日期]\r\n                      ,[审核状态]\r\n                      ,[最后修改日期],车间审核人 ) values ('" + SqlText(this.txtCode.Text) + "','个人','" + SqlText(this.txtJE.Text) + "','" + SqlText(this.txtDemo.Text.Trim()) + "','" + SqlText(text2) + "','" + this.dtp1.Value.ToString("yyyy-MM-dd") + "','" + SqlText(WindowsFormsApplication1.frmLogin.loginCardNo.ToString()) + "',getdate(),'0',getdate(),'" + SqlText(this.txtSHR.Text.Trim()) + "' ) ";
            }
            return DbHelperSQL.ExecuteNonQuery(text);
        }
        private void button5_Click(object sender, EventArgs e)
        {
            if (this.InsertOrUpdate() > 0)
            {
                // Clearing id makes the next save insert a new row instead of updating this one.
                // The amount resets to "0", while employee, date, remarks and reviewer carry over.
                // Example: when editing id "15", the first press updates row 15 and the second
                // press inserts a new row.
                this.id = "";
                this.txtJE.Text = "0";
            }
        }
    }
}
