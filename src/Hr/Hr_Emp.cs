using System.Windows.Forms;

namespace WindowsFormsApplication1.Hr
{
    public class Hr_Emp : Form
    {
        public string QueryTJ = "";

        public void bindEmp()
        {
        }

        public void returnBind(string code)
        {
        }
    }
}
