/*
 * Takes an operation code and a quantity and checks them in that order. It then opens
 * frmSelectGSPC modally with this form as owner, passing the trimmed code and the quantity as a
 * double. The three read-only boxes change only through getReturnUserPC.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    /// <summary>
    /// 个人工数: 输入工序编码和数量, 通过 frmSelectGSPC 选择可录工数的排产单
    /// </summary>
    public partial class GX_GongShuPersonSingle : Form
    {
        public GX_GongShuPersonSingle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按工序编码和数量打开排产选择
        /// </summary>
        protected void button4_Click(object sender, EventArgs e)
        {
            if (txtGXBM.Text.Trim() == "")
            {
                MessageBox.Show("请输入工序编码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only text that IsFloatNum accepts reaches the double conversion below, and an empty
            // code is reported before the quantity is looked at.
            if (!DbHelperSQL.IsFloatNum(txtSL.Text.Trim()))
            {
                MessageBox.Show("数量错误:请输入正确数量格式!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Common.frmSelectGSPC frm = new Common.frmSelectGSPC();
            frm.id = txtGXBM.Text.Trim();
            frm.Alldc = Convert.ToDouble(txtSL.Text.Trim());
            frm.ShowDialog(this);
        }

        /// <summary>
        /// frmSelectGSPC 交回所选排产: 排产单号, 领料可产, 已录工数
        /// </summary>
        public void getReturnUserPC(string pcCode, double lLKC, double gs)
        {
            txtPCDH.Text = pcCode;
            // Default formatting follows the current culture, so 1500.5 may show as 1500,5.
            txtLLKC.Text = lLKC.ToString();
            txtGS.Text = gs.ToString();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
