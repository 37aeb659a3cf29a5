/*
 * Lists employees from 人事_员工信息 with department and title names joined in, and opens Hr_EmpSingle
 * as a modal dialog to add or edit one. Every reload goes through bindEmp, which refetches into dt
 * and filters rows in memory with QueryTJ; returnBind rebinds, then reselects a row by 编号.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Hr
{
    /// <summary>
    /// 员工档案: 人事_员工信息 的列表, 新增/修改打开 Hr_EmpSingle
    /// </summary>
    public partial class Hr_Emp : Form
    {
        /// <summary>
        /// DataView row filter expression; an empty string shows every row.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public Hr_Emp()
        {
            InitializeComponent();
        }

        private void Hr_Emp_Load(object sender, EventArgs e)
        {
            bindEmp();
        }

        /// <summary>
        /// 绑定员工列表, QueryTJ 在读出的行上过滤
        /// </summary>
        public void bindEmp()
        {
            // The admin account is left out, and left joins keep employees whose department or
            // title has no match, with null names.
            string strSql = @"SELECT A.[编号],A.[工号],A.[姓名],A.[性别],B.[部门名称] as 部门,C.[名称] as 职务
                      ,A.[电话],A.[身份证],A.[入职时间],A.[是否在职]
                  FROM [人事_员工信息] A
                  left join [系统_部门机构] B on A.部门=B.编号
                  left join [系统_基础类别] C on A.职务=C.编号
                 where A.工号<>'admin' order by A.[工号] ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            DataView dv = dt.DefaultView;
            // Filtering works on the rows already fetched, in DataView expression syntax.
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            gv1.Columns["编号"].Visible = false;
        }

        /// <summary>
        /// Hr_EmpSingle 关闭后调用: 重新绑定并选中编号为 code 的员工
        /// </summary>
        public void returnBind(string code)
        {
            bindEmp();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["编号"].Value.ToString() == code)
                {
                    // 编号 is hidden and a hidden cell cannot be made current, so the 工号 cell is
                    // used; with no match the selection stays where the rebind left it.
                    gv1.CurrentCell = gv1.Rows[i].Cells["工号"];
                    break;
                }
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            Hr_EmpSingle frm = new Hr_EmpSingle();
            frm.id = "";
            frm.ShowDialog(this);
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the list is empty.
            if (gv1.CurrentRow == null)
            {
                MessageBox.Show("请选择员工!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Hr_EmpSingle frm = new Hr_EmpSingle();
            frm.id = gv1.CurrentRow.Cells["编号"].Value.ToString();
            frm.ShowDialog(this);
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "frmEmp", "bindEmp");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bindEmp();
        }
    }
}
