using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_PickSingle : Form
    {
        public string id = "";
        public string returnGuidId = "";
    }
}
