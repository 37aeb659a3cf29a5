using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_PickBackWWSingle : Form
    {
        public string id = "";
        public string returnGuidId = "";

        public void getReturnSupplierCode(string supplierCode, string supplierName)
        {
        }
    }
}
