using System.Windows.Forms;

namespace WindowsFormsApplication1.Product
{
    public class SC_PaiChan : Form
    {
        public string QueryTJ = "";

        public void bind2()
        {
        }

        public void returnBind2(string code)
        {
        }
    }
}
