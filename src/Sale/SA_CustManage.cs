/*
 * Lists customer records with the salesperson's name joined in and opens SA_CustSingle to add or
 * edit one. dt keeps the last query result for the filter window, which gets the name bindFrom to
 * call after changing QueryTJ. returnBind lets another form reload the list and land on a given
 * customer.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    /// <summary>
    /// 客户档案列表: 销售_客户档案; 新增/修改打开 SA_CustSingle
    /// </summary>
    public partial class SA_CustManage : Form
    {
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public SA_CustManage()
        {
            InitializeComponent();
        }

        private void SA_CustManage_Load(object sender, EventArgs e)
        {
            bindFrom();
        }

        public void bindFrom()
        {
            // The left join keeps customers whose 业务员工号 matches no employee, leaving 业务员 empty.
            string SqlStr = @" select A.[编号],A.[客户编码],A.[名称],A.[简称],A.[客户类别],A.[联系人],A.[电话],A.[手机]
                          ,A.[地址],B.[姓名] as 业务员,A.[备注]
                      from [销售_客户档案] A left join [人事_员工信息] B on A.[业务员工号]=B.[工号]
                     order by A.[客户编码] ";
            dt = DbHelperSQL.ExecuteDataSet(SqlStr).Tables[0];
            DataView DataPay = dt.DefaultView;
            // An empty QueryTJ shows every row, and whatever filter is set stays in force on every
            // reload.
            DataPay.RowFilter = QueryTJ;
            gv1.DataSource = DataPay;
            gv1.Columns["编号"].Visible = false;
        }

        /// <summary>
        /// 重新加载并选中该客户编码的行
        /// </summary>
        public void returnBind(string code)
        {
            bindFrom();
            // Only rows passing the current filter are searched. The first exact 客户编码 match
            // becomes the current cell, which also selects its row; with no match the grid keeps
            // its default position.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["客户编码"].Value.ToString() == code)
                {
                    gv1.CurrentCell = gv1.Rows[i].Cells["客户编码"];
                    break;
                }
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            SA_CustSingle sg = new SA_CustSingle();
            sg.WindowState = FormWindowState.Normal;
            sg.Owner = this;
            sg.Show();
        }

        private void toolUpdate_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                return;
            }
            SA_CustSingle sg = new SA_CustSingle();
            sg.WindowState = FormWindowState.Normal;
            sg.id = gv1.CurrentRow.Cells["编号"].Value.ToString();
            sg.Owner = this;
            sg.Show();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            string p_Binding = "bindFrom";   //绑定返回数据的函数名
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "SA_CustManage", p_Binding);
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }
    }
}
