/*
 * Lists every master production plan, highest 编号 first, and passes the chosen 主生产计划单号 to the
 * owning form. The receiver is chosen by the owner's Name from three SC_PaiChan forms, and each of
 * them has getReturnMyPlan. Double-clicking a data row reuses the 确定 handler. 关闭 closes the form
 * without returning anything.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 选择主生产计划: 列出 生产_主生产计划, 确定时把单号交给 Owner 的 getReturnMyPlan
    /// </summary>
    public partial class frmSelectMainPlan : Form
    {
        public frmSelectMainPlan()
        {
            InitializeComponent();
        }

        private void frmSelectMainPlan_Load(object sender, EventArgs e)
        {
            string strSql = "SELECT [主生产计划单号],[是否虚拟],[单据日期],[备注],[审核状态] FROM [生产_主生产计划] order by 编号 desc ";
            gv1.DataSource = DbHelperSQL.ExecuteDataSet(strSql).Tables[0];
        }

        /// <summary>
        /// 确定: Owner 的 Name 决定回传给谁
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open.
            if (gv1.CurrentRow == null)
            {
                return;
            }
            string myPlan = gv1.CurrentRow.Cells["主生产计划单号"].Value.ToString();
            // Matching is by Name string, not by type. A form with a matching Name must also be of
            // the cast type, or the cast throws. An owner with any other Name gets nothing back,
            // and the dialog still closes.
            switch (this.Owner.Name)
            {
                case "SC_PaiChanSingle":
                    ((Product.SC_PaiChanSingle)this.Owner).getReturnMyPlan(myPlan);
                    break;
                case "SC_PaiChanAllSingle":
                    ((Product.SC_PaiChanAllSingle)this.Owner).getReturnMyPlan(myPlan);
                    break;
                case "SC_PaiChanAllSingle2":
                    ((Product.SC_PaiChanAllSingle2)this.Owner).getReturnMyPlan(myPlan);
                    break;
            }
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                button1_Click(null, null);
            }
        }
    }
}
