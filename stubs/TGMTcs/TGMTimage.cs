// Stand-in for the maker's TGMTcs library (not served by any registry): pictures and geometry.
// TGMTimage (resize, clone, crop, load, base64), TGMTdraw, TGMTtransform, TGMTshape, on System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace TGMTcs
{
    public static class TGMTimage
    {
        public static Bitmap ResizeBitmap(Bitmap bmp, int width, int height)
        {
            return new Bitmap(bmp, width, height);
        }

        public static Bitmap ResizeBitmapByWidth(Bitmap bmp, int width)
        {
            int height = (int)Math.Round((double)bmp.Height * width / bmp.Width);
            return new Bitmap(bmp, width, height);
        }

        public static Bitmap ResizeBitmapByHeight(Bitmap bmp, int height)
        {
            int width = (int)Math.Round((double)bmp.Width * height / bmp.Height);
            return new Bitmap(bmp, width, height);
        }

        // a copy of the whole picture in the same pixel format
        public static Bitmap FastClone(Bitmap bmp)
        {
            return bmp.Clone(new Rectangle(0, 0, bmp.Width, bmp.Height), bmp.PixelFormat);
        }

        // the part of rect inside the picture; null when nothing is left
        public static Bitmap CropBitmap(Bitmap bmp, Rectangle rect)
        {
            Rectangle r = Rectangle.Intersect(rect, new Rectangle(0, 0, bmp.Width, bmp.Height));
            if (r.Width <= 0 || r.Height <= 0)
                return null;
            return bmp.Clone(r, bmp.PixelFormat);
        }

        // the polygon's bounding box (left/top = smallest x/y of the points), black outside the polygon
        public static Bitmap CropToPolygon(Bitmap bmp, List<Point> points)
        {
            int minX = points.Min(p => p.X);
            int minY = points.Min(p => p.Y);
            int width = points.Max(p => p.X) - minX;
            int height = points.Max(p => p.Y) - minY;

            Bitmap result = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            using (GraphicsPath path = new GraphicsPath())
            {
                g.Clear(Color.Black);
                path.AddPolygon(points.Select(p => new Point(p.X - minX, p.Y - minY)).ToArray());
                g.SetClip(path);
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(bmp, new Rectangle(-minX, -minY, bmp.Width, bmp.Height),
                    new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        // a copy in memory, so the file is not kept open
        public static Bitmap LoadBitmapWithoutLock(string path)
        {
            using (Bitmap bmp = new Bitmap(path))
            {
                return new Bitmap(bmp);
            }
        }

        public static string ImageToBase64(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Jpeg);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    public static class TGMTdraw
    {
        public static void DrawRectangle(Bitmap bmp, Rectangle rect, Color color, bool fill, int thickness)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (fill)
                {
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        g.FillRectangle(brush, rect);
                    }
                }
                else
                {
                    using (Pen pen = new Pen(color, thickness))
                    {
                        g.DrawRectangle(pen, rect);
                    }
                }
            }
        }
    }

    public static class TGMTtransform
    {
        // rect grown by ratio about its centre, clamped to (0, 0, bound)
        public static Rectangle Expand(Size bound, Rectangle rect, float ratio)
        {
            int width = (int)Math.Round(rect.Width * ratio);
            int height = (int)Math.Round(rect.Height * ratio);
            int x = rect.X + rect.Width / 2 - width / 2;
            int y = rect.Y + rect.Height / 2 - height / 2;
            return Rectangle.Intersect(new Rectangle(x, y, width, height), new Rectangle(Point.Empty, bound));
        }
    }

    public static class TGMTshape
    {
        // true when inner comes within padding of an edge of outer (or crosses it)
        public static bool IsOverlap(Rectangle inner, Rectangle outer, int padding)
        {
            return inner.Left <= outer.Left + padding
                || inner.Top <= outer.Top + padding
                || inner.Right >= outer.Right - padding
                || inner.Bottom >= outer.Bottom - padding;
        }

        public static bool IsInsideRect(Point point, Rectangle rect)
        {
            return rect.Contains(point);
        }
    }
}
