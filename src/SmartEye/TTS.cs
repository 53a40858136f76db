/*
 * Fetches a spoken greeting from a local HTTP text-to-speech service and plays it. PlayTts posts
 * JSON with the greeting text, voice, mp3 format and bitrate, then reads the whole reply into
 * memory. It decodes the reply with NAudio and waits until playback ends. PlayTtsAsync starts it
 * on the thread pool without awaiting, so the caller never sees its exceptions.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using NAudio.Wave;
using Newtonsoft.Json;

namespace SmartEye
{
    public class TTS
    {
        private static TTS _instance = null;
        public static TTS GetInstance()
        {
            if (_instance == null)
                _instance = new TTS();
            return _instance;
        }

        /// <summary>
        /// A single HttpClient is shared by all requests; the constructor sets its timeout to two
        /// minutes.
        /// </summary>
        HttpClient client = new HttpClient();
        string url = "http://127.0.0.1:23333/tts";
        private TTS()
        {
            client.Timeout = TimeSpan.FromMinutes(2);
        }

        public void PlayTtsAsync(string name)
        {
            Task.Run(() => PlayTts(name));
        }
        public async Task PlayTts(string name)
        {
            // JsonConvert.ToString quotes and escapes the text, so a name containing quotes or
            // backslashes still yields valid JSON.
            string json = "{\"text\":" + JsonConvert.ToString("Xin chào " + name + ".") + ",\"voice\":\"Thùy Dung\",\"format\":\"mp3\",\"bitrate_kbps\":96}";
            using (var content = new StringContent(json, Encoding.UTF8, "application/json"))
            {
                var resp = await client.PostAsync(url, content);
                // A non-success status throws HttpRequestException before any decoding.
                resp.EnsureSuccessStatusCode();
                var bytes = await resp.Content.ReadAsByteArrayAsync();

                using (var stream = new MemoryStream(bytes, writable: false))
                using (var reader = new Mp3FileReader(stream))
                using (var output = new WaveOutEvent())
                {
                    output.Init(reader);
                    output.Play();
                    // Polls every 100 ms; without the wait, the using blocks would dispose the
                    // reader and device mid-playback.
                    while (output.PlaybackState == PlaybackState.Playing)
                    {
                        await Task.Delay(100);
                    }
                }
            }
        }

    }
}
