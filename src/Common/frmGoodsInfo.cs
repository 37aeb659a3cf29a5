using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class frmGoodsInfo : Form
    {
        public string QueryTJ = "";
        public string id = "";
        public string whereStr = "";
        public string currentRowIndex = "0";

        public void bindGrid()
        {
        }
    }
}
