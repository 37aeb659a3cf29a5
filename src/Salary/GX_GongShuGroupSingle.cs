using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    public class GX_GongShuGroupSingle : Form
    {

        public void getReturnUserPC(string pcCode, double lLKC, double gs)
        {
        }
    }
}
