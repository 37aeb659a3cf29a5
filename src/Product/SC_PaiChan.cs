/*
 * Lists every production scheduling record from 人事_工资_排产控制, newest first, with item, workshop and
 * warehouse names joined in, and opens the forms that add, edit or batch-create records. bind2 is
 * the single reload path, and the query window is given dt and the method name bind2. returnBind2
 * rebinds and then reselects one plan by its number. The two batch buttons share the one slot
 * frmProductMain.sc_MainPlan, so only one batch window is created while that slot is set. The
 * sub-material button passes the grid's rows as four parallel lists to SC_WWSonList.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    /// <summary>
    /// 排产计划列表: 人事_工资_排产控制. 新增/修改打开 SC_PaiChanSingle, 批量打开 SC_PaiChanAllSingle /
    /// SC_PaiChanAllSingle2 (经 frmProductMain.sc_MainPlan 只开一个), 子料打开 SC_WWSonList.
    /// </summary>
    public partial class SC_PaiChan : Form
    {
        /// <summary>
        /// Row-filter expression for the grid's view; it applies only to rows already loaded.
        /// </summary>
        public string QueryTJ = ""; //查询条件
        /// <summary>
        /// Unfiltered result of the last bind2, given to the query window.
        /// </summary>
        private DataTable dt = new DataTable();

        public SC_PaiChan()
        {
            InitializeComponent();
        }

        private void SC_PaiChan_Load(object sender, EventArgs e)
        {
            bind2();
        }

        /// <summary>
        /// 绑定排产计划, 筛选条件作用于已取出的行
        /// </summary>
        public void bind2()
        {
            // Left joins keep a plan even when its item, department or warehouse has no match, and
            // the joined name is then NULL.
            string strSql = @"SELECT A.[编号],A.[排产计划单号],A.[主生产计划],A.[货品编码],B.[货品名称],B.[规格],A.[数量]
                      ,A.[开工日期],A.[完工日期],C.[部门名称] as 生产车间,A.[供应方式],D.[仓库名称] as 入库仓位
                      ,A.[销售订单],A.[销售订单备注],A.[审核状态],A.[创建人],A.[创建日期]
                  FROM [人事_工资_排产控制] A left join [生产_货品物料] B on A.货品编码=B.货品编码
                  left join [系统_部门机构] C on A.部门=C.编号
                  left join [系统_仓库资料] D on A.入库仓位=D.仓库编码
                  order by A.编号 desc ";
            dt = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
            DataView dv = dt.DefaultView;
            // The grid shows only rows matching QueryTJ, so returnBind2 and toolSon see only those
            // rows.
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            gv1.Columns["编号"].Visible = false;
        }

        /// <summary>
        /// 重新绑定并选中该排产计划单号的行; 空串只重新绑定
        /// </summary>
        public void returnBind2(string code)
        {
            bind2();
            if (code == "")
            {
                return;
            }
            // The first row with an equal plan number wins; if the filter hides that plan, no row
            // is found and the default selection stays.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["排产计划单号"].Value.ToString() == code)
                {
                    // Setting CurrentCell selects the row and scrolls it into view.
                    gv1.CurrentCell = gv1.Rows[i].Cells["排产计划单号"];
                    break;
                }
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            SC_PaiChanSingle frm = new SC_PaiChanSingle();
            // An empty id asks the single form for a new record; toolEdit passes the plan number
            // instead.
            frm.id = "";
            frm.Owner = this;
            frm.Show();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                MessageBox.Show("请选择记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SC_PaiChanSingle frm = new SC_PaiChanSingle();
            frm.id = gv1.CurrentRow.Cells["排产计划单号"].Value.ToString();
            frm.Owner = this;
            frm.Show();
        }

        private void toolPlan_Click(object sender, EventArgs e)
        {
            // A new window is created only while the shared slot is empty; otherwise whatever
            // window is in the slot is activated, even when it is the SC_PaiChanAllSingle2 opened
            // by toolSale.
            if (frmProductMain.sc_MainPlan == null)
            {
                SC_PaiChanAllSingle frm = new SC_PaiChanAllSingle();
                frm.Owner = this;
                frmProductMain.sc_MainPlan = frm;
                frm.Show();
            }
            frmProductMain.sc_MainPlan.Activate();
        }

        private void toolSale_Click(object sender, EventArgs e)
        {
            if (frmProductMain.sc_MainPlan == null)
            {
                SC_PaiChanAllSingle2 frm = new SC_PaiChanAllSingle2();
                frm.Owner = this;
                frmProductMain.sc_MainPlan = frm;
                frm.Show();
            }
            frmProductMain.sc_MainPlan.Activate();
        }

        /// <summary>
        /// 子料: 当前行的货品; 上一笔/下一笔按列表中的行顺序
        /// </summary>
        private void toolSon_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                MessageBox.Show("请选择记录!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ArrayList obj = new ArrayList();
            ArrayList objSX = new ArrayList();
            ArrayList objSL = new ArrayList();
            ArrayList objJHDH = new ArrayList();
            // Lists are filled in displayed row order, so after filtering, positions follow the
            // visible rows and not the table.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                obj.Add(gv1.Rows[i].Cells["货品编码"].Value.ToString());
                objSX.Add(i.ToString());
                objSL.Add(gv1.Rows[i].Cells["数量"].Value.ToString());
                objJHDH.Add(gv1.Rows[i].Cells["排产计划单号"].Value.ToString());
            }
            SC_WWSonList frm = new SC_WWSonList();
            frm.jhlx = "排产";
            frm.jhdh = gv1.CurrentRow.Cells["排产计划单号"].Value.ToString();
            frm.currentHp = gv1.CurrentRow.Cells["货品编码"].Value.ToString();
            // The row index matches the entries in objSX, so it locates the current row within the
            // passed lists.
            frm.currentHpSX = gv1.CurrentRow.Index.ToString();
            frm.currentHPSL = gv1.CurrentRow.Cells["数量"].Value.ToString();
            frm.ifSH = gv1.CurrentRow.Cells["审核状态"].Value.ToString();
            frm.obj = obj;
            frm.objSX = objSX;
            frm.objSL = objSL;
            frm.objJHDH = objJHDH;
            frm.Owner = this;
            frm.Show();
        }

        private void toolQuery_Click(object sender, EventArgs e)
        {
            Common.frmQuery frmQuerys = new Common.frmQuery(dt, QueryTJ, "SC_PaiChan", "bind2");
            frmQuerys.Owner = this;
            frmQuerys.Show();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            bind2();
        }
    }
}
