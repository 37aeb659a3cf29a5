using System.Windows.Forms;

namespace WindowsFormsApplication1.Buy
{
    public class Buy_Request : Form
    {
        public string QueryTJ = "";

        public void bind()
        {
        }
    }
}
