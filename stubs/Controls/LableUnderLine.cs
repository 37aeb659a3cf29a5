// Stand-in for the outside LableUnderLine control (a text box drawn as an underlined label),
// which can't be had here: a UserControl around a borderless TextBox with a line under it, with
// the members the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace LableUnderLine
{
    public class LableUnderLine : UserControl
    {
        private readonly TextBox txt = new TextBox();

        public LableUnderLine()
        {
            txt.BorderStyle = BorderStyle.None;
            txt.Dock = DockStyle.Top;
            txt.TextChanged += delegate { OnTextChanged(System.EventArgs.Empty); };
            Controls.Add(txt);
        }

        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = value; }
        }

        public bool ReadOnly
        {
            get { return txt.ReadOnly; }
            set { txt.ReadOnly = value; }
        }

        public bool Multiline
        {
            get { return txt.Multiline; }
            set { txt.Multiline = value; txt.Dock = value ? DockStyle.Fill : DockStyle.Top; }
        }

        public ScrollBars ScrollBars
        {
            get { return txt.ScrollBars; }
            set { txt.ScrollBars = value; }
        }

        public Color TxtBackColor
        {
            get { return txt.BackColor; }
            set { txt.BackColor = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(Pens.Black, 0, Height - 1, Width, Height - 1);
        }
    }
}
