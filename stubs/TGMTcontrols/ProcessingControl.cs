// Stand-in for the maker's TGMTcontrols library (not served by any registry): ProcessingControl,
// a spinner of NCircle dots of Radius on a ring, the current one in IndexColor and the others
// in Others. Next() moves it on one dot; while Enabled and Visible it also moves on by itself
// every Interval milliseconds.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class ProcessingControl : Control
    {
        private readonly Timer _timer = new Timer();
        private Color _indexColor = Color.DeepSkyBlue;
        private Color _others = Color.LightGray;
        private int _nCircle = 8;
        private int _radius = 4;
        private int _index;

        public ProcessingControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Interval = 50;
            _timer.Tick += (sender, e) => Next();
        }

        public Color IndexColor
        {
            get { return _indexColor; }
            set { _indexColor = value; Invalidate(); }
        }

        public Color Others
        {
            get { return _others; }
            set { _others = value; Invalidate(); }
        }

        public int NCircle
        {
            get { return _nCircle; }
            set
            {
                _nCircle = Math.Max(1, value);
                _index %= _nCircle;
                Invalidate();
            }
        }

        public int Radius
        {
            get { return _radius; }
            set { _radius = value; Invalidate(); }
        }

        public int Interval
        {
            get { return _timer.Interval; }
            set { _timer.Interval = Math.Max(1, value); }
        }

        public void Next()
        {
            _index = (_index + 1) % _nCircle;
            Invalidate();
        }

        private void UpdateTimer()
        {
            _timer.Enabled = Enabled && Visible && IsHandleCreated;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateTimer();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateTimer();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateTimer();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            _timer.Enabled = false;
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            float centreX = Width / 2f;
            float centreY = Height / 2f;
            float ring = Math.Min(Width, Height) / 2f - _radius - 1;
            for (int i = 0; i < _nCircle; i++)
            {
                double angle = 2 * Math.PI * i / _nCircle - Math.PI / 2;
                float x = centreX + (float)(ring * Math.Cos(angle));
                float y = centreY + (float)(ring * Math.Sin(angle));
                using (SolidBrush brush = new SolidBrush(i == _index ? _indexColor : _others))
                {
                    e.Graphics.FillEllipse(brush, x - _radius, y - _radius, _radius * 2, _radius * 2);
                }
            }
        }
    }
}
