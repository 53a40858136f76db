/*
 * Stateless static helpers for comparing face rectangles and checking their position in a frame,
 * plus finding the newest image in a folder and formatting colours as hex. Each method stands
 * alone and none keeps state.
 */
using FacialSDK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace SmartEye
{
    public class Util
    {
        /// <summary>
        /// Counts two boxes as the same when their overlap area is at least a third of their summed
        /// areas (integer division). Example: two 100×100 boxes overlapping 60×100 give 6000 &lt;
        /// 20000/3 = 6666, so false; a 70×100 overlap gives 7000, so true.
        /// </summary>
        public static bool IsSame(Rectangle rect1, Rectangle rect2)
        {
            Rectangle intersection = Rectangle.Intersect(rect1, rect2);
            if (intersection.IsEmpty)
                return false;


            int areaOfIntersection = intersection.Width * intersection.Height;
            int areaOfRect1 = rect1.Width * rect1.Height;
            int areaOfRect2 = rect2.Width * rect2.Height;

            if (areaOfIntersection < (areaOfRect1 + areaOfRect2) / 3)
                return false;
                     
            return true;
        }
        public static int CalculateDistanceBetweenCenters(Rectangle rect1, Rectangle rect2)
        {
            // Tính tọa độ tâm của hình chữ nhật 1
            PointF center1 = new PointF(rect1.Left + rect1.Width / 2f, rect1.Top + rect1.Height / 2f);

            // Tính tọa độ tâm của hình chữ nhật 2
            PointF center2 = new PointF(rect2.Left + rect2.Width / 2f, rect2.Top + rect2.Height / 2f);

            // Tính khoảng cách giữa hai điểm tâm
            double distance = Math.Sqrt(Math.Pow(center2.X - center1.X, 2) + Math.Pow(center2.Y - center1.Y, 2));

            // Euclidean distance between the centres, truncated toward zero; e.g. centres (0,0)
            // and (3,4) give 5.
            return (int)distance;
        }
        public static bool IsRectangleOverlapFrame(Rectangle innerRect, Rectangle outerRect)
        {
            int margin = 10;
            bool isCloseToLeft = innerRect.Left - margin <= outerRect.Left;
            bool isCloseToRight = innerRect.Right + margin >= outerRect.Right;
            bool isCloseToTop = innerRect.Top - margin <= outerRect.Top;
            bool isCloseToBottom = innerRect.Bottom + margin >= outerRect.Bottom;

            // True when any edge of the inner box lies within 10 px of the matching outer edge or
            // beyond it; e.g. Left 5 inside a frame at Left 0 counts.
            return isCloseToLeft || isCloseToRight || isCloseToTop || isCloseToBottom;
        }
        public static string GetNewestImagePath(string imageDir)
        {
            // Allow‑list only these extensions
            var allowedExt = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            {
                ".jpg", ".png", ".webp", ".bmp"
            };

            // Matches extensions case-insensitively and sorts newest first by last write time;
            // throws if the folder is missing.
            var files = Directory.EnumerateFiles(imageDir)
                .Where(f => allowedExt.Contains(Path.GetExtension(f)))
                .OrderByDescending(f => File.GetLastWriteTime(f))
                .ToList();

            if (files.Count > 0)
            {
                return files[0];
            }
            // "" means no allowed image was found.
            return "";

        }

        public static string ColorToHex(Color color)
        {
            // Ignores alpha; e.g. R=255, G=128, B=0 gives "#FF8000".
            return $"#{color.R:X2}{color.G:X2}{color.B:X2}";
        }
    }

}
