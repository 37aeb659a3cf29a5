/*
 * Each call of bind reads the request details into dt, adds an unbound tick column and shows dt
 * through its DefaultView filtered by QueryTJ. toolToOrder_Click then walks the visible grid rows
 * and collects the hidden 编号 of each ticked row. The filter button gives frmQuery the loaded rows,
 * the current filter and, as strings, this form's name and the name of bind.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Buy
{
    /// <summary>
    /// 请购单: 采购_请购单子表 的明细连同主表, 勾选明细后打开 Buy_RequestToOrder 生成采购订单
    /// </summary>
    public partial class Buy_Request : Form
    {
        /// <summary>
        /// A DataView RowFilter expression over the loaded columns; empty shows every row.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        /// <summary>
        /// Replaced on every bind, so ticks are lost on refresh or re-filter.
        /// </summary>
        private DataTable dt = new DataTable();

        public Buy_Request()
        {
            InitializeComponent();
        }

        private void Buy_Request_Load(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// 绑定请购明细, QueryTJ 在读出的行上过滤; 已生成采购 看 采购_关系_请购采购 中是否有该明细
        /// </summary>
        public void bind()
        {
            // Left joins keep a detail row even without a header, goods or unit match; grouping E
            // by 请购编号 gives one row per detail however many orders link to it.
            string strSql = @"SELECT A.[编号],B.[请购单号],B.[单据日期],B.[主生产计划单号]
                      ,case when B.[审核状态]=1 then '已审核' else '未审核' end as 审核状态
                      ,A.[货品编码],C.货品名称,C.规格,D.名称 as 单位,A.[请购数量]
                      ,A.[计划到货日期],A.[截止到货日期],A.[备注]
                      ,case when E.请购编号 is null then '否' else '是' end as 已生成采购
                  FROM [采购_请购单子表] as A
                  left join [采购_请购单主表] as B on A.请购单号 = B.请购单号
                  left join [生产_货品物料] as C on A.货品编码=C.货品编码
                  left join [系统_基础类别] as D on C.单位=D.编号
                  left join (select [请购编号] from [采购_关系_请购采购] group by [请购编号]) as E on A.编号=E.请购编号
                 order by B.[单据日期] desc,A.[请购单号],A.[编号] ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            // 勾选列放在表里, 排序和筛选后仍跟着自己的行
            dt.Columns.Add("选择", typeof(bool)).SetOrdinal(0);
            // The added column starts as DBNull, and Convert.ToBoolean would throw on it when the
            // order button reads the ticks, so every row is set to false first.
            foreach (DataRow dr in dt.Rows)
            {
                dr["选择"] = false;
            }
            DataView dv = dt.DefaultView;
            // The filter works on rows already read, not in the SQL.
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            // Hidden but still read when building the id list.
            gv1.Columns["编号"].Visible = false;
            foreach (DataGridViewColumn col in gv1.Columns)
            {
                // Only the tick column stays editable.
                col.ReadOnly = col.Name != "选择";
            }
        }

        /// <summary>
        /// 勾选的明细编号以逗号连接交给 Buy_RequestToOrder
        /// </summary>
        private void toolToOrder_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode so the last click is counted.
            gv1.EndEdit();
            string ids = "";
            // Walks only grid rows, so ticked rows hidden by the filter are left out.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value))
                {
                    // Ticking details 12 and 15 gives "12,15".
                    ids = ids + (ids == "" ? "" : ",") + gv1.Rows[i].Cells["编号"].Value.ToString();
                }
            }
            if (ids == "")
            {
                MessageBox.Show("请勾选请购明细!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Buy_RequestToOrder frm = new Buy_RequestToOrder();
            frm.ids = ids;
            frm.ShowDialog(this);
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "Buy_Request", "bind");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
