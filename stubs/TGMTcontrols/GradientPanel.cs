// Stand-in for the maker's TGMTcontrols library (not served by any registry): GradientPanel,
// a Panel whose background is a gradient from Color1 to Color2 in GradientDirection, with a
// BorderThickness-wide border in BorderColor.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class GradientPanel : Panel
    {
        private Color _color1 = Color.White;
        private Color _color2 = Color.LightGray;
        private LinearGradientMode _gradientDirection = LinearGradientMode.Vertical;
        private Color _borderColor = Color.DarkGray;
        private int _borderThickness;

        public GradientPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
        }

        public Color Color1
        {
            get { return _color1; }
            set { _color1 = value; Invalidate(); }
        }

        public Color Color2
        {
            get { return _color2; }
            set { _color2 = value; Invalidate(); }
        }

        public LinearGradientMode GradientDirection
        {
            get { return _gradientDirection; }
            set { _gradientDirection = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public int BorderThickness
        {
            get { return _borderThickness; }
            set { _borderThickness = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle area = ClientRectangle;
            if (area.Width <= 0 || area.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(area, _color1, _color2, _gradientDirection))
            {
                e.Graphics.FillRectangle(brush, area);
            }
            if (_borderThickness > 0)
            {
                float offset = _borderThickness / 2f;
                using (Pen pen = new Pen(_borderColor, _borderThickness))
                {
                    e.Graphics.DrawRectangle(pen, offset, offset, area.Width - _borderThickness, area.Height - _borderThickness);
                }
            }
        }
    }
}
