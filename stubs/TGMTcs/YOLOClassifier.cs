// Stand-in for the maker's ONNX occlusion classifier in TGMTcs (namespace TGMT; not served by any
// registry, model not available). No model is loaded: Predict computes from the picture.
// classId 1 (covered) when the lower half of the face is one flat colour that differs clearly
// from the mean colour of the upper half, else 0.
using System;
using System.Drawing;

namespace TGMT
{
    public class YOLOobject
    {
        public int classId;
    }

    public class YOLOClassifier
    {
        private const int SIDE = 32;                // the face is looked at as SIDE x SIDE pixels
        private const double MAX_FLAT_SPREAD = 18;  // RMS distance to the mean colour, 0..441
        private const double MIN_DIFFERENCE = 60;   // distance between the two halves' mean colours

        // weights and names are not read; the stand-in needs no model
        public YOLOClassifier(string weights, string names, int width, int height)
        {
        }

        public YOLOobject Predict(Bitmap bmp)
        {
            using (Bitmap small = new Bitmap(bmp, SIDE, SIDE))
            {
                double[] upper = MeanColor(small, 0, SIDE / 2);
                double[] lower = MeanColor(small, SIDE / 2, SIDE);
                bool flat = Spread(small, SIDE / 2, SIDE, lower) < MAX_FLAT_SPREAD;
                bool differs = Distance(upper, lower) > MIN_DIFFERENCE;
                return new YOLOobject { classId = flat && differs ? 1 : 0 };
            }
        }

        private static double[] MeanColor(Bitmap bmp, int fromRow, int toRow)
        {
            double[] sum = new double[3];
            for (int y = fromRow; y < toRow; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    sum[0] += c.R;
                    sum[1] += c.G;
                    sum[2] += c.B;
                }
            }
            int count = (toRow - fromRow) * bmp.Width;
            return new double[] { sum[0] / count, sum[1] / count, sum[2] / count };
        }

        private static double Spread(Bitmap bmp, int fromRow, int toRow, double[] mean)
        {
            double sum = 0;
            for (int y = fromRow; y < toRow; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    double[] p = { c.R, c.G, c.B };
                    double d = Distance(p, mean);
                    sum += d * d;
                }
            }
            return Math.Sqrt(sum / ((toRow - fromRow) * bmp.Width));
        }

        private static double Distance(double[] a, double[] b)
        {
            double dr = a[0] - b[0];
            double dg = a[1] - b[1];
            double db = a[2] - b[2];
            return Math.Sqrt(dr * dr + dg * dg + db * db);
        }
    }
}
