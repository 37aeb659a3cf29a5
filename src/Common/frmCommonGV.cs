using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class frmCommonGV : Form
    {
        public string myFormName = "";
        public string sql = "";
    }
}
