// Stand-in for the maker's TGMTcontrols library (not served by any registry): SwitchButton,
// a CheckBox drawn as an on/off switch (a pill in BorderColor with a knob that sits right when
// Checked); a click toggles Checked. TextEnabled is held only: the stand-in draws no text.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class SwitchButton : CheckBox
    {
        private Color _borderColor = Color.LightGray;
        private bool _textEnabled;

        public SwitchButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public bool TextEnabled
        {
            get { return _textEnabled; }
            set { _textEnabled = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            OnPaintBackground(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle track = new Rectangle(0, 0, Width - 1, Height - 1);
            if (track.Width <= 0 || track.Height <= 0)
            {
                return;
            }

            Color fill = Checked ? Color.DodgerBlue : Color.WhiteSmoke;
            if (!Enabled)
            {
                fill = Color.FromArgb(128, fill);
            }
            using (GraphicsPath path = RoundedShape.Create(track, track.Height / 2))
            using (SolidBrush brush = new SolidBrush(fill))
            using (Pen pen = new Pen(_borderColor))
            {
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }

            int knob = track.Height - 4;
            int knobLeft = Checked ? track.Right - 2 - knob : 2;
            Rectangle knobRect = new Rectangle(knobLeft, 2, knob, knob);
            using (SolidBrush brush = new SolidBrush(Color.White))
            using (Pen pen = new Pen(_borderColor))
            {
                g.FillEllipse(brush, knobRect);
                g.DrawEllipse(pen, knobRect);
            }
        }
    }
}
