/*
 * Shows one year of shift assignments as a grid with one row per stored month record and one
 * column per day, translating each stored day value into a shift name. The scope list cmbFW
 * decides which picker (department, group or employee) is shown, and the options it offers depend
 * on the login. Every change of scope, picker or year calls bind, which clears the grid and
 * rebuilds it from a query filtered by 覆盖范围, year and the picked id. Double-clicking a day cell
 * opens Hr_EmpClassSingle for that record and day, unless DbHelperSQL.checkIFSalary rejects the
 * month.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Hr
{
    public partial class Hr_EmpClass : Form
    {
        public string QueryTJ = "";
        /// <summary>
        /// Holds the result of the latest bind query; each bind replaces it with a new table.
        /// </summary>
        DataTable dt = new DataTable();
        public Hr_EmpClass()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体关闭 
        /// 防止重复用 置空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the shared reference in frmHRMain.hr_EmpClass so it no longer points at
            // this closed form.
            frmHRMain.hr_EmpClass = null;
        }
        //窗体加载 调用绑定排班资料
        private void frmCorp_Load(object sender, EventArgs e)
        {
            // The year is set before the scope list is rebuilt. If the text matches a list item
            // the combo selects it, which can raise cmbYear_SelectedIndexChanged and run bind once
            // with the designer's scope items still in place. bind reads cmbYear.Text, so a
            // current year missing from the list is still used as typed.
            cmbYear.Text = System.DateTime.Now.Year.ToString();
            //清除下拉列表中内容
            cmbFW.Items.Clear();
            // The "admin" login gets all four scopes, including 全厂. bind tells the four-item
            // layout from the three-item one by Items.Count, so the item order here must match its
            // switch cases.
            if (frmLogin.loginCardNo == "admin")
            {//全厂 部门 群组 个人
                this.cmbFW.Items.Add("全厂");
                this.cmbFW.Items.Add("部门");
                this.cmbFW.Items.Add("群组");
                this.cmbFW.Items.Add("个人");
            }
            else if (DbHelperSQL.ExecuteScalar("select isnull([是否行政部],'') from  [系统_部门机构] where 编号='" + SqlValue(frmLogin.loginDeptId) + "'").ToString()=="是" )
            {//全厂 部门 群组 个人
                // Same four options when the login department's 是否行政部 column reads "是"; isnull
                // turns a NULL flag into '' so it compares as not "是".
                this.cmbFW.Items.Add("全厂");
                this.cmbFW.Items.Add("部门");
                this.cmbFW.Items.Add("群组");
                this.cmbFW.Items.Add("个人");
            }
            else {
                    // Without 全厂 every index shifts down by one: index 0 is 部门 here, and bind's
                    // second switch depends on this order.
                    this.cmbFW.Items.Add("部门");
                    this.cmbFW.Items.Add("群组");
                    this.cmbFW.Items.Add("个人");
               
            }
            // After Items.Clear the index is -1, so setting it to 0 raises
            // cmbFW_SelectedIndexChanged, which shows and fills the matching picker and calls
            // bind. For a three-item login, index 0 is 部门, so cmbDept is loaded first.
            cmbFW.SelectedIndex = 0;
            DbHelperSQL.KeepPickOnEnter(cmbFW);

            // Runs bind again after the scope handler has already bound once, so the grid reflects
            // the final state of all combos.
            bind();
        }
        /// <summary>
        /// Builds the grid in three steps: pick the query from the scope index, stop early if the
        /// scope needs a picker value that is missing, then add one grid row per record with each
        /// day translated through getClassName. Every query selects the same columns, and the Add
        /// call below depends on 编号, 年份, 月份 and 1号 to 31号 being present.
        /// </summary>
        public void bind()
        {
            // Clearing first means every early return below leaves an empty grid rather than rows
            // from the previous selection.
            gv1.Rows.Clear();
            string sqlSelect = "";
            // Index meaning depends on how the list was built: with four items index 1 is 部门, with
            // three items index 1 is 群组.
            if (cmbFW.Items.Count == 4)
            { //全厂 部门 群组 个人
                switch (cmbFW.SelectedIndex)
                {//全厂 部门 群组 个人
                    case 0://全厂
                        // Whole-plant rows are filtered by scope and year only, without 对应编号.
                        // Casting 月份 to int sorts month 10 after 9; as text it would sort right
                        // after 1.
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='全厂' and 年份='" + SqlValue(cmbYear.Text.Trim())+"' "
                        + @" order by 年份,cast(月份 as int ) ";
                        break;
                    case 1://部门
                        // SelectedValue is null while the department combo has no selectable item,
                        // so no query runs and the grid stays empty.
                        if (cmbDept.SelectedValue == null)
                        {
                            return;
                        }
                        // 对应编号 is matched against the department's 编号, the value member bound to
                        // cmbDept in the scope handler.
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='部门' and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                       + @" and [对应编号]='" + SqlValue(cmbDept.SelectedValue.ToString()) + @"'"
                         + @" order by 年份,cast(月份 as int ) ";
                        break;
                    case 2://群组
                        // The group scope needs a chosen group; with none, the grid stays empty.
                        if (cmbGroup.SelectedValue == null)
                        {
                            return;
                        }
                        // 对应编号 is compared with the group's 编号 from 人事_工资_群组主表.
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='群组' and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                       + @" and [对应编号]='" + SqlValue(cmbGroup.SelectedValue.ToString()) + "' "
                         + @" order by 年份,cast(月份 as int ) ";
                        break;
                    case 3://个人
                        // The personal scope needs a chosen employee; with none, the grid stays
                        // empty.
                        if (cmbEmp.SelectedValue == null)
                        {
                            return;
                        }
                        // For personal records 对应编号 is compared with 工号, the value member bound to
                        // cmbEmp.
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='个人'  and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                      + @" and [对应编号]='" + SqlValue(cmbEmp.SelectedValue.ToString()) + "' "
                        + @" order by 年份,cast(月份 as int ) ";

                        break;
                }
            }
            else
            {
                // Three-item layout without 全厂: indexes 0, 1 and 2 map to 部门, 群组 and 个人, with the
                // same queries as cases 1 to 3 above.
                switch (cmbFW.SelectedIndex)
                { //部门 群组 个人
                    case 0://部门
                        if (cmbDept.SelectedValue == null)
                        {
                            return;
                        }
                         sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='部门'  and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                        + @" and [对应编号]='" + SqlValue(cmbDept.SelectedValue.ToString()) + @"'"
                          + @" order by 年份,cast(月份 as int ) ";

                        break;
                    case 1://群组
                          if (cmbGroup.SelectedValue == null)
                        {
                            return;
                        }
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='群组'  and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                        + @" and [对应编号]='" + SqlValue(cmbGroup.SelectedValue.ToString()) + "' "
                          + @" order by 年份,cast(月份 as int ) ";

                        break;
                    case 2://个人
                          if (cmbEmp.SelectedValue == null)
                        {
                            return;
                        }
                        sqlSelect = @"SELECT [编号]
                          ,[对应编号]
                          ,[覆盖范围]
                          ,[年份]
                          ,[月份]
                          ,[1号]
                          ,[2号]
                          ,[3号]
                          ,[4号]
                          ,[5号]
                          ,[6号]
                          ,[7号]
                          ,[8号]
                          ,[9号]
                          ,[10号]
                          ,[11号]
                          ,[12号]
                          ,[13号]
                          ,[14号]
                          ,[15号]
                          ,[16号]
                          ,[17号]
                          ,[18号]
                          ,[19号]
                          ,[20号]
                          ,[21号]
                          ,[22号]
                          ,[23号]
                          ,[24号]
                          ,[25号]
                          ,[26号]
                          ,[27号]
                          ,[28号]
                          ,[29号]
                          ,[30号]
                          ,[31号]
                      FROM [人事_考勤_员工班次]  where [覆盖范围]='个人'  and 年份='" + SqlValue(cmbYear.Text.Trim()) + "' "
                       + @" and [对应编号]='" + SqlValue(cmbEmp.SelectedValue.ToString()) + @"'"
                        + @" order by 年份,cast(月份 as int ) ";

                        break;
                }
            }

            // Only the first table of the result is used; its rows come back ordered by year, then
            // numeric month.
            dt = DbHelperSQL.ExecuteDataSet(sqlSelect).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Argument order must follow the grid's column order: hidden 编号, 年, 月, then days 1
                // to 31. The hidden 编号 keeps the record id for the double-click editor.
                gv1.Rows.Add(dt.Rows[i]["编号"].ToString(),
                       dt.Rows[i]["年份"].ToString(),
                       dt.Rows[i]["月份"].ToString(),
                       getClassName(dt.Rows[i]["1号"].ToString()),
                       getClassName(dt.Rows[i]["2号"].ToString()),
                       getClassName(dt.Rows[i]["3号"].ToString()),
                       getClassName(dt.Rows[i]["4号"].ToString()),
                       getClassName(dt.Rows[i]["5号"].ToString()),
                       getClassName(dt.Rows[i]["6号"].ToString()),
                       getClassName(dt.Rows[i]["7号"].ToString()),
                       getClassName(dt.Rows[i]["8号"].ToString()),
                       getClassName(dt.Rows[i]["9号"].ToString()),
                       getClassName(dt.Rows[i]["10号"].ToString()),
                       getClassName(dt.Rows[i]["11号"].ToString()),
                       getClassName(dt.Rows[i]["12号"].ToString()),
                       getClassName(dt.Rows[i]["13号"].ToString()),
                       getClassName(dt.Rows[i]["14号"].ToString()),
                       getClassName(dt.Rows[i]["15号"].ToString()),
                       getClassName(dt.Rows[i]["16号"].ToString()),
                       getClassName(dt.Rows[i]["17号"].ToString()),
                       getClassName(dt.Rows[i]["18号"].ToString()),
                       getClassName(dt.Rows[i]["19号"].ToString()),
                       getClassName(dt.Rows[i]["20号"].ToString()),
                       getClassName(dt.Rows[i]["21号"].ToString()),
                       getClassName(dt.Rows[i]["22号"].ToString()),
                       getClassName(dt.Rows[i]["23号"].ToString()),
                       getClassName(dt.Rows[i]["24号"].ToString()),
                       getClassName(dt.Rows[i]["25号"].ToString()),
                       getClassName(dt.Rows[i]["26号"].ToString()),
                       getClassName(dt.Rows[i]["27号"].ToString()),
                       getClassName(dt.Rows[i]["28号"].ToString()),
                       getClassName(dt.Rows[i]["29号"].ToString()),
                       getClassName(dt.Rows[i]["30号"].ToString()),
                       getClassName(dt.Rows[i]["31号"].ToString()));
            }
        }
      
        /// <summary>
        /// An empty value gives a blank cell and "-1" gives 休假 without a query; any other value is
        /// looked up as an 编号 in 人事_考勤_班次信息. Convert.ToString turns a null or DBNull result (no
        /// matching shift) into "". Each non-empty day costs one query, so twelve full months can
        /// take 372 lookups per bind.
        /// </summary>
        private string getClassName(string classNum) {
            if (classNum == "")
            {
                return "";
            }
            else if (classNum == "-1")
            {
                return "休假";
            }

            return Convert.ToString(DbHelperSQL.ExecuteScalar("SELECT [名称] FROM [人事_考勤_班次信息] where [编号]='" + SqlValue(classNum) + "'"));
           
        }

        //转义SQL字符串中的单引号
        private static string SqlValue(object value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example a'b becomes a''b; a null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so a double-click on an empty grid
            // does nothing.
            if (gv1.CurrentRow != null)
            {
                // Year and month cells do not open the editor, and the 编号 column is hidden, so
                // only the day columns reach the code below.
                if (gv1.CurrentCell.OwningColumn.Name != "年" && gv1.CurrentCell.OwningColumn.Name != "月")
                {

                    // The row's year and month are passed as shown in the grid. A false result
                    // blocks editing, and the message reports that month's wages as already paid.
                    if (DbHelperSQL.checkIFSalary(gv1.CurrentRow.Cells["年"].Value.ToString(), gv1.CurrentRow.Cells["月"].Value.ToString()) == false)
                    {
                        MessageBox.Show(gv1.CurrentRow.Cells["年"].Value.ToString() + "年" + gv1.CurrentRow.Cells["月"].Value.ToString() + "月工资已发放,不允许操作!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Hr_EmpClassSingle emc = new Hr_EmpClassSingle();
                    // The editor receives the record 编号 and the day, joined by a comma. Day column
                    // headers are "1" to "31", so a double-click on day 12 of record 57 gives
                    // "57,12".
                    emc.id = gv1.CurrentRow.Cells["编号"].Value.ToString() + "," + gv1.Columns[gv1.CurrentCell.ColumnIndex].HeaderText;
                    // Shown modally with this form as owner, so this form waits until the dialog
                    // closes.
                    emc.ShowDialog(this);
                }
            }
        }

        private void gv1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        //全厂 部门 群组 个人
        private void cmbFW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label is visible by default, and only the 全厂 case hides it again.
            lbDept.Visible = true;

            // Switching on Text rather than SelectedIndex lets one handler serve both the
            // three-item and four-item lists.
            switch (cmbFW.Text)
            {
                case "全厂":
                    lbDept.Visible = false;
                    cmbDept.Visible = false;
                    cmbGroup.Visible = false;
                    cmbEmp.Visible = false;
                    break;
                case "部门":
                    lbDept.Text = "选择部门";
                    cmbDept.Visible = true;
                    cmbGroup.Visible = false;
                    cmbEmp.Visible = false;
                    string xlSql = "";
                 // When the login department's 是否行政部 is "是", every department is listed; otherwise
                 // the list holds only the login's own department.
                 if (DbHelperSQL.ExecuteScalar("select isnull([是否行政部],'') from  [系统_部门机构] where 编号='" + SqlValue(frmLogin.loginDeptId) + "'").ToString()=="是")
   {
                        xlSql = @"SELECT [编号],[部门名称] FROM [系统_部门机构]  where 机构类别='部门'  ";
                    }
                    else
                    {
                        xlSql = @"SELECT [编号],[部门名称] FROM [系统_部门机构]  where 机构类别='部门' and 编号='" + SqlValue(frmLogin.loginDeptId) + "'  ";
                    }
                    // Fills cmbDept with 部门名称 as display text and 编号 as the value that bind passes
                    // to the query.
                    DbHelperSQL.BindDropOther(xlSql, cmbDept, "部门名称", "编号");
                    break;
                case "群组":
                    lbDept.Text = "选择群组";
                    cmbDept.Visible = false;
                    // Group and employee combos take cmbDept's position, since only one picker is
                    // visible at a time.
                    cmbGroup.Location = cmbDept.Location;
                    cmbGroup.Visible = true;
                    cmbEmp.Visible = false;

  // When the login department's 是否行政部 is "是", all groups are listed; otherwise only groups whose
  // 部门 equals the login department.
  if (DbHelperSQL.ExecuteScalar("select isnull([是否行政部],'') from  [系统_部门机构] where 编号='" + SqlValue(frmLogin.loginDeptId) + "'").ToString()=="是")
{
                        xlSql = @"SELECT [编号] ,[群组名称]  FROM [人事_工资_群组主表] where 1=1  ";
                    }
                    else
                    {
                        xlSql = @"SELECT [编号] ,[群组名称]  FROM [人事_工资_群组主表] where 部门='" + SqlValue(frmLogin.loginDeptId) + "'  ";
                    }
                    DbHelperSQL.BindDropOther(xlSql, cmbGroup, "群组名称", "编号");

                    break;
                case "个人":
                    lbDept.Text = "选择个人";
                    cmbDept.Visible = false;
                    cmbGroup.Visible = false;
                    cmbEmp.Location = cmbDept.Location;
                    cmbEmp.Visible = true;

                   if (DbHelperSQL.ExecuteScalar("select isnull([是否行政部],'') from  [系统_部门机构] where 编号='" + SqlValue(frmLogin.loginDeptId) + "'").ToString()=="是")
  {
                        // Each entry shows name[工号] and uses 工号 as its value. The "admin" account
                        // and anyone whose 是否在职 is not '是' are left out.
                        xlSql = @"SELECT [工号] ,[姓名] +'[' + 工号 +']' as 姓名  FROM [人事_员工信息] where 工号<>'admin' and 是否在职='是'  order by [姓名] ";

                    }
                   else
                    {
                        xlSql = @"SELECT [工号] ,[姓名] +'[' + 工号 +']' as 姓名  FROM [人事_员工信息] where 工号<>'admin'  and 是否在职='是'   and 部门='" + SqlValue(frmLogin.loginDeptId) + "'  order by [姓名]  ";


                    }
                    // bind compares the 工号 value, not the display text, with 对应编号.
                    DbHelperSQL.BindDropOther(xlSql, cmbEmp, "姓名", "工号");
                    break;
            }



            // Reloads after the matching picker has been filled, so the grid follows the new scope
            // at once.
            bind();
        }

        /// <summary>
        /// Each picker handler only rebinds, because bind reads the scope, picker and year itself.
        /// </summary>
        private void cmbDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            bind();
        }

        private void cmbEmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            bind();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// Only a change of selected item triggers a reload, so a year typed into the box takes
        /// effect at the next selection change anywhere on the form.
        /// </summary>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            bind();
        }


    }
}
