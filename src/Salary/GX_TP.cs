using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    public class GX_TP : Form
    {
        public string QueryTJ = "";

        public void bind()
        {
        }

        public void returnBind(string code)
        {
        }
    }
}
