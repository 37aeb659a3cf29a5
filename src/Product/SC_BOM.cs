using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    public class SC_BOM : Form
    {
        public string QueryTJ = "";
    }
}
