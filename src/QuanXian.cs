/*
 * Mutable pair of strings, both set by the constructor and exposed through read-write properties.
 */
namespace WindowsFormsApplication1
{

    public class QuanXian
    {
        /// <summary>
        /// The constructor replaces these defaults, so fields hold whatever is passed, null
        /// included.
        /// </summary>
        private string mainQX = string.Empty;
        private string buttonQXName = string.Empty;

        public QuanXian(string sMainQX, string sButtonQXName)
        {
            mainQX = sMainQX;
            buttonQXName = sButtonQXName;
        }

        public string MainQX
        {
            get { return mainQX; }
            set { mainQX = value; }
        }
        public string ButtonQXName
        {
            get { return buttonQXName; }
            set { buttonQXName = value; }
        }
    }

}
