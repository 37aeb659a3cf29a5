/*
 * Form whose one member, getReturnUserCode, takes a row index, supplier code, supplier name and
 * two more strings, and ignores them.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1.FLGL
{
    /// <summary>
    /// 只有筛选窗口(frmQuery)或供应商选择(frmSuppliersInfo)按类型调用的窗口: 这部分程序里没有打开它的地方,
    /// 只留被调用的成员, 没有列表.
    /// </summary>
    public class FLGL_RequestToOrder : Form
    {
        public void getReturnUserCode(string currentRowIndex, string supCode, string supName, string dj, string bsl)
        {
        }
    }
}
