using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    public class SA_Price : Form
    {
        public string QueryTJ = "";

        public void bind()
        {
        }
    }
}
