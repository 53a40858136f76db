// Stand-in for the maker's TGMTcontrols library (not served by any registry): RoundedTextBox,
// a TextBox inside a rounded box (BackgroundColor, BorderColor, Radius) with an optional
// DefaultButton on its right (ShowButton, Button) whose click raises OnButtonClick. Text,
// TextChanged and KeyUp are the inner TextBox's; NumberOnly lets only digits be typed.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class RoundedTextBox : UserControl
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly DefaultButton _button = new DefaultButton();
        private Color _backgroundColor = Color.White;
        private Color _borderColor = Color.Gray;
        private int _radius = 4;
        private bool _numberOnly;
        private bool _showButton;

        public event EventHandler OnButtonClick;

        public RoundedTextBox()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Padding = new Padding(5);
            Size = new Size(200, 30);

            _textBox.BorderStyle = BorderStyle.None;
            _textBox.BackColor = _backgroundColor;
            _textBox.TextChanged += (sender, e) => OnTextChanged(EventArgs.Empty);
            _textBox.KeyUp += (sender, e) => OnKeyUp(e);
            _textBox.KeyPress += TextBox_KeyPress;

            _button.Radius = 0;
            _button.Size = new Size(30, 30);
            _button.Visible = false;
            _button.Click += (sender, e) => OnButtonClick?.Invoke(this, EventArgs.Empty);

            Controls.Add(_textBox);
            Controls.Add(_button);
        }

        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public DefaultButton Button
        {
            get { return _button; }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                _textBox.BackColor = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public int Radius
        {
            get { return _radius; }
            set { _radius = value; Invalidate(); }
        }

        public bool Multiline
        {
            get { return _textBox.Multiline; }
            set { _textBox.Multiline = value; PerformLayout(); }
        }

        public bool NumberOnly
        {
            get { return _numberOnly; }
            set { _numberOnly = value; }
        }

        public bool ShowButton
        {
            get { return _showButton; }
            set
            {
                _showButton = value;
                _button.Visible = value;
                PerformLayout();
            }
        }

        public HorizontalAlignment TextAlign
        {
            get { return _textBox.TextAlign; }
            set { _textBox.TextAlign = value; }
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_numberOnly && !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _textBox.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int buttonWidth = 0;
            if (_showButton)
            {
                buttonWidth = _button.Width;
                _button.SetBounds(Width - buttonWidth, 0, buttonWidth, Height);
            }
            Rectangle inner = new Rectangle(Padding.Left, Padding.Top,
                Math.Max(0, Width - Padding.Horizontal - buttonWidth), Math.Max(0, Height - Padding.Vertical));
            if (_textBox.Multiline)
            {
                _textBox.Bounds = inner;
            }
            else
            {
                _textBox.SetBounds(inner.X, inner.Y + (inner.Height - _textBox.Height) / 2, inner.Width, _textBox.Height);
            }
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
            using (Pen pen = new Pen(_borderColor))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
