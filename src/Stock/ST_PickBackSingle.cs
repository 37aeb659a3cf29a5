using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_PickBackSingle : Form
    {
        public string id = "";
        public string returnGuidId = "";

        public void getReturnCGDCode(System.Collections.ArrayList codes, System.Collections.ArrayList nums, System.Collections.ArrayList hpCodes)
        {
        }
    }
}
