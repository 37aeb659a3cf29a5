using System.Windows.Forms;

namespace WindowsFormsApplication1.Sale
{
    public class SA_OrderSingle : Form
    {

    }
}
