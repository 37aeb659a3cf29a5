/*
 * Lists the outsourced lines of one chosen master production plan in gv1 and, in gv2, the
 * outsourcing purchase orders already raised for that plan, then hands the checked lines or the
 * current order on to other forms. bind reloads both grids from the plan selected in cmbMainPlan,
 * and load, a committed combo change, refresh and bind2 all go through it. The filter text QueryTJ
 * is applied to the loaded table dt, and the query window gets dt together with the method name
 * bind2 to rebind with. Generating orders passes comma-joined item codes and quantities to
 * SC_WWToOrder, and the sub-material button passes four parallel lists, built from gv2 in row
 * order, to SC_WWSonList2.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    /// <summary>
    /// 物料需求计划: 一个主生产计划的委外货品(生产_物料需求计划.委外), 勾选后生成委外单(SC_WWToOrder);
    /// 下方列出该计划已生成的委外单, 委外子料打开 SC_WWSonList2.
    /// </summary>
    public partial class SC_MRPCreate : Form
    {
        /// <summary>
        /// Row-filter expression for gv1's view; it narrows rows already fetched and never changes
        /// the SQL.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        /// <summary>
        /// Latest unfiltered result of the first query in bind, replaced on every bind and handed
        /// to the query window.
        /// </summary>
        private DataTable dt = new DataTable();

        public SC_MRPCreate()
        {
            InitializeComponent();
        }

        private void SC_MRPCreate_Load(object sender, EventArgs e)
        {
            DbHelperSQL.BindDropOther("SELECT [主生产计划单号] FROM [生产_主生产计划] order by 编号 desc ", cmbMainPlan, "主生产计划单号", "主生产计划单号");
            bind();
        }

        /// <summary>
        /// 绑定所选主生产计划的委外货品(筛选条件作用于已取出的行)和它已生成的委外单
        /// </summary>
        public void bind()
        {
            // With nothing selected the plan parameter is an empty string, so both queries run
            // with that value.
            string mainPlan = cmbMainPlan.SelectedValue == null ? "" : cmbMainPlan.SelectedValue.ToString();
            // Rows whose 委外 is 0 are left out, and so are rows where it is NULL, since NULL<>0 is
            // not true in SQL.
            string strSql = @"SELECT a.[编号],a.[货品编码],b.[货品名称],b.[规格],b.[单位],a.[需求数量],a.[委外]
                  FROM [生产_物料需求计划] a left join [View_生产_货品信息] b on a.货品编码=b.货品编码
                  where a.主生产计划=@主生产计划 and a.委外<>0 order by a.顺序 ";
            dt = DbHelperSQL.ExecuteDataSet(strSql, new SqlParameter("@主生产计划", mainPlan)).Tables[0];
            DataView dv = dt.DefaultView;
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            gv1.Columns["编号"].Visible = false;

            strSql = @"SELECT b.[订单编号],b.[供应商编码],c.[供应商名称],a.[货品编码],d.[货品名称],d.[规格],a.[采购数量],b.[审核状态]
                  FROM [采购_订单子表] a left join [采购_订单主表] b on a.订单编号=b.订单编号
                  left join [采购_供应商档案] c on b.供应商编码=c.供应商编码
                  left join [生产_货品物料] d on a.货品编码=d.货品编码
                  where b.订单类型='委外' and b.主生产计划=@主生产计划 order by b.订单编号,a.编号 ";
            gv2.DataSource = DbHelperSQL.ExecuteDataSet(strSql, new SqlParameter("@主生产计划", mainPlan)).Tables[0];
        }

        /// <summary>
        /// Exists only so the name "bind2", passed to frmQuery, resolves to a rebind.
        /// </summary>
        public void bind2()
        {
            bind();
        }

        private void cmbMainPlan_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bind();
        }

        /// <summary>
        /// 生成委外单: 勾选行的货品和委外数量
        /// </summary>
        private void toolWW_Click(object sender, EventArgs e)
        {
            // Pushes a pending check-box edit into the cell, so the last click is counted when
            // FormattedValue is read below.
            gv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            string hps = "";
            string nums = "";
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)gv1.Rows[i].Cells["选择"];
                // Codes and quantities are appended in step, so the nth code pairs with the nth
                // quantity; checking items A (委外 5) and C (委外 2) gives "A,C," and "5,2,".
                if ((bool)chk.FormattedValue == true)
                {
                    hps = hps + gv1.Rows[i].Cells["货品编码"].Value.ToString() + ",";
                    nums = nums + gv1.Rows[i].Cells["委外"].Value.ToString() + ",";
                }
            }
            if (hps == "")
            {
                MessageBox.Show("请选择记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SC_WWToOrder frm = new SC_WWToOrder();
            // Drops the trailing comma, so "A,C," becomes "A,C"; hps is known to be non-empty
            // here.
            frm.hps = hps.Substring(0, hps.Length - 1);
            frm.nums = nums.Substring(0, nums.Length - 1);
            frm.mainPlan = cmbMainPlan.SelectedValue.ToString();
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// 委外子料: 下方委外单当前行的货品; 上一笔/下一笔按委外单列表的行顺序
        /// </summary>
        private void toolSon_Click(object sender, EventArgs e)
        {
            if (gv2.CurrentRow == null)
            {
                MessageBox.Show("请选择委外单!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Parallel lists in gv2 row order, where index i holds the item, its position,
            // quantity and order number of row i.
            ArrayList obj = new ArrayList();
            ArrayList objSX = new ArrayList();
            ArrayList objSL = new ArrayList();
            ArrayList objJHDH = new ArrayList();
            for (int i = 0; i < gv2.Rows.Count; i++)
            {
                obj.Add(gv2.Rows[i].Cells["货品编码"].Value.ToString());
                objSX.Add(i.ToString());
                objSL.Add(gv2.Rows[i].Cells["采购数量"].Value.ToString());
                objJHDH.Add(gv2.Rows[i].Cells["订单编号"].Value.ToString());
            }
            SC_WWSonList2 frm = new SC_WWSonList2();
            frm.jhlx = "委外";
            frm.jhdh = gv2.CurrentRow.Cells["订单编号"].Value.ToString();
            frm.currentHp = gv2.CurrentRow.Cells["货品编码"].Value.ToString();
            // The row index matches the position strings in objSX, so the child form can locate
            // the current row within the lists.
            frm.currentHpSX = gv2.CurrentRow.Index.ToString();
            frm.currentHPSL = gv2.CurrentRow.Cells["采购数量"].Value.ToString();
            frm.ifSH = gv2.CurrentRow.Cells["审核状态"].Value.ToString();
            frm.obj = obj;
            frm.objSX = objSX;
            frm.objSL = objSL;
            frm.objJHDH = objJHDH;
            frm.Owner = this;
            frm.Show();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "SC_MRPCreate", "bind2");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bind();
        }
    }
}
