using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 车间领料单: 新增或修改一张 领料类型 为 车间领料 的领料单, 子表 计划单号 记每行的排产计划, 保存后交回 ST_Pick
    /// (读出, 选货品, 保存在 ST_PickSingleBase)
    /// </summary>
    public partial class ST_PickSingle : ST_PickSingleBase
    {
        public ST_PickSingle()
            : base("领料单", "库存_领料主表", "库存_领料子表", "领料", "车间领料", "计划单号")
        {
            InitializeComponent();
            useControls(txtDH, txtCJR, dtp1, cmbDept, cmbEmp, cmbCW, gv1, null, null);
        }

        /// <summary>
        /// 货品行另有 排产计划 列
        /// </summary>
        protected override object[] goodsRow(string hp, string name, string spec, string sl, string plan, string bz)
        {
            return new object[] { hp, name, spec, sl, plan, bz };
        }

        /// <summary>
        /// 计划单号取该行的排产计划, 仓位为整单的仓位
        /// </summary>
        protected override string lineValues(int i, List<SqlParameter> ps)
        {
            ps.Add(new SqlParameter("@jh" + i, Convert.ToString(gv1.Rows[i].Cells["排产计划"].Value)));
            return "@jh" + i + ",@cw";
        }
    }
}
