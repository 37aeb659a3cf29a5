using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    public class SA_BackSelect : Form
    {
        public string gyCode = "";
    }
}
