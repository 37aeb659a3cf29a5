/*
 * Shows, for one customer, each shipped line that still has quantity left to return, and lets the
 * user tick lines and adjust amounts. bind fills the grid on Load, so gyCode must be set before
 * Show. The dirty-state handler makes ticks register at once, and 确定 hands the ticked lines to the
 * owning SA_BackSingle as five parallel lists before closing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    /// <summary>
    /// 批量选择退货货品: 客户(gyCode)已发货的明细(销售_发货子单)减去已退数量, 勾选后交回 SA_BackSingle.getReturnCGDCode
    /// </summary>
    public partial class SA_BackSelect : Form
    {
        public string gyCode = "";  //客户编码

        public SA_BackSelect()
        {
            InitializeComponent();
        }

        private void SA_BackSelect_Load(object sender, EventArgs e)
        {
            bind();
        }

        public void bind()
        {
            // Shipped quantity is summed per delivery number, sales order and item for this
            // customer, and returns are summed over the same three keys from all return lines.
            // Only groups with something left are kept: 10 shipped and 3 returned stays with 7
            // available, while 10 and 10 drops out.
            string sql = @" select a.[发货单号] as 出货单号,a.[销售单号],a.[存货编码] as 货品编码,c.[货品名称],c.[规格]
                          ,a.[发货数量],isnull(r.[退货数量],0) as 已退数量
                      from (select s.[发货单号],s.[销售单号],s.[存货编码],sum(s.[发货数量]) as 发货数量
                              from [销售_发货子单] s left join [销售_发货主表] m on s.[发货单号]=m.[发货单号]
                             where m.[客户编号]=@gyCode
                             group by s.[发货单号],s.[销售单号],s.[存货编码]) a
                      left join (select [出货单号],[销售单号],[存货编码],sum([退货数量]) as 退货数量
                                   from [销售_退货子单] group by [出货单号],[销售单号],[存货编码]) r
                             on a.[发货单号]=r.[出货单号] and a.[销售单号]=r.[销售单号] and a.[存货编码]=r.[存货编码]
                      left join [生产_货品物料] c on a.[存货编码]=c.[货品编码]
                     where a.[发货数量]-isnull(r.[退货数量],0)>0
                     order by a.[发货单号],a.[销售单号],a.[存货编码] ";
            DataTable dt = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@gyCode", gyCode)).Tables[0];
            gv1.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int kt = Convert.ToInt32(dt.Rows[i]["发货数量"]) - Convert.ToInt32(dt.Rows[i]["已退数量"]);
                // Values go in by position, so their order must match the designer's column order.
                // 退货数量 starts at the full remaining amount kt and 备注 starts empty.
                gv1.Rows.Add(false, dt.Rows[i]["出货单号"].ToString(), dt.Rows[i]["销售单号"].ToString()
                    , dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["货品名称"].ToString(), dt.Rows[i]["规格"].ToString()
                    , dt.Rows[i]["发货数量"].ToString(), dt.Rows[i]["已退数量"].ToString(), kt.ToString(), "");
            }
            dt.Dispose();
        }

        private void gv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes a checkbox click update the cell value immediately, so 确定
            // sees the tick even while that cell still has focus.
            if (gv1.IsCurrentCellDirty)
            {
                gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ArrayList myList1 = new ArrayList();  //出货单号
            ArrayList myList2 = new ArrayList();  //销售单号
            ArrayList myList3 = new ArrayList();  //货品编码
            ArrayList myList4 = new ArrayList();  //退货数量
            ArrayList myList5 = new ArrayList();  //备注
            // Index i of each list describes the same ticked row. 退货数量 and 备注 go as the cell text,
            // with Convert.ToString giving an empty string for a null cell.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value))
                {
                    myList1.Add(gv1.Rows[i].Cells["出货单号"].Value.ToString());
                    myList2.Add(gv1.Rows[i].Cells["销售单号"].Value.ToString());
                    myList3.Add(gv1.Rows[i].Cells["货品编码"].Value.ToString());
                    myList4.Add(Convert.ToString(gv1.Rows[i].Cells["退货数量"].Value));
                    myList5.Add(Convert.ToString(gv1.Rows[i].Cells["备注"].Value));
                }
            }
            // The owner must be an SA_BackSingle or this cast throws; if nothing is ticked, the
            // five empty lists are still handed over.
            SA_BackSingle frm = (SA_BackSingle)this.Owner;
            frm.getReturnCGDCode(myList1, myList2, myList3, myList4, myList5);
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
