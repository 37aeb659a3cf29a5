using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class frmSelectXCL : Form
    {
        public string hpCode = "";
    }
}
