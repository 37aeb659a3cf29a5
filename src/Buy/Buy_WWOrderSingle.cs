using System.Windows.Forms;

namespace WindowsFormsApplication1.Buy
{
    /// <summary>
    /// 只有筛选窗口(frmQuery)或供应商选择(frmSuppliersInfo)按类型调用的窗口: 这部分程序里没有打开它的地方,
    /// 只留被调用的成员, 没有列表.
    /// </summary>
    public class Buy_WWOrderSingle : Form
    {
        /// <summary>
        /// Takes the chosen supplier code and name and does nothing with either.
        /// </summary>
        public void getReturnSupplierCode(string supplierCode, string supplierName)
        {
        }
    }
}
