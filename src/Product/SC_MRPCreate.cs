using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    public class SC_MRPCreate : Form
    {
        public string QueryTJ = "";

        public void bind()
        {
        }

        public void bind2()
        {
        }
    }
}
