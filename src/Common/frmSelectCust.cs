/*
 * Lists every customer from 销售_客户档案 by customer code and hands the chosen code and name back to
 * the owning SA_BackSingle form, then closes. Pressing 确定 and double-clicking a data row go
 * through the same handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApplication1.Sale;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 选择客户: 销售_客户档案; 选中后调用所有者的 getReturn1(客户编码, 名称)
    /// </summary>
    public partial class frmSelectCust : Form
    {
        public frmSelectCust()
        {
            InitializeComponent();
        }

        private void frmSelectCust_Load(object sender, EventArgs e)
        {
            string sql = @" select [客户编码],[名称],[简称],[联系人],[电话] from [销售_客户档案] order by [客户编码] ";
            gv1.DataSource = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // An empty list has no current row, so nothing is returned and the form stays open.
            if (gv1.CurrentRow == null)
            {
                return;
            }
            // The caller must show this form with an SA_BackSingle as Owner; any other owner type
            // makes this cast throw.
            SA_BackSingle frm = (SA_BackSingle)this.Owner;
            frm.getReturn1(gv1.CurrentRow.Cells["客户编码"].Value.ToString(), gv1.CurrentRow.Cells["名称"].Value.ToString());
            this.Close();
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has RowIndex -1 and is ignored.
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
