using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class frmSelectHP : Form
    {

    }
}
