using System;
using System.Data;
using System.Data.SqlClient;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 委外领料单: 新增或修改一张 领料类型 为 委外领料 的领料单, 子表 计划单号 记委外订单, 保存后交回 ST_Pick
    /// (读出, 选货品, 选供应商, 保存在 ST_PickSingleBase)
    /// </summary>
    public partial class ST_PickWWSingle : ST_PickSingleBase
    {
        /// <summary>
        /// The arguments fix this form to the pick header and line tables, with 委外领料 as the pick
        /// type and 计划单号 as the line column that holds the order.
        /// </summary>
        public ST_PickWWSingle()
            : base("领料单", "库存_领料主表", "库存_领料子表", "领料", "委外领料", "计划单号")
        {
            InitializeComponent();
            useControls(txtDH, txtCJR, dtp1, cmbDept, cmbEmp, cmbCW, gv1, txtSupplier, cmbOrder);
        }

        /// <summary>
        /// 供应商取自第一行计划单号的委外订单, 再读出货品行
        /// </summary>
        protected override void loadLines(DataRow head)
        {
            // The first line by 编号 decides supplier and order. If there are no lines the order is
            // empty, no row matches, and the supplier stays unset.
            string order = Convert.ToString(DbHelperSQL.ExecuteScalar("select top 1 [计划单号] from [库存_领料子表] where [领料单号]=@dh order by [编号]", new SqlParameter("@dh", id)));
            DataTable dt2 = DbHelperSQL.ExecuteDataSet(@"SELECT a.[供应商编码],b.[供应商名称] FROM [采购_订单主表] a left join [采购_供应商档案] b on a.[供应商编码]=b.[供应商编码]
                where a.[订单编号]=@dd", new SqlParameter("@dd", order)).Tables[0];
            if (dt2.Rows.Count != 0)
            {
                getReturnSupplierCode(dt2.Rows[0]["供应商编码"].ToString(), dt2.Rows[0]["供应商名称"].ToString());
                cmbOrder.SelectedValue = order;
            }
            dt2.Dispose();
            // The base loads the goods lines only after the supplier and order are set.
            base.loadLines(head);
        }
    }
}
