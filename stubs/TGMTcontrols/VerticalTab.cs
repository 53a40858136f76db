// Stand-in for the maker's TGMTcontrols library (not served by any registry): VerticalTab,
// a TabControl with its tabs on the left, drawn by itself: each tab's icon (Icons[i], null
// entries allowed; ImageSize, at ImageLocation within the tab or centred on its left) and text.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TGMTcontrols
{
    public class VerticalTab : TabControl
    {
        private readonly List<TabImage> _icons = new List<TabImage>();
        private Point _imageLocation = Point.Empty;
        private Size _imageSize = new Size(22, 22);

        public VerticalTab()
        {
            Alignment = TabAlignment.Left;
            Multiline = true;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(42, 200);
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public List<TabImage> Icons
        {
            get { return _icons; }
        }

        public Point ImageLocation
        {
            get { return _imageLocation; }
            set { _imageLocation = value; Invalidate(); }
        }

        public Size ImageSize
        {
            get { return _imageSize; }
            set { _imageSize = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle tab = e.Bounds;
            bool selected = e.Index == SelectedIndex;
            using (SolidBrush brush = new SolidBrush(selected ? SystemColors.Window : SystemColors.Control))
            {
                g.FillRectangle(brush, tab);
            }

            int textLeft = tab.Left + 8;
            TabImage icon = e.Index >= 0 && e.Index < _icons.Count ? _icons[e.Index] : null;
            if (icon != null && icon.Image != null && _imageSize.Width > 0 && _imageSize.Height > 0)
            {
                Point at = _imageLocation != Point.Empty
                    ? new Point(tab.Left + _imageLocation.X, tab.Top + _imageLocation.Y)
                    : new Point(tab.Left + 8, tab.Top + (tab.Height - _imageSize.Height) / 2);
                g.DrawImage(icon.Image, new Rectangle(at, _imageSize));
                textLeft = at.X + _imageSize.Width + 8;
            }

            if (e.Index >= 0 && e.Index < TabPages.Count)
            {
                Rectangle textRect = new Rectangle(textLeft, tab.Top, tab.Right - textLeft, tab.Height);
                TextRenderer.DrawText(g, TabPages[e.Index].Text, Font, textRect, ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }
    }
}
