using System.Windows.Forms;

namespace WindowsFormsApplication1.Report
{
    /// <summary>
    /// 只有筛选窗口(frmQuery)或供应商选择(frmSuppliersInfo)按类型调用的窗口: 这部分程序里没有打开它的地方,
    /// 只留被调用的成员, 没有列表.
    /// </summary>
    public class RP_SC_HPYC2 : Form
    {
        /// <summary>
        /// 筛选条件, frmQuery 设置后调用重新绑定
        /// </summary>
        public string QueryTJ = "";

        public void bind2()
        {
        }
    }
}
