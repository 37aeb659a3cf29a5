using System.Windows.Forms;

namespace WindowsFormsApplication1.Stock
{
    public class ST_PickWWSingle : Form
    {
        public string id = "";
        public string returnGuidId = "";

        public void getReturnSupplierCode(string supplierCode, string supplierName)
        {
        }
    }
}
