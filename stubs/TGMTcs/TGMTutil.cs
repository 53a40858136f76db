// Stand-in for the maker's TGMTcs library (not served by any registry): small helpers.
// TGMTsound (NAudio), TGMTonline (form POST), TGMTutil, TGMTthread, TGMTexcel (EPPlus 4),
// TGMTemail (only named by Program), AtomicBool.
using NAudio.Wave;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TGMTcs
{
    public static class TGMTsound
    {
        // plays the file on a background task; a missing file or sound device is ignored there
        public static void PlaySoundAsync(string path)
        {
            Task.Run(() =>
            {
                try
                {
                    using (AudioFileReader reader = new AudioFileReader(path))
                    using (WaveOutEvent output = new WaveOutEvent())
                    {
                        output.Init(reader);
                        output.Play();
                        while (output.PlaybackState == PlaybackState.Playing)
                            Thread.Sleep(50);
                    }
                }
                catch (Exception)
                {
                }
            });
        }
    }

    public static class TGMTonline
    {
        // posts the fields as a form on a background task, then callback(HTTP status, body);
        // status 0 and the error text when nothing answered. n is not used here.
        public static void SendPOSTrequest(string url, Dictionary<string, string> fields, Action<int, string> callback, int n)
        {
            Task.Run(() =>
            {
                int status;
                string body;
                try
                {
                    // encoded by hand: FormUrlEncodedContent refuses values over 64K chars (base64 images)
                    string form = string.Join("&", fields.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value)));
                    using (HttpClient client = new HttpClient())
                    using (StringContent content = new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded"))
                    using (HttpResponseMessage response = client.PostAsync(url, content).Result)
                    {
                        status = (int)response.StatusCode;
                        body = response.Content.ReadAsStringAsync().Result;
                    }
                }
                catch (Exception ex)
                {
                    status = 0;
                    body = ex.GetBaseException().Message;
                }
                callback(status, body);
            });
        }
    }

    public static class TGMTutil
    {
        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        // "Nguyễn Văn Đức" -> "Nguyen Van Duc"
        public static string RemoveVNaccent(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC).Replace('đ', 'd').Replace('Đ', 'D');
        }
    }

    public static class TGMTthread
    {
        public static void BeginInvokeSafe(Control control, Action action)
        {
            if (control.IsHandleCreated && !control.IsDisposed)
                control.BeginInvoke(action);
        }
    }

    public static class TGMTexcel
    {
        // index 0 = first sheet; the package stays open (the sheet refers to it), null when unreadable
        public static ExcelWorksheet GetWorksheet(string path, int index)
        {
            try
            {
                ExcelPackage package = new ExcelPackage(new FileInfo(path));
                return package.Workbook.Worksheets[index + 1];
            }
            catch (Exception)
            {
                return null;
            }
        }

        // column letters to number: "A" = 1, "AB" = 28
        public static int Col(string name)
        {
            int col = 0;
            foreach (char c in name.ToUpperInvariant())
                col = col * 26 + (c - 'A' + 1);
            return col;
        }
    }

    public class TGMTemail
    {
    }

    public class AtomicBool
    {
        private int m_value;

        public AtomicBool(bool value)
        {
            m_value = value ? 1 : 0;
        }

        public bool Get()
        {
            return Volatile.Read(ref m_value) == 1;
        }

        public void Set(bool value)
        {
            Interlocked.Exchange(ref m_value, value ? 1 : 0);
        }
    }
}
