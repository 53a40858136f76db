// Stand-in for the maker's FacialSDK (not served by any registry): FaceBank and Facial.
// No face model can be had here, so a face is compared with every sample by a 16x16 colour
// thumbnail (mean absolute difference turned into a percent, 100 for the same picture).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace FacialSDK
{
    public class Facial
    {
        public string personID = "";
        public int percent;
        public string imagePath = "";
        public int elapsedMilisecond;
        public string error = "";
    }

    public class FaceBank
    {
        private const int THUMB_SIZE = 16;
        // A mean difference of this much (0-255 scale) or more gives 0 percent.
        private const float ZERO_PERCENT_DIFF = 128f;
        private static readonly string[] IMAGE_EXTENSIONS = { ".jpg", ".jpeg", ".png", ".bmp", ".webp" };
        private static readonly Regex NEW_ID_PATTERN = new Regex(@"^P(\d+)$");

        private class Sample
        {
            public string personID;
            public string imagePath;
            public float[] thumb;
        }

        // Under this percent (and with autoAddNew) Recognize makes a new person.
        public int threshold = 70;

        private readonly object _lock = new object();
        private readonly List<Sample> _samples = new List<Sample>();
        private string _dir;

        public FaceBank()
        {
        }

        public void LoadFaceList(string dir)
        {
            lock (_lock)
            {
                _samples.Clear();
                _dir = TrimDir(dir);
                if (string.IsNullOrEmpty(_dir) || !Directory.Exists(_dir))
                {
                    return;
                }

                string[] personDirs = Directory.GetDirectories(_dir);
                Array.Sort(personDirs, StringComparer.Ordinal);
                foreach (string personDir in personDirs)
                {
                    string personID = Path.GetFileName(personDir);
                    string[] files = Directory.GetFiles(personDir);
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string file in files)
                    {
                        if (!IsImageFile(file))
                        {
                            continue;
                        }
                        float[] thumb = ThumbnailOfFile(file);
                        if (thumb != null)
                        {
                            AddSample(personID, Path.GetFileName(file), thumb);
                        }
                    }
                }
            }
        }

        public Facial Recognize(Bitmap face, bool flag, bool autoAddNew)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Facial result = new Facial();
            try
            {
                if (face == null)
                {
                    result.error = "Không có ảnh khuôn mặt";
                    return result;
                }

                float[] thumb = Thumbnail(face);
                lock (_lock)
                {
                    Sample best = null;
                    int bestPercent = 0;
                    foreach (Sample sample in _samples)
                    {
                        int percent = Compare(thumb, sample.thumb);
                        if (best == null || percent > bestPercent)
                        {
                            best = sample;
                            bestPercent = percent;
                        }
                    }

                    if (autoAddNew && (best == null || bestPercent < threshold))
                    {
                        if (string.IsNullOrEmpty(_dir))
                        {
                            result.error = "Chưa nạp thư mục khuôn mặt";
                            return result;
                        }
                        string newID = NextPersonID();
                        result.personID = newID;
                        result.imagePath = SaveSample(newID, face, thumb);
                        result.percent = bestPercent;
                        return result;
                    }

                    if (best == null)
                    {
                        result.error = "Chưa có khuôn mặt mẫu";
                        return result;
                    }

                    result.personID = best.personID;
                    result.imagePath = best.imagePath;
                    result.percent = bestPercent;
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.personID = "";
                result.imagePath = "";
                result.error = ex.Message;
                return result;
            }
            finally
            {
                result.elapsedMilisecond = (int)watch.ElapsedMilliseconds;
            }
        }

        public void AddSampleFace(string personID, Bitmap bmp)
        {
            if (string.IsNullOrEmpty(personID) || bmp == null)
            {
                return;
            }

            float[] thumb = Thumbnail(bmp);
            lock (_lock)
            {
                if (string.IsNullOrEmpty(_dir))
                {
                    return;
                }
                SaveSample(personID, bmp, thumb);
            }
        }

        // Saves bmp as a new sample of personID in dir/<personID>/ and returns its path relative to dir.
        private string SaveSample(string personID, Bitmap bmp, float[] thumb)
        {
            string personDir = Path.Combine(_dir, personID);
            Directory.CreateDirectory(personDir);

            string baseName = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
            string fileName = baseName + ".png";
            for (int i = 1; File.Exists(Path.Combine(personDir, fileName)); i++)
            {
                fileName = baseName + "_" + i + ".png";
            }
            bmp.Save(Path.Combine(personDir, fileName), ImageFormat.Png);
            return AddSample(personID, fileName, thumb).imagePath;
        }

        private Sample AddSample(string personID, string fileName, float[] thumb)
        {
            Sample sample = new Sample();
            sample.personID = personID;
            sample.imagePath = Path.Combine(personID, fileName);
            sample.thumb = thumb;
            _samples.Add(sample);
            return sample;
        }

        // P0001, P0002... after the highest P#### folder (or known person).
        private string NextPersonID()
        {
            int highest = 0;
            List<string> names = new List<string>();
            if (Directory.Exists(_dir))
            {
                foreach (string d in Directory.GetDirectories(_dir))
                {
                    names.Add(Path.GetFileName(d));
                }
            }
            foreach (Sample sample in _samples)
            {
                names.Add(sample.personID);
            }
            foreach (string name in names)
            {
                Match m = NEW_ID_PATTERN.Match(name ?? "");
                int number;
                if (m.Success && int.TryParse(m.Groups[1].Value, out number))
                {
                    highest = Math.Max(highest, number);
                }
            }
            return "P" + (highest + 1).ToString("D4");
        }

        private static string TrimDir(string dir)
        {
            if (string.IsNullOrEmpty(dir))
            {
                return dir;
            }
            string trimmed = dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return trimmed.Length == 0 ? dir.Substring(0, 1) : trimmed;
        }

        private static bool IsImageFile(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            return Array.IndexOf(IMAGE_EXTENSIONS, ext) >= 0;
        }

        private static float[] ThumbnailOfFile(string path)
        {
            try
            {
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
                using (Bitmap bmp = new Bitmap(stream))
                {
                    return Thumbnail(bmp);
                }
            }
            catch
            {
                // Not decodable here (e.g. .webp without a codec): not a sample.
                return null;
            }
        }

        private static int Compare(float[] a, float[] b)
        {
            double sum = 0;
            for (int i = 0; i < a.Length; i++)
            {
                sum += Math.Abs(a[i] - b[i]);
            }
            double mean = sum / a.Length;
            double percent = 100.0 - mean * 100.0 / ZERO_PERCENT_DIFF;
            return (int)Math.Round(Math.Max(0.0, Math.Min(100.0, percent)));
        }

        // Mean R, G, B of each of THUMB_SIZE x THUMB_SIZE areas (at most 8x8 pixels sampled per area).
        private static float[] Thumbnail(Bitmap bmp)
        {
            int width = bmp.Width;
            int height = bmp.Height;
            float[] thumb = new float[THUMB_SIZE * THUMB_SIZE * 3];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int ty = 0; ty < THUMB_SIZE; ty++)
                {
                    int y0 = ty * height / THUMB_SIZE;
                    int y1 = Math.Max(y0 + 1, (ty + 1) * height / THUMB_SIZE);
                    int stepY = Math.Max(1, (y1 - y0) / 8);
                    for (int tx = 0; tx < THUMB_SIZE; tx++)
                    {
                        int x0 = tx * width / THUMB_SIZE;
                        int x1 = Math.Max(x0 + 1, (tx + 1) * width / THUMB_SIZE);
                        int stepX = Math.Max(1, (x1 - x0) / 8);
                        long r = 0, g = 0, b = 0, n = 0;
                        for (int y = y0; y < y1; y += stepY)
                        {
                            IntPtr row = IntPtr.Add(data.Scan0, y * data.Stride);
                            for (int x = x0; x < x1; x += stepX)
                            {
                                int pixel = Marshal.ReadInt32(row, x * 4);
                                r += (pixel >> 16) & 0xFF;
                                g += (pixel >> 8) & 0xFF;
                                b += pixel & 0xFF;
                                n++;
                            }
                        }
                        int i = (ty * THUMB_SIZE + tx) * 3;
                        thumb[i] = (float)r / n;
                        thumb[i + 1] = (float)g / n;
                        thumb[i + 2] = (float)b / n;
                    }
                }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return thumb;
        }
    }
}
