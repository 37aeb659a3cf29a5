/*
 * Lets the user pick approved workshop pick-list lines from the login user's department that still
 * have quantity left to return, and hands the picked lines to the owning form. bind builds one SQL
 * query from the filter boxes, runs it, applies the QueryTJ row filter, and fills the grid with
 * lines whose issued minus returned quantity is above zero. Ticks survive a requery: the search
 * button first rebuilds selectCodes from the grid, then bind ORs those sub-numbers into the WHERE
 * clause and re-ticks their rows. Sub-numbers passed in through selectCodes before Load are copied
 * to StartSelectCode and stay hidden while the form is open. The select button sends lists of
 * sub-numbers, returnable quantities and goods codes back to the owner.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

namespace WindowsFormsApplication1.Stock
{
    public partial class ST_PickSelect : Form
    {
        /// <summary>
        /// Row filter for DataTable.Select on the query result. The empty default keeps every row.
        /// </summary>
        public string QueryTJ = "";
        public string gyCode = "";
        public string selectCode = "";
        /// <summary>
        /// Comma-separated sub-numbers of the ticked rows. Before Load and after setInfo, each code
        /// is followed by a comma, which bind removes by cutting the last character; for example,
        /// "12,15," becomes "12,15".
        /// </summary>
        public string selectCodes = "";
        /// <summary>
        /// Set once at Load from the caller's selectCodes. Rows with these sub-numbers are not
        /// added to the grid.
        /// </summary>
        public string StartSelectCode = "";
        DataTable dt = new DataTable();

        public ST_PickSelect()
        {
            InitializeComponent();
        }

        private void frmCorp_FormClosed(object sender, FormClosedEventArgs e)
        {
          
        }

        private void frmCorp_Load(object sender, EventArgs e)
        {
            StartSelectCode = selectCodes;
            bindFrom();

        }
        public void bindFrom()
        {
            bind();
        }
        void setInfo()
        {
            // Rebuilds the list from scratch so that unticked rows drop out. Each ticked row
            // appends its sub-number and a comma, so ticked rows 12 and 15 give "12,15,".
            selectCodes = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                bool flag = Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value);
                if (flag)
                {
                    selectCodes += gv1.Rows[i].Cells["子编号"].Value.ToString() + ",";
                }
            }
        }
        /// <summary>
        /// Hides a row whose sub-number was in the list at load, but only while that list is
        /// non-empty. With no codes passed in, every row shows.
        /// </summary>
        bool ifShowInGrid(string hpson)
        {
            bool flag = true;
            if (StartSelectCode != "")
            {
                foreach (string str in StartSelectCode.Split(",".ToCharArray()))
                {
                    if (str.ToString() == hpson)
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// True when the sub-number is in selectCodes, so bind can re-tick a row that was ticked
        /// before the requery. It runs after bind has removed the trailing comma, so "12,15"
        /// matches "12" and "15".
        /// </summary>
        bool ifGouShang(string hpson)
        {
            bool flag = false;
            if (selectCodes != "")
            {
                foreach (string str in selectCodes.Split(",".ToCharArray()))
                {
                    if (str.ToString() == hpson)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value gives an empty string.
        /// </summary>
        static string sqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public void bind()
        {
            gv1.Rows.Clear();
            // The union uses a line's substitute-material column as its goods code when that
            // column is filled, and the line's own goods code otherwise; both branches keep only
            // lines whose header is approved. Returns are summed per order number over approved
            // return headers and matched to the line's sub-number, defaulting to 0. The production
            // control table supplies the sales order, and the outer WHERE keeps only workshop
            // picks from the login department.
            string sql =
                                  @"
                                   
select ab.子编号,ab.领料单号,ab.货品编码,ac.货品名称,ac.规格,ab.数量 as 领料数量,ab.领料类型,ab.创建日期,isnull(ad.退料数量,0) as 退料数量,ab.计划单号,ae.[销售订单] from (
select a.编号 as 子编号,a.领料单号, a.被替代物料 as 货品编码,a.数量,a.计划单号,b.[领料类型],a.仓位,b.审核状态,b.创建日期,b.申请部门 from [库存_领料子表] a left join 
库存_领料主表 b on a.领料单号=b.领料单号

 where a.被替代物料 is not null   and  a.被替代物料<>'' and b.审核状态 ='1'

union all

select  a.编号 as 子编号,a.领料单号,  a.货品编码,a.数量,a.计划单号,b.[领料类型],a.仓位,b.审核状态,b.创建日期,b.申请部门  from [库存_领料子表]
 a left join 
库存_领料主表 b on a.领料单号=b.领料单号

 where (a.被替代物料 is  null or a.被替代物料='') and b.审核状态 ='1'
) ab  left join  生产_货品物料 ac on ab.货品编码=ac.货品编码 


left join (
SELECT sum([数量]) as 退料数量
   
      ,[订单编号]
  FROM [库存_车间退料子表] a left join 库存_车间退料主表 b on a.退料单号=b.[退料单号]
where b.[审核状态]='1'  and [订单编号] is not null group by [订单编号]
) ad on ab.子编号=ad.[订单编号]
left join [人事_工资_排产控制] ae on ab.计划单号=ae.[排产计划单号] 



where ab.领料类型='车间领料' and  ab.申请部门='" + sqlText(Convert.ToString(frmLogin.loginDeptId)) + "' ";


            if (selectCodes != "")
            {
                // The filters are grouped in parentheses because the sub-number terms below are
                // joined with OR. Since AND binds tighter than OR, a ticked line comes back even
                // when the filters, pick type or department would exclude it.
                sql += "  and  ( 1=1 ";

                if (txtHpCode.Text.Trim() != "")
                {
                    sql += " and ab.[货品编码] like '%" + sqlText(txtHpCode.Text.Trim()) + "%' ";
                }
                if (txtCGDD.Text.Trim() != "")
                {
                    sql += " and ab.[领料单号] like '%" + sqlText(txtCGDD.Text.Trim()) + "%' ";
                }
                if (txtGuiGe.Text.Trim() != "")
                {
                    sql += " and ac.[规格] like '%" + sqlText(txtGuiGe.Text.Trim()) + "%' ";
                }
                if (txtHpName.Text.Trim() != "")
                {
                    sql += " and ac.货品名称 like '%" + sqlText(txtHpName.Text.Trim()) + "%' ";
                }

                if (txtPC.Text.Trim() != "")
                {
                    sql += " and ab.计划单号 like '%" + sqlText(txtPC.Text.Trim()) + "%' ";
                }

                if (txtSSDD.Text.Trim() != "")
                {
                    sql += " and ae.[销售订单] like '%" + sqlText(txtSSDD.Text.Trim()) + "%' ";
                }
                sql += " ) ";

                // Precondition: a non-empty list must end with a comma, or the last code loses its
                // final character.
                selectCodes = selectCodes.Substring(0, selectCodes.Length - 1);
                string[] aa = selectCodes.Split(",".ToCharArray());
                for (int i = 0; i < aa.Length; i++)
                {
                    sql += " or ( ab.[子编号]='" + sqlText(aa[i].ToString()) + "' )";
                }
            }
            else
            {
                if (txtHpCode.Text.Trim() != "")
                {
                    sql += " and ab.[货品编码] like '%" + sqlText(txtHpCode.Text.Trim()) + "%' ";
                }
                if (txtCGDD.Text.Trim() != "")
                {
                    sql += " and ab.[领料单号] like '%" + sqlText(txtCGDD.Text.Trim()) + "%' ";
                }
                if (txtGuiGe.Text.Trim() != "")
                {
                    sql += " and ac.[规格] like '%" + sqlText(txtGuiGe.Text.Trim()) + "%' ";
                }
                if (txtHpName.Text.Trim() != "")
                {
                    sql += " and ac.货品名称 like '%" + sqlText(txtHpName.Text.Trim()) + "%' ";
                }

                if (txtPC.Text.Trim() != "")
                {
                    sql += " and ab.计划单号 like '%" + sqlText(txtPC.Text.Trim()) + "%' ";
                }
                if (txtSSDD.Text.Trim() != "")
                {
                    sql += " and ae.[销售订单] like '%" + sqlText(txtSSDD.Text.Trim()) + "%' ";
                }
            }
            sql += "  order by ab.子编号 desc  ";
            dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            DataRow[] dro = dt.Select(QueryTJ);
            for (int i = 0; i < dro.Length; i++)
            {
                // Issued 10 and returned 4 gives 6.00 returnable, so the row is added. Issued 10
                // and returned 10 gives 0, so no row is added.
                if (Convert.ToDouble(dro[i]["领料数量"].ToString()) - Convert.ToDouble(dro[i]["退料数量"].ToString()) > 0 && (ifShowInGrid(dro[i]["子编号"].ToString())))
                {

                    // The arguments follow the grid's column order, from the checkbox through the
                    // sales order. Adding or moving a column needs the same change here.
                    gv1.Rows.Add(ifGouShang(dro[i]["子编号"].ToString()), dro[i]["领料单号"].ToString(), dro[i]["货品编码"].ToString(), dro[i]["货品名称"].ToString(), dro[i]["规格"].ToString(), Convert.ToDouble(dro[i]["领料数量"].ToString()).ToString("0.00"), Convert.ToDouble(dro[i]["退料数量"].ToString()).ToString("0.00"), Convert.ToDouble(Convert.ToDouble(dro[i]["领料数量"].ToString()) - Convert.ToDouble(dro[i]["退料数量"].ToString())).ToString("0.00"), Convert.ToDateTime(dro[i]["创建日期"].ToString()).ToString("yyyy-MM-dd"),
                         dro[i]["子编号"].ToString(), dro[i]["计划单号"].ToString(), dro[i]["销售订单"].ToString());
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            ArrayList codeList = new ArrayList();
            ArrayList aaList = new ArrayList();
            ArrayList bbList = new ArrayList();
            // Commits the checkbox being edited, so a tick the user just clicked is read as
            // ticked.
            gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                bool flag = Convert.ToBoolean(gv1.Rows[i].Cells["选择"].Value);

                if (flag)
                {
                    // The three lists stay parallel: index i in each list belongs to the same
                    // ticked row. The returnable quantity is passed as the formatted text, such as
                    // "6.00".
                    codeList.Add(gv1.Rows[i].Cells["子编号"].Value.ToString());
                    aaList.Add(gv1.Rows[i].Cells["可退数量"].Value.ToString());
                    bbList.Add(gv1.Rows[i].Cells["货品编码"].Value.ToString());

                }
            }
            // With nothing ticked, the form stays open.
            if (codeList.Count == 0)
            {
                MessageBox.Show("请至少选择一个货品!");
                return;
            }
            // Owner must be set, since its Name is read. Only an owner named ST_PickBackSingle
            // receives the lists; with any other owner, the form just closes.
            switch (this.Owner.Name)
            {
                case "ST_PickBackSingle":
                    ST_PickBackSingle gysw = (ST_PickBackSingle)this.Owner;
                    gysw.getReturnCGDCode(codeList, aaList, bbList);
                    break;


            }
            this.Close();
        }
        private void txtGYS_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button11_Click(object sender, EventArgs e)
        {
            // Ends the edit of the current checkbox first, or button2's CommitEdit would put its
            // unticked edit value back.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = true;
            }

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Clears every tick. EndEdit comes first for the same reason as in select-all.
            gv1.EndEdit();
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                gv1.Rows[i].Cells["选择"].Value = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {

            // setInfo must run before bind, because bind reads selectCodes both to widen the query
            // and to re-tick rows.
            setInfo();
            bind();
        }

        private void gv1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void txtCGDD_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtGuiGe_TextChanged(object sender, EventArgs e)
        {

        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
