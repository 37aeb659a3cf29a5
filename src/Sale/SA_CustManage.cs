using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    public class SA_CustManage : Form
    {
        public string QueryTJ = "";

        public void bindFrom()
        {
        }

        public void returnBind(string code)
        {
        }
    }
}
