/*
 * Lets the user pick a unit price for the current line's item through SA_GetPric and writes the
 * choice back into that line's 单价 cell.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    /// <summary>
    /// 销售订单明细录入: 按当前行的存货编码打开 SA_GetPric 选择单价, 选中的单价回填到该行
    /// </summary>
    public partial class SA_OrderSingle : Form
    {
        public SA_OrderSingle()
        {
            InitializeComponent();
        }

        private void btnGetPric_Click(object sender, EventArgs e)
        {
            if (gv1.CurrentRow == null)
            {
                return;
            }
            SA_GetPric frm = new SA_GetPric();
            frm.id = Convert.ToString(gv1.CurrentRow.Cells["存货编码"].Value);
            frm.currentRowIndex = gv1.CurrentRow.Index.ToString();
            frm.Owner = this;
            // The row index travels as a string and comes back through getReturnPric. ShowDialog
            // blocks this form meanwhile, so the index still points at the same row.
            frm.ShowDialog(this);
        }

        /// <summary>
        /// SA_GetPric 确定时调用: 把选中的单价写入第 currentRowIndex 行
        /// </summary>
        public void getReturnPric(string currentRowIndex, string price)
        {
            gv1.Rows[Convert.ToInt32(currentRowIndex)].Cells["单价"].Value = price;
        }
    }
}
