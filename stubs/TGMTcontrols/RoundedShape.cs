// Stand-in for the maker's TGMTcontrols library (not served by any registry): the rounded
// rectangle that the controls here paint their faces and borders with (internal helper).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TGMTcontrols
{
    internal static class RoundedShape
    {
        // A rectangle with corners of the given radius (square corners when radius <= 0).
        internal static GraphicsPath Create(Rectangle bounds, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int diameter = Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height));
            if (diameter <= 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            Rectangle arc = new Rectangle(bounds.Location, new Size(diameter, diameter));
            path.AddArc(arc, 180, 90);
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
