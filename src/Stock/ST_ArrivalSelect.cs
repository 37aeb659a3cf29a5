using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_ArrivalSelect : Form
    {
        public string gyCode = "";
        public string selectCodes = "";
    }
}
