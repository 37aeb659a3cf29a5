/*
 * Lets the user pick one serving employee, other than admin, and returns 工号 and 姓名 to the opening
 * form. bindGrid rebuilds the query on load and again on every change to txtCode. Each call
 * replaces dt and the grid source. 确定, or a double-click on a data row, picks the receiver by the
 * owner's Name, then closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 选择员工: 在职员工(人事_员工信息)按工号或姓名查找, 选中后交回给打开它的窗体(Owner)
    /// </summary>
    public partial class frmSelectEmpSingle : Form
    {
        /// <summary>
        /// "1" 列出所有部门的员工; 其他值只列登录人部门的员工(admin 除外, 与工号回车查找一致)
        /// </summary>
        public string showType = "";
        /// <summary>
        /// Holds only the latest bindGrid result.
        /// </summary>
        private DataTable dt = new DataTable();

        public frmSelectEmpSingle()
        {
            InitializeComponent();
        }

        private void frmSelectEmpSingle_Load(object sender, EventArgs e)
        {
            bindGrid();
        }

        public void bindGrid()
        {
            string strSql = @"SELECT A.[工号],A.[姓名],B.[部门名称] as 部门 FROM [人事_员工信息] A
                  left join [系统_部门机构] B on A.部门=B.编号
                 where A.工号<>'admin' and A.是否在职='是' ";
            if (showType != "1" && frmLogin.loginCardNo != "admin")
            {
                strSql += " and A.部门=@dept ";
            }
            // Input made only of spaces counts as empty, so the full list is shown.
            if (txtCode.Text.Trim() != "")
            {
                strSql += " and (A.工号 like @key or A.姓名 like @key) ";
            }
            strSql += " order by A.[工号] ";
            // Both parameters are passed even when the SQL leaves out their placeholders. The
            // search text is wrapped as %text%, so typing 12 matches any 工号 or 姓名 that contains
            // 12.
            dt = DbHelperSQL.ExecuteDataSet(strSql, new SqlParameter("@dept", frmLogin.loginDeptId), new SqlParameter("@key", "%" + txtCode.Text.Trim() + "%")).Tables[0];
            gv1.DataSource = dt.DefaultView;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            bindGrid();
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                button7_Click(null, null);
            }
        }

        /// <summary>
        /// 按 Owner 的 Name 交回所选员工的工号和姓名
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // With no current row, for example after a search that matches nothing, the form stays
            // open.
            if (gv1.CurrentRow == null)
            {
                return;
            }
            // Only an owner named GX_TPPersonSingle gets the result. For any other Name the switch
            // does nothing and the form still closes. Owner must be set before this runs.
            switch (this.Owner.Name)
            {
                case "GX_TPPersonSingle":
                    ((Salary.GX_TPPersonSingle)this.Owner).getReturnUserCode(gv1.CurrentRow.Cells["工号"].Value.ToString(), gv1.CurrentRow.Cells["姓名"].Value.ToString());
                    break;
            }
            this.Close();
        }
    }
}
