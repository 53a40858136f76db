// Stand-in for the maker's TGMTcontrols library (not served by any registry): NumericUpDown,
// a standard up-down box inside a rounded box (BackgroundColor, Radius) that holds a double
// Value kept between MinValue and MaxValue and moved by Step.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class NumericUpDown : UserControl
    {
        private readonly System.Windows.Forms.NumericUpDown _upDown = new System.Windows.Forms.NumericUpDown();
        private Color _backgroundColor = Color.White;
        private int _radius = 4;

        public NumericUpDown()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Padding = new Padding(5);
            Size = new Size(112, 30);

            _upDown.BorderStyle = BorderStyle.None;
            _upDown.BackColor = _backgroundColor;
            _upDown.DecimalPlaces = 2;
            _upDown.Minimum = 0;
            _upDown.Maximum = 1;
            _upDown.Increment = 0.1m;
            Controls.Add(_upDown);
        }

        public double Value
        {
            get { return (double)_upDown.Value; }
            set
            {
                if (!(value >= MinValue))
                {
                    value = MinValue;
                }
                if (value > MaxValue)
                {
                    value = MaxValue;
                }
                _upDown.Value = (decimal)value;
            }
        }

        public double MinValue
        {
            get { return (double)_upDown.Minimum; }
            set { _upDown.Minimum = (decimal)value; }
        }

        public double MaxValue
        {
            get { return (double)_upDown.Maximum; }
            set { _upDown.Maximum = (decimal)value; }
        }

        public double Step
        {
            get { return (double)_upDown.Increment; }
            set { _upDown.Increment = (decimal)value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return _upDown.TextAlign; }
            set { _upDown.TextAlign = value; }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                _upDown.BackColor = value;
                Invalidate();
            }
        }

        public int Radius
        {
            get { return _radius; }
            set { _radius = value; Invalidate(); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = Math.Max(0, Width - Padding.Horizontal);
            int top = Padding.Top + (Height - Padding.Vertical - _upDown.Height) / 2;
            _upDown.SetBounds(Padding.Left, top, width, _upDown.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle box = new Rectangle(0, 0, Width - 1, Height - 1);
            if (box.Width <= 0 || box.Height <= 0)
            {
                return;
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = RoundedShape.Create(box, _radius))
            using (SolidBrush brush = new SolidBrush(_backgroundColor))
            using (Pen pen = new Pen(Color.Gray))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
