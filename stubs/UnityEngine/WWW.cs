// Stand-in for the engine's downloader and scene loader. WWW reads file:// URLs and downloads
// http(s):// ones on a background task; redirects maps a host name to a loopback base address so
// that a run can serve a host's files from this machine. No scene files exist: a load only
// reports progress.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        // Host name -> base address, e.g. "media.example" -> "http://127.0.0.1:PORT".
        public static readonly Dictionary<string, string> redirects = new Dictionary<string, string>();
        static readonly HttpClient client = new HttpClient();

        volatile bool done;
        public float progress;
        public string error;
        public byte[] bytes;

        public bool isDone { get { return done; } }

        public Texture2D texture { get { return done && error == null ? new Texture2D() : null; } }

        public WWW(string url)
        {
            var uri = new Uri(url);
            if (uri.IsFile)
            {
                try { bytes = File.ReadAllBytes(uri.LocalPath); progress = 1; }
                catch (IOException e) { error = e.Message; }
                done = true;
                return;
            }
            if (redirects.TryGetValue(uri.Host, out var target)) uri = new Uri(target.TrimEnd('/') + uri.PathAndQuery);
            Task.Run(() => Download(uri));
        }

        // No native buffers here to release.
        public void Dispose() { }

        async Task Download(Uri uri)
        {
            try
            {
                using (var response = await client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead))
                {
                    if (!response.IsSuccessStatusCode) throw new HttpRequestException((int)response.StatusCode + " " + response.ReasonPhrase);
                    long length = response.Content.Headers.ContentLength ?? -1;
                    var data = new MemoryStream();
                    var stream = await response.Content.ReadAsStreamAsync();
                    var buffer = new byte[8192];
                    for (int n; (n = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0;)
                    {
                        data.Write(buffer, 0, n);
                        if (length > 0) progress = (float)data.Length / length;
                    }
                    bytes = data.ToArray();
                    progress = 1;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            done = true;
        }
    }

    public class AsyncOperation
    {
        public float progress;
        public bool isDone;

        // Progress climbs to 0.9 over three frames; the next frame finishes the load.
        internal void Advance()
        {
            if (progress >= 0.9f) isDone = true;
            else progress = Math.Min(0.9f, progress + 0.3f);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Engine.loads.Add(op);
            return op;
        }
    }
}
