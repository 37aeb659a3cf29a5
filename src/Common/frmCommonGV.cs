/*
 * Runs sql once when the form loads, binds the first result table to a read-only grid and uses
 * myFormName as the caption; the button closes it.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    /// <summary>
    /// 通用列表: 以 myFormName 为标题显示 sql 的结果
    /// </summary>
    public partial class frmCommonGV : Form
    {
        public string myFormName = "";
        public string sql = "";

        public frmCommonGV()
        {
            InitializeComponent();
        }

        private void frmCommonGV_Load(object sender, EventArgs e)
        {
            this.Text = myFormName;
            // Set sql and myFormName before showing, since Load reads them only once.
            gv1.DataSource = DbHelperSQL.ExecuteDataSet(sql).Tables[0];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
