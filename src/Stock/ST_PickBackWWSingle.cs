using System;
using System.Data;
using System.Data.SqlClient;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 委外退料单: 新增或修改一张 退料类型 为 委外退料 的车间退料单, 主表 供应商 记供应商, 子表 订单编号 记委外订单, 保存后交回 ST_Pick
    /// (读出, 选货品, 选供应商, 保存在 ST_PickSingleBase)
    /// </summary>
    public partial class ST_PickBackWWSingle : ST_PickSingleBase
    {
        public ST_PickBackWWSingle()
            : base("车间退料", "库存_车间退料主表", "库存_车间退料子表", "退料", "委外退料", "订单编号")
        {
            InitializeComponent();
            useControls(txtDH, txtCJR, dtp1, cmbDept, cmbEmp, cmbCW, gv1, txtSupplier, cmbOrder);
            supplierInHead = true;
        }

        /// <summary>修改时读主表, 连同供应商名称</summary>
        protected override string headSelect
        {
            get
            {
                return @"SELECT a.[退料单号],a.[申请部门],a.[退料人],a.[单据日期],a.[创建人],a.[供应商],b.[供应商名称]
                    FROM [库存_车间退料主表] a left join [采购_供应商档案] b on a.[供应商]=b.[供应商编码] where a.[退料单号]=@dh";
            }
        }

        /// <summary>
        /// 供应商取自主表, 委外订单取自第一行, 再读出货品行
        /// </summary>
        protected override void loadLines(DataRow head)
        {
            getReturnSupplierCode(head["供应商"].ToString(), head["供应商名称"].ToString());
            cmbOrder.SelectedValue = Convert.ToString(DbHelperSQL.ExecuteScalar("select top 1 [订单编号] from [库存_车间退料子表] where [退料单号]=@dh order by [编号]", new SqlParameter("@dh", id)));
            base.loadLines(head);
        }
    }
}
