/*
 * Shows goods lines from audited arrivals of supplier gyCode that can still be returned, and hands
 * the ticked lines back to the owning return form. bind sums arrival quantities per order line and
 * subtracts audited returns. It applies the four text filters and adds only rows with a positive
 * remainder whose 子编号 is not in selectCodes. button2_Click gathers the ticked rows into five
 * parallel lists, passes them on only when the owner is an ST_ArrivalBackSingle, and then closes
 * the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    /// <summary>
    /// 选择已到货货品: 供应商 gyCode 已审核到货的采购订单行(按采购订单子编码汇总), 减去已审核退货,
    /// 不含退货单上已有的子编号 selectCodes("a,b,"); 选中的行交回 ST_ArrivalBackSingle.getReturnCGDCode
    /// </summary>
    public partial class ST_ArrivalSelect : Form
    {
        public string gyCode = "";
        public string selectCodes = "";
        DataTable dt = new DataTable();

        public ST_ArrivalSelect()
        {
            InitializeComponent();
        }

        private void frmCorp_Load(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// Returns false when hpson equals any comma-separated piece of selectCodes. An empty 子编号
        /// matches the empty piece that Split yields after a trailing comma or from an empty
        /// selectCodes, so such rows are hidden.
        /// </summary>
        bool ifShowInGrid(string hpson)
        {
            foreach (string str in selectCodes.Split(",".ToCharArray()))
            {
                if (str == hpson)
                {
                    return false;
                }
            }
            return true;
        }

        public void bind()
        {
            // Rows are added by hand rather than bound, so the old rows must be cleared or each
            // query would append to them.
            gv1.Rows.Clear();
            // 已退数量 sums audited return lines per order line code. 单价 is the lowest price for that
            // order and goods, or 0 when there is none. Wrapping name, spec and order in isnull
            // lets rows where those values are missing still match an empty filter.
            string sql = @"select ab.采购订单,ab.采购订单子编码 as 子编号,ab.货品编码,ac.货品名称,ac.规格,ab.到货数量,isnull(ad.已退数量,0) as 已退数量,isnull(d.单价,0) as 单价 from (
                select a.采购订单,a.采购订单子编码,a.货品编码,sum(a.数量) as 到货数量 from [库存_到货子表] a
                left join [库存_到货主表] b on a.到货单号=b.到货单号
                where b.供应商=@gyCode and b.审核状态=1
                group by a.采购订单,a.采购订单子编码,a.货品编码
                ) ab left join [生产_货品物料] ac on ab.货品编码=ac.货品编码
                left join (
                select a.采购订单子编码,sum(a.数量) as 已退数量 from [库存_采购退货子表] a
                left join [库存_采购退货主表] b on a.退货单号=b.退货单号
                where b.审核状态=1 group by a.采购订单子编码
                ) ad on ab.采购订单子编码=ad.采购订单子编码
                left join (select 订单编号,货品编码,min(单价) as 单价 from [采购_订单子表] group by 订单编号,货品编码) d on ab.采购订单=d.订单编号 and ab.货品编码=d.货品编码
                where ab.货品编码 like @hpCode and isnull(ac.货品名称,'') like @hpName and isnull(ac.规格,'') like @guiGe and isnull(ab.采购订单,'') like @cgdd
                order by ab.采购订单子编码 desc ";
            // Each box becomes a %text% LIKE pattern, so an empty box gives %% and filters
            // nothing.
            dt = DbHelperSQL.ExecuteDataSet(sql, new SqlParameter("@gyCode", gyCode),
                new SqlParameter("@hpCode", "%" + txtHpCode.Text.Trim() + "%"),
                new SqlParameter("@hpName", "%" + txtHpName.Text.Trim() + "%"),
                new SqlParameter("@guiGe", "%" + txtGuiGe.Text.Trim() + "%"),
                new SqlParameter("@cgdd", "%" + txtCGDD.Text.Trim() + "%")).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Gives the remaining returnable amount: for 到货数量 10 and 已退数量 3 it is 7, shown as
                // 7.00. Rows where it is 0 or less are skipped.
                double kt = Convert.ToDouble(dt.Rows[i]["到货数量"].ToString()) - Convert.ToDouble(dt.Rows[i]["已退数量"].ToString());
                if (kt > 0 && ifShowInGrid(dt.Rows[i]["子编号"].ToString()))
                {
                    gv1.Rows.Add(false, dt.Rows[i]["采购订单"].ToString(), dt.Rows[i]["子编号"].ToString(), dt.Rows[i]["货品编码"].ToString(), dt.Rows[i]["货品名称"].ToString(), dt.Rows[i]["规格"].ToString(),
                        Convert.ToDouble(dt.Rows[i]["到货数量"].ToString()).ToString("0.00"), Convert.ToDouble(dt.Rows[i]["已退数量"].ToString()).ToString("0.00"), kt.ToString("0.00"), dt.Rows[i]["单价"].ToString());
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ArrayList hpList = new ArrayList();
            ArrayList slList = new ArrayList();
            ArrayList djList = new ArrayList();
            ArrayList cgdList = new ArrayList();
            ArrayList zbmList = new ArrayList();
            // With EditOnEnter, the tick being edited may not be in the cell value yet; committing
            // first makes it count.
            gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value))
                {
                    hpList.Add(gv1.Rows[i].Cells["货品编码"].Value.ToString());
                    // 可退数量 is the only editable column besides 选择, so the amount sent is whatever
                    // the user left in it, taken as text.
                    slList.Add(gv1.Rows[i].Cells["可退数量"].Value.ToString());
                    djList.Add(gv1.Rows[i].Cells["单价"].Value.ToString());
                    cgdList.Add(gv1.Rows[i].Cells["采购订单"].Value.ToString());
                    zbmList.Add(gv1.Rows[i].Cells["子编号"].Value.ToString());
                }
            }
            if (hpList.Count == 0)
            {
                MessageBox.Show("请至少选择一个货品!");
                return;
            }
            // Results reach only an ST_ArrivalBackSingle owner; for any other owner name, the form
            // closes without passing them on.
            switch (this.Owner.Name)
            {
                case "ST_ArrivalBackSingle":
                    ((ST_ArrivalBackSingle)this.Owner).getReturnCGDCode(hpList, slList, djList, cgdList, zbmList);
                    break;
            }
            this.Close();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = true;
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Mono commits the current check box's pending edit over the value set here: end
            // the edit first.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
