// Stand-in for the maker's FacialSDK (not served by any registry): YoloFace, FaceDetection and Box.
// No face model can be had here, so Detect finds, on a coarse grid, the connected regions whose
// colour differs clearly from the picture's most common colour and returns their bounding boxes.
// Pure black (the fill that a region crop leaves outside its polygon) never counts as a face.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace FacialSDK
{
    public class Box
    {
        public Rectangle rect;
        public float score;
    }

    public class FaceDetection
    {
        public List<Box> boxes = new List<Box>();
    }

    public class YoloFace
    {
        // Sum of the R, G and B differences (0-765) above which a cell counts as "different".
        private const int COLOR_THRESHOLD = 60;
        // Smallest region (in cells) that is reported.
        private const int MIN_CELLS = 4;

        // The stand-in reads neither file (they need not exist) and uses no input size.
        public YoloFace(string weightPath, string classesPath, int w, int h)
        {
        }

        public FaceDetection Detect(Bitmap bmp)
        {
            FaceDetection result = new FaceDetection();
            if (bmp == null || bmp.Width <= 0 || bmp.Height <= 0)
            {
                return result;
            }

            int width = bmp.Width;
            int height = bmp.Height;
            int cell = Math.Max(4, Math.Min(8, Math.Min(width, height) / 64));
            int cols = (width + cell - 1) / cell;
            int rows = (height + cell - 1) / cell;
            int[] pixels = new int[cols * rows];
            bool[] differs = new bool[cols * rows];

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int cy = 0; cy < rows; cy++)
                {
                    int y = Math.Min(cy * cell + cell / 2, height - 1);
                    IntPtr row = IntPtr.Add(data.Scan0, y * data.Stride);
                    for (int cx = 0; cx < cols; cx++)
                    {
                        int x = Math.Min(cx * cell + cell / 2, width - 1);
                        pixels[cy * cols + cx] = Marshal.ReadInt32(row, x * 4) & 0xFFFFFF;
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }

            // the background: the most common colour of the samples, the black fill left aside
            Dictionary<int, int> counts = new Dictionary<int, int>();
            int background = 0, most = 0;
            foreach (int pixel in pixels)
            {
                if (pixel == 0)
                {
                    continue;
                }
                counts.TryGetValue(pixel, out int n);
                counts[pixel] = ++n;
                if (n > most)
                {
                    most = n;
                    background = pixel;
                }
            }
            for (int i = 0; i < pixels.Length; i++)
            {
                differs[i] = pixels[i] != 0 && ColorDistance(pixels[i], background) > COLOR_THRESHOLD;
            }

            bool[] visited = new bool[cols * rows];
            Queue<int> queue = new Queue<int>();
            for (int start = 0; start < differs.Length; start++)
            {
                if (!differs[start] || visited[start])
                {
                    continue;
                }

                int count = 0;
                int minX = int.MaxValue, minY = int.MaxValue, maxX = -1, maxY = -1;
                visited[start] = true;
                queue.Enqueue(start);
                while (queue.Count > 0)
                {
                    int idx = queue.Dequeue();
                    int cx = idx % cols;
                    int cy = idx / cols;
                    count++;
                    minX = Math.Min(minX, cx);
                    minY = Math.Min(minY, cy);
                    maxX = Math.Max(maxX, cx);
                    maxY = Math.Max(maxY, cy);

                    if (cx > 0) Visit(idx - 1, differs, visited, queue);
                    if (cx < cols - 1) Visit(idx + 1, differs, visited, queue);
                    if (cy > 0) Visit(idx - cols, differs, visited, queue);
                    if (cy < rows - 1) Visit(idx + cols, differs, visited, queue);
                }

                if (count < MIN_CELLS)
                {
                    continue;
                }

                int left = minX * cell;
                int top = minY * cell;
                int right = Math.Min(width, (maxX + 1) * cell);
                int bottom = Math.Min(height, (maxY + 1) * cell);
                int boxCells = (maxX - minX + 1) * (maxY - minY + 1);

                Box box = new Box();
                box.rect = new Rectangle(left, top, right - left, bottom - top);
                box.score = (float)count / boxCells;
                result.boxes.Add(box);
            }
            return result;
        }

        private static void Visit(int idx, bool[] differs, bool[] visited, Queue<int> queue)
        {
            if (differs[idx] && !visited[idx])
            {
                visited[idx] = true;
                queue.Enqueue(idx);
            }
        }

        private static int ColorDistance(int a, int b)
        {
            int dr = Math.Abs(((a >> 16) & 0xFF) - ((b >> 16) & 0xFF));
            int dg = Math.Abs(((a >> 8) & 0xFF) - ((b >> 8) & 0xFF));
            int db = Math.Abs((a & 0xFF) - (b & 0xFF));
            return dr + dg + db;
        }
    }
}
