using System.Windows.Forms;

namespace WindowsFormsApplication1.Salary
{
    public class GX_GongShuPersonSingle : Form
    {

        public void getReturnUserPC(string pcCode, double lLKC, double gs)
        {
        }
    }
}
