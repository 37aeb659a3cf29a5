/*
 * A small Windows Forms dialog that sets one day's shift for one row of [人事_考勤_员工班次], and possibly
 * for related rows. The caller fills id with a row 编号 and a day number, and the Owner must be a
 * Hr_EmpClass form. On load, the combo box is filled from [人事_考勤_班次信息]. Saving reads the row's
 * 覆盖范围 to decide which rows to update, then runs the SQL and closes when the reported count is
 * above zero. Closing makes the owner rebind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace WindowsFormsApplication1.Hr
{
    public class Hr_EmpClassSingle : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbClass;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Expected as "编号,day", for example "57,12", which targets row 57 and column [12号]. The
        /// value must contain a comma, or reading array[1] in InsertOrUpdate throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string id = "";
       
        public Hr_EmpClassSingle()
        {
            InitializeComponent();
        }
       
        private void button3_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
       
        private void frmAddUpdateDept_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The cast throws InvalidCastException if the dialog was shown with a different owner.
            Hr_EmpClass frm = (Hr_EmpClass)this.Owner;
            frm.bind();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int iRow = InsertOrUpdate();
            if (iRow > 0)
            {
                this.id = "";
               
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null object converts to an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
       
        private int InsertOrUpdate()
        {
            string strSql = "";
        
            string[] array = id.Split(",".ToCharArray());
            string strId = SqlText(array[0]);
            // The day goes into a bracketed column name rather than a quoted literal, so ] is
            // doubled instead of '.
            string strDays = array[1].Replace("]", "]]");


            string strRange = "";
            string strtoId = "";
            string strYear = "";
            string strMonth = "";


            // Loads the chosen row's scope, target 对应编号, year and month. If no row is found,
            // strRange stays empty, no case below matches and strSql stays empty.
            DataTable dtbl = DbHelperSQL.ExecuteDataSet("select  top 1 覆盖范围,对应编号,年份,[月份]  from [人事_考勤_员工班次] where 编号='"+strId+"' ").Tables[0];
            if (dtbl.Rows.Count != 0)
            {
                strRange = dtbl.Rows[0]["覆盖范围"].ToString();
                strtoId = SqlText(dtbl.Rows[0]["对应编号"].ToString());
                strYear = SqlText(dtbl.Rows[0]["年份"].ToString());
                strMonth = SqlText(dtbl.Rows[0]["月份"].ToString());
            }
            dtbl.Dispose();
            // 个人 updates only this row. 群组, 部门 and 全厂 update this row and then, in the same batch,
            // the 个人 rows of the same year and month for members of that group, that department,
            // or everyone.
            switch (strRange)
            {
                case "个人":
                    // The value -1 is the 休假 entry added at load. When it is chosen, rows for
                    // employees whose 个人日薪 is nonzero are left unchanged.
                    if (cmbClass.SelectedValue.ToString() != "-1")
                    {
                        strSql = " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 编号='" + strId.ToString() + "' ";
                    }
                    else
                    {
                        strSql = " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 编号='" + strId.ToString() + "' and 对应编号 not in (SELECT [工号] FROM [人事_员工信息] where 个人日薪<>0) ";
                    }
                    break;
                case "群组":
                     strSql = " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 编号='" + strId.ToString() + "' ";
                     if (cmbClass.SelectedValue.ToString() != "-1")
                     {
                         strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 年份='" + strYear + "' and 月份='" + strMonth + "' and   覆盖范围='个人' and 对应编号 in ( SELECT [工号] FROM [人事_工资_群组子表] where 群组编号='" + strtoId + "' ) ";
                    }
                    else
                     {
                         strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 年份='" + strYear + "' and 月份='" + strMonth + "' and   覆盖范围='个人' and 对应编号 in ( SELECT [工号] FROM [人事_工资_群组子表] where 群组编号='" + strtoId + "' )  and 对应编号 not in (SELECT [工号] FROM [人事_员工信息] where 个人日薪<>0)  ";
                     }
                    break;
                case "部门":
                    strSql = " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 编号='" + strId.ToString() + "' ";
                    if (cmbClass.SelectedValue.ToString() != "-1")
                    {
                        strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 年份='" + strYear + "' and 月份='" + strMonth + "' and   覆盖范围='个人' and 对应编号 in ( SELECT [工号] FROM [人事_员工信息]  where 部门='" + strtoId + "' ) ";
                    }
                    else
                    {
                        strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 年份='" + strYear + "' and 月份='" + strMonth + "' and   覆盖范围='个人' and 对应编号 in ( SELECT [工号] FROM [人事_员工信息]  where 部门='" + strtoId + "' ) and 对应编号 not in (SELECT [工号] FROM [人事_员工信息] where 个人日薪<>0) ";
                    }
                    
                    break;
                case "全厂":
                    strSql = " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where 编号='" + strId.ToString() + "' ";
                    if (cmbClass.SelectedValue.ToString() != "-1")
                    {
                        strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where  年份='" + strYear + "' and 月份='" + strMonth + "' and  覆盖范围='个人'  ";
                    }
                    else
                    {
                        strSql = strSql + " update [人事_考勤_员工班次] set [" + strDays + "号]='" + SqlText(cmbClass.SelectedValue.ToString()) + "' where  年份='" + strYear + "' and 月份='" + strMonth + "' and  覆盖范围='个人' and 对应编号 not in (SELECT [工号] FROM [人事_员工信息] where 个人日薪<>0)   ";
                    }
                    break;
            }

         // button2_Click closes the form only when this count is above zero.
         return  DbHelperSQL.ExecuteNonQuery(strSql);

        }

        private void button2_Click(object sender, EventArgs e)
        {
            int iRow = InsertOrUpdate();
            if (iRow > 0)
            {
                this.Close();
            }
        }

        private void frmAddUpdateDept_Load(object sender, EventArgs e)
        {
            string sql = "";
            //行政部拥有休假设置功能
            if (DbHelperSQL.ExecuteScalar("select isnull([是否行政部],'') from  [系统_部门机构] where 编号='" + SqlText(frmLogin.loginDeptId) + "'").ToString()=="是")
            {
                // Only departments with 是否行政部 set to 是 get the pseudo shift -1 named 休假, so other
                // users cannot pick it.
                sql = @"SELECT [编号] ,[名称] ,case when [是否默认]='是' then 1 else 0 end  as 是否默认  FROM [人事_考勤_班次信息]
                union all select -1 as 编号,'休假' as 名称, 0 as 是否默认 ";
            }
            else
            {
                sql = @"SELECT [编号] ,[名称] ,case when [是否默认]='是' then 1 else 0 end  as 是否默认  FROM [人事_考勤_班次信息] ";
            }

            // The combo box shows 名称, and its SelectedValue is the 编号, which is the value written
            // into the day column.
            DbHelperSQL.BindDrop(sql, cmbClass, "名称", "编号");
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one combo box, one label and one save button. Load and FormClosed are hooked up
        /// here, so binding happens on show and the owner refresh happens on close.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hr_EmpClassSingle));
            this.cmbClass = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
          
            this.cmbClass.FormattingEnabled = true;
            this.cmbClass.Location = new System.Drawing.Point(76, 24);
            this.cmbClass.Name = "cmbClass";
            this.cmbClass.Size = new System.Drawing.Size(155, 20);
            this.cmbClass.TabIndex = 73;
          
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "选择班次";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(237,22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(92, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "保存关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
           
            // 
            // Hr_EmpClassSingle
            // 
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 70);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbClass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hr_EmpClassSingle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工排班";
            this.Load += new System.EventHandler(this.frmAddUpdateDept_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAddUpdateDept_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
