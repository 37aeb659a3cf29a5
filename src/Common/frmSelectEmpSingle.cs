using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class frmSelectEmpSingle : Form
    {
        public string showType = "";
    }
}
