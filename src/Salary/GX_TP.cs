/*
 * Lists the individual special-approval salary records, joined with employee names and department
 * names, and narrows the loaded rows in memory with QueryTJ. Add and edit open GX_TPPersonSingle
 * modally with this form as owner, passing an empty id for a new record or the selected row's 编号
 * for an existing one. The filter dialog gets the last loaded table, the current filter and the
 * names GX_TP and bind.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    /// <summary>
    /// 工资特批: 人事_工资_特批 个人特批的列表, 新增/修改打开 GX_TPPersonSingle
    /// </summary>
    public partial class GX_TP : Form
    {
        /// <summary>
        /// A DataView RowFilter expression over the selected column names; the empty default shows
        /// every loaded row.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public GX_TP()
        {
            InitializeComponent();
        }

        private void GX_TP_Load(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// 绑定特批列表, QueryTJ 在读出的行上过滤
        /// </summary>
        public void bind()
        {
            // Left joins keep a record whose employee or department has no match, with that name
            // left null; the newest production date comes first.
            string strSql = @"SELECT A.[编号],A.[工号],B.[姓名],C.[部门名称] as 部门,A.[生产日期],A.[金额],A.[车间审核人],A.[备注]
                      ,case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态,A.[创建人],A.[创建日期]
                  FROM [人事_工资_特批] A
                  left join [人事_员工信息] B on A.工号=B.工号
                  left join [系统_部门机构] C on A.部门=C.编号
                 where A.[是否群组作业]='个人' order by A.[生产日期] desc,A.[编号] desc ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            DataView dv = dt.DefaultView;
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            // The hidden 编号 column stays in the grid because edit and returnBind read it.
            gv1.Columns["编号"].Visible = false;
        }

        /// <summary>
        /// GX_TPPersonSingle 关闭后调用: 重新绑定并选中编号为 code 的特批
        /// </summary>
        public void returnBind(string code)
        {
            bind();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["编号"].Value.ToString() == code)
                {
                    // The visible 工号 cell is used because a hidden cell can't become the current
                    // cell.
                    gv1.CurrentCell = gv1.Rows[i].Cells["工号"];
                    break;
                }
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            GX_TPPersonSingle frm = new GX_TPPersonSingle();
            frm.id = "";
            frm.ShowDialog(this);
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                MessageBox.Show("请选择特批记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GX_TPPersonSingle frm = new GX_TPPersonSingle();
            frm.id = gv1.CurrentRow.Cells["编号"].Value.ToString();
            frm.ShowDialog(this);
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "GX_TP", "bind");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
