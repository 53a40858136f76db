using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;

namespace SmartEye
{
    /// <summary>
    /// Four-point region. The parameterless constructor leaves the list empty.
    /// </summary>
    public class Quad
    {
        public List<Point> points = new List<Point>();
        public Quad() { }
        public Quad(int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3)
        {
            points.Add(new Point(x0, y0));
            points.Add(new Point(x1, y1));
            points.Add(new Point(x2, y2));
            points.Add(new Point(x3, y3));
        }

        /// <summary>
        /// Min and Max throw on an empty list. Example: x from 10 to 50 gives width 40.
        /// </summary>
        public Rectangle GetBounding()
        {
            int minX = points.Min(p => p.X);  // Tìm giá trị nhỏ nhất của x
            int minY = points.Min(p => p.Y);  // Tìm giá trị nhỏ nhất của y
            int maxX = points.Max(p => p.X);  // Tìm giá trị lớn nhất của x
            int maxY = points.Max(p => p.Y);  // Tìm giá trị lớn nhất của y

            return new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }
    }
}
