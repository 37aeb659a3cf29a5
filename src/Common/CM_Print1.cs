using System.Windows.Forms;

namespace WindowsFormsApplication1.Common
{
    public class CM_Print1 : Form
    {
        public string dataSourceName = "";
        public object myObj;
        public int myParametersNum = 0;
        public object myParameters;
    }
}
