using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WindowsFormsApplication1.Common;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 车间退料单: 新增或修改一张 退料类型 为 车间退料 的退料单, 退料行取自 ST_PickSelect 选出的已审核领料行
    /// (子表 订单编号 记领料子表编号), 保存后交回 ST_Pick (读出主表, 保存在 ST_PickSingleBase)
    /// </summary>
    public partial class ST_PickBackSingle : ST_PickSingleBase
    {
        public ST_PickBackSingle()
            : base("车间退料", "库存_车间退料主表", "库存_车间退料子表", "退料", "车间退料", "订单编号")
        {
            InitializeComponent();
            useControls(txtDH, txtCJR, dtp1, cmbDept, cmbEmp, null, gv1, null, null);
            noLinesMessage = "请选择退料货品!";
        }

        /// <summary>
        /// 读出退料行, 仓位在每行上
        /// </summary>
        protected override void loadLines(DataRow head)
        {
            // 可退数量 = 领料数量 - 已审核的退料数量 (本单未审核, 不在其中)
            DataTable dt1 = DbHelperSQL.ExecuteDataSet(@"SELECT a.[订单编号],a.[货品编码],b.[货品名称],b.[规格],a.[数量],a.[仓位],c.[仓库名称],a.[备注]
                ,isnull(d.[数量],0) - isnull((select sum(e.[数量]) from [库存_车间退料子表] e left join [库存_车间退料主表] f on e.[退料单号]=f.[退料单号]
                                              where f.[审核状态]=1 and e.[订单编号]=a.[订单编号]),0) as 可退数量
                FROM [库存_车间退料子表] a left join [生产_货品物料] b on a.[货品编码]=b.[货品编码]
                left join [系统_仓库资料] c on a.[仓位]=c.[仓库编码]
                left join [库存_领料子表] d on a.[订单编号]=d.[编号]
                where a.[退料单号]=@dh order by a.[编号]", new SqlParameter("@dh", id)).Tables[0];
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                gv1.Rows.Add(dt1.Rows[i]["订单编号"].ToString(), dt1.Rows[i]["货品编码"].ToString(), dt1.Rows[i]["货品名称"].ToString(), dt1.Rows[i]["规格"].ToString(),
                    Convert.ToDouble(dt1.Rows[i]["可退数量"]).ToString(), Convert.ToDouble(dt1.Rows[i]["数量"]).ToString(),
                    dt1.Rows[i]["仓位"].ToString(), dt1.Rows[i]["仓库名称"].ToString(), dt1.Rows[i]["备注"].ToString());
            }
            dt1.Dispose();
        }

        //选择领料: 已在单中的领料行不再列出
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string selectCodes = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                selectCodes = selectCodes + gv1.Rows[i].Cells["领料子编号"].Value.ToString() + ",";
            }
            ST_PickSelect select = new ST_PickSelect();
            select.selectCodes = selectCodes;
            select.Owner = this;
            select.ShowDialog(this);
        }

        /// <summary>
        /// ST_PickSelect 选中的领料行: 子编号, 可退数量, 货品编码 三个列表按行对应; 数量先取可退数量
        /// </summary>
        public void getReturnCGDCode(ArrayList codes, ArrayList nums, ArrayList hpCodes)
        {
            for (int i = 0; i < codes.Count; i++)
            {
                DataTable dt = DbHelperSQL.ExecuteDataSet(@"SELECT a.[仓位],c.[仓库名称],b.[货品名称],b.[规格]
                    FROM [库存_领料子表] a left join [生产_货品物料] b on b.[货品编码]=@hp
                    left join [系统_仓库资料] c on a.[仓位]=c.[仓库编码] where a.[编号]=@bh",
                    new SqlParameter("@hp", hpCodes[i].ToString()), new SqlParameter("@bh", Convert.ToInt32(codes[i]))).Tables[0];
                if (dt.Rows.Count != 0)
                {
                    gv1.Rows.Add(codes[i].ToString(), hpCodes[i].ToString(), dt.Rows[0]["货品名称"].ToString(), dt.Rows[0]["规格"].ToString(),
                        nums[i].ToString(), nums[i].ToString(), dt.Rows[0]["仓位"].ToString(), dt.Rows[0]["仓库名称"].ToString(), "");
                }
                dt.Dispose();
            }
        }

        /// <summary>
        /// 退料数量不能大于可退数量
        /// </summary>
        protected override bool checkLine(int i, string sl)
        {
            if (Convert.ToDouble(sl) > Convert.ToDouble(gv1.Rows[i].Cells["可退数量"].Value))
            {
                MessageBox.Show("退料数量不能大于可退数量!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 订单编号记领料子编号, 仓位取该行的仓位编码
        /// </summary>
        protected override string lineValues(int i, List<SqlParameter> ps)
        {
            ps.Add(new SqlParameter("@dd" + i, Convert.ToString(gv1.Rows[i].Cells["领料子编号"].Value)));
            ps.Add(new SqlParameter("@cw" + i, Convert.ToString(gv1.Rows[i].Cells["仓位编码"].Value)));
            return "@dd" + i + ",@cw" + i;
        }
    }
}
