/*
 * Lists sales return headers with creator, auditor and customer names joined in, and opens
 * SA_BackSingle to add or edit one. The full result stays in dt, so the filter window gets the
 * same table and re-runs bind, named as a string, after setting QueryTJ.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    /// <summary>
    /// 销售退货单列表: 销售_退货主表; 新增/修改打开 SA_BackSingle (Tag 21 = 系统_功能模块 销售退货, SA_BackSingle 读 Owner.Tag 取权限)
    /// </summary>
    public partial class SA_Back : Form
    {
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public SA_Back()
        {
            InitializeComponent();
        }

        private void SA_Back_Load(object sender, EventArgs e)
        {
            bind();
        }

        public void bind()
        {
            // Left joins keep a return even when its creator, auditor or customer code has no
            // match, leaving that name empty. Any 审核状态 other than 1, null included, shows as 未审核.
            string SqlStr = @" select A.[编号],A.[退货单号],A.[单据日期],A.[客户编号],C.[名称] as 客户名称,A.[退货原因],A.[备注]
                          ,B.[姓名] as 创建人,A.[创建日期],D.[姓名] as 审核人,A.[审核日期]
                          ,case A.[审核状态] when 1 then '已审核' else '未审核' end as 审核状态
                      from [销售_退货主表] A
                      left join [人事_员工信息] B on A.创建人=B.工号
                      left join [人事_员工信息] D on A.审核人=D.工号
                      left join [销售_客户档案] C on A.客户编号=C.客户编码
                     order by A.[退货单号] desc ";
            dt = DbHelperSQL.ExecuteDataSet(SqlStr).Tables[0];
            DataView DataPay = dt.DefaultView;
            // An empty QueryTJ shows every row; otherwise it must be valid DataView filter syntax
            // over the column names selected above.
            DataPay.RowFilter = QueryTJ;
            gv1.DataSource = DataPay;
            gv1.Columns["编号"].Visible = false;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            SA_BackSingle sg = new SA_BackSingle();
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
            SA_BackSingle sg = new SA_BackSingle();
            sg.WindowState = FormWindowState.Normal;
            // The hidden 编号 column still holds the key, so the edit form gets the row id even
            // though the user never sees it.
            sg.id = gv1.CurrentRow.Cells["编号"].Value.ToString();
            sg.Owner = this;
            sg.Show();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            string p_Binding = "bind";   //绑定返回数据的函数名
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "SA_Back", p_Binding);
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }
    }
}
