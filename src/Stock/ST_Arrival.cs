/*
 * Lists purchase return headers, newest first, with supplier and staff names resolved by left
 * joins and the audit flag shown as text. bind reloads dt and filters it with QueryTJ, and
 * returnBind2 reloads and then moves the selection to a given 编号. Add and edit open
 * ST_ArrivalBackSingle owned by this form. The query button hands dt, QueryTJ and the name "bind"
 * to frmQuery.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 物料退货单列表: 库存_采购退货主表, 增加/修改打开 ST_ArrivalBackSingle
    /// </summary>
    public partial class ST_Arrival : Form
    {
        /// <summary>
        /// RowFilter expression applied in bind; when it is empty, all rows show.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        private DataTable dt = new DataTable();

        public ST_Arrival()
        {
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            bind();
        }

        public void bind()
        {
            // Any 审核状态 other than 1, including null, shows as 未审核. The left joins keep rows whose
            // staff or supplier code has no match, and leave those names empty.
            string sql = @" SELECT A.[编号]
                  ,A.[退货单号]
                  ,A.[供应商] as 供应商编码
                  ,E.[供应商名称] as 供应商
                  ,case when A.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
                  ,A.[退货日期]
                  ,A.[退货原因]
                  ,A.[备注]
                  ,B.姓名 [创建人]
                  ,A.[创建日期]
                  ,C.姓名 [修改人]
                  ,A.[修改日期]
                  ,D.姓名 [审核人]
                  ,A.[审核日期]
                FROM [库存_采购退货主表] A
                left join 人事_员工信息 B on A.[创建人]=B.工号
                left join 人事_员工信息 C on A.[修改人]=C.工号
                left join 人事_员工信息 D on A.[审核人]=D.工号
                left join [采购_供应商档案] E on A.[供应商]=E.[供应商编码]
                order by A.[编号] desc ";
            dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            DataView dv = dt.DefaultView;
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            // The hidden 编号 column stays readable by returnBind2 and toolUpdate_Click.
            gv1.Columns["编号"].Visible = false;
        }

        /// <summary>
        /// 刷新并选中编号为 myCode 的单据(ST_ArrivalBackSingle 关闭时调用)
        /// </summary>
        public void returnBind2(string myCode)
        {
            bind();
            // Linear scan of the refreshed grid. If no row has that 编号, for example because
            // QueryTJ filters it out, the current cell stays where the rebind left it.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["编号"].Value.ToString() == myCode)
                {
                    // A visible column is used because WinForms refuses to make a cell in a hidden
                    // column current.
                    gv1.CurrentCell = gv1.Rows[i].Cells["退货单号"];
                    break;
                }
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ST_ArrivalBackSingle sg = new ST_ArrivalBackSingle();
            sg.WindowState = FormWindowState.Normal;
            sg.Owner = this;
            sg.Show();
        }

        private void toolUpdate_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow != null)
            {
                ST_ArrivalBackSingle sg = new ST_ArrivalBackSingle();
                sg.WindowState = FormWindowState.Normal;
                // The editor receives the return number as id and the row's 编号 as returnGuidId.
                sg.id = gv1.CurrentRow.Cells["退货单号"].Value.ToString();
                sg.returnGuidId = gv1.CurrentRow.Cells["编号"].Value.ToString();
                sg.Owner = this;
                sg.Show();
            }
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "ST_Arrival", "bind");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
