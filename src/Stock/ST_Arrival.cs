using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_Arrival : Form
    {
        public string QueryTJ = "";

        public void bind()
        {
        }

        public void returnBind2(string code)
        {
        }
    }
}
