/*
 * Button subclass whose ShowFocusCues override stays false, so gaining focus never draws the focus
 * rectangle.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WindowsFormsApplication1
{
    public class MyButton : Button
    {
        public MyButton()
            : base()
        { }
        protected override bool ShowFocusCues
        {
            get { return false; }//不显示获得焦点的虚线框
        }
    }
}
