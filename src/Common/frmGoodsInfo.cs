/*
 * Lists goods from View_生产_货品信息 narrowed by whereStr in SQL and by QueryTJ on the loaded rows, and
 * puts the cursor on the row whose code equals id. OK or a double-click takes the current row's
 * code and returns it through getReturnUserCode on the owner, picked by its runtime type, then
 * closes. The owner must therefore be set by whoever opens this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApplication1.Product;
using WindowsFormsApplication1.Stock;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 选择货品: View_生产_货品信息 的列表, 选中一行后把货品编码交回打开它的单据
    /// </summary>
    public partial class frmGoodsInfo : Form
    {
        /// <summary>frmQuery 返回的筛选条件, 作用于已读出的行</summary>
        public string QueryTJ = "";
        /// <summary>打开时当前行的货品编码, 列表定位到该行</summary>
        public string id = "";
        /// <summary>附加的 SQL 条件, 以 " and ..." 开头, 视图别名为 A</summary>
        public string whereStr = "";
        /// <summary>原样交回给 getReturnUserCode 的行号</summary>
        public string currentRowIndex = "0";
        /// <summary>
        /// Kept so the filter button can hand the loaded rows to frmQuery.
        /// </summary>
        DataTable dt = new DataTable();

        public frmGoodsInfo()
        {
            InitializeComponent();
        }

        private void frmGoodsInfo_Load(object sender, EventArgs e)
        {
            bindGrid();
        }

        public void bindGrid()
        {
            // "where 1=1" lets whereStr be empty or start with " and".
            string sql = @"SELECT A.[货品编码],A.[货品名称],A.[规格],A.[单位],A.[货品类型名称] as 货品类型,A.[现存量]
                      FROM [View_生产_货品信息] A where 1=1 " + whereStr + " order by A.[货品编码] ";
            dt = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
            DataView dv = dt.DefaultView;
            // An empty QueryTJ shows all loaded rows.
            dv.RowFilter = QueryTJ;
            gv1.DataSource = dv;
            // Stops at the first match; if none matches, the grid keeps its default current cell.
            for (int i = 0; i < gv1.Rows.Count; i++)
            {
                if (gv1.Rows[i].Cells["货品编码"].Value.ToString() == id)
                {
                    gv1.CurrentCell = gv1.Rows[i].Cells["货品编码"];
                    break;
                }
            }
        }

        //筛选
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Modal, passing the loaded rows, current filter and this form's and bindGrid's names
            // as strings.
            frmQuery frmQuery = new frmQuery(dt, this.QueryTJ, "frmGoodsInfo", "bindGrid");
            frmQuery.Owner = this;
            frmQuery.ShowDialog(this);
        }

        //确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the list is empty or filtered to nothing.
            if (gv1.CurrentRow == null)
            {
                MessageBox.Show("请选择货品!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string hpCode = gv1.CurrentRow.Cells["货品编码"].Value.ToString();
            // SC_PaiChanSingle receives only the code, the other owners also get currentRowIndex;
            // an owner of any other type receives nothing, yet the form still closes.
            if (this.Owner is ST_PickSingle)
            {
                ((ST_PickSingle)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            else if (this.Owner is ST_PickWWSingle)
            {
                ((ST_PickWWSingle)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            else if (this.Owner is ST_PickBackWWSingle)
            {
                ((ST_PickBackWWSingle)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            else if (this.Owner is ST_ArrivalBackSingle)
            {
                ((ST_ArrivalBackSingle)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            else if (this.Owner is SC_PaiChanSingle)
            {
                ((SC_PaiChanSingle)this.Owner).getReturnUserCode(hpCode);
            }
            else if (this.Owner is SC_WWSonList)
            {
                ((SC_WWSonList)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            else if (this.Owner is SC_WWSonList2)
            {
                ((SC_WWSonList2)this.Owner).getReturnUserCode(currentRowIndex, hpCode);
            }
            this.Close();
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(null, null);
            }
        }
    }
}
