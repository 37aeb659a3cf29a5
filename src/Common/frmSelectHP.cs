/*
 * Lists all items with their unit names and returns the selected 货品编码 to the owner, choosing the
 * receiver by its runtime type. Double-clicking a data row and pressing 确定 share one handler. 关闭
 * closes the form without returning anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApplication1.Product;
using WindowsFormsApplication1.Sale;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 选择货品: 生产_货品物料; 选中后调用所有者(SA_PriceSingle / SC_PaiChanSingle)的 getReturn1(货品编码)
    /// </summary>
    public partial class frmSelectHP : Form
    {
        public frmSelectHP()
        {
            InitializeComponent();
        }

        private void frmSelectHP_Load(object sender, EventArgs e)
        {
            // The left join keeps items whose unit code has no row in 系统_基础类别; their 单位 cell is
            // empty.
            string sql = @" select a.[货品编码],a.[货品名称],a.[规格],b.[名称] as 单位
                      from [生产_货品物料] a left join [系统_基础类别] b on a.[单位]=b.[编号]
                     order by a.[货品编码] ";
            gv1.DataSource = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                return;
            }
            string code = gv1.CurrentRow.Cells["货品编码"].Value.ToString();
            // An owner that is neither SA_PriceSingle nor SC_PaiChanSingle fails both tests, and
            // so does a null owner. In that case the code is not passed back and the form simply
            // closes.
            if (this.Owner is SA_PriceSingle)
            {
                ((SA_PriceSingle)this.Owner).getReturn1(code);
            }
            else if (this.Owner is SC_PaiChanSingle)
            {
                ((SC_PaiChanSingle)this.Owner).getReturn1(code);
            }
            this.Close();
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                button2_Click(null, null);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
