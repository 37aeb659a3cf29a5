// Stand-in for the outside ShadowPanel control (a panel with a border and a shadow), which can't be
// had here: a Panel that draws its border in BorderColor and fills with PanelColor when one is set.
using System.Drawing;
using System.Windows.Forms;

namespace ShadowPanel
{
    public class ShadowPanel : Panel
    {
        private Color borderColor = Color.Gray;
        private Color panelColor = Color.Empty;

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color PanelColor
        {
            get { return panelColor; }
            set { panelColor = value; if (!value.IsEmpty) BackColor = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
