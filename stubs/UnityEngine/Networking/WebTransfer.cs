// Stand-in for the Unity engine: the HTTP/file transfer behind WWW and UnityWebRequest (HttpClient, finished on the frame loop).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    internal sealed class WebTransfer
    {
        static readonly HttpClient s_client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        public string url;
        public string method = "GET";
        public readonly Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] body;
        public string contentType;
        public int timeout;
        public Func<byte[], bool> validateCertificate;

        public bool done;
        public long status;
        public string error;
        public bool networkError;
        public byte[] data;
        public Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
        long m_received;
        long m_total = -1;
        CancellationTokenSource m_cancel = new CancellationTokenSource();
        volatile bool m_finished;

        public float Progress
        {
            get
            {
                if (done)
                {
                    return 1f;
                }
                long total = Interlocked.Read(ref m_total);
                return total > 0 ? Math.Min(1f, (float)Interlocked.Read(ref m_received) / total) : 0f;
            }
        }

        public long Received { get { return Interlocked.Read(ref m_received); } }

        // Starts the transfer; onDone runs on the main thread, in EngineLoop.Tick, once it has finished.
        public void Start(Action onDone)
        {
            Task.Run(Run);
            EngineLoop.s_pollers.Add(() =>
            {
                if (!m_finished)
                {
                    return false;
                }
                done = true;
                onDone?.Invoke();
                return true;
            });
        }

        public void Abort()
        {
            m_cancel.Cancel();
        }

        async Task Run()
        {
            try
            {
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                {
                    Fail("Cannot resolve destination host", true);
                }
                else if (uri.IsFile)
                {
                    string path = uri.LocalPath;
                    if (File.Exists(path))
                    {
                        data = File.ReadAllBytes(path);
                        m_total = m_received = data.Length;
                        status = 200;
                    }
                    else
                    {
                        Fail("Cannot connect to destination host", true);
                    }
                }
                else
                {
                    await Http(uri);
                }
            }
            catch (OperationCanceledException)
            {
                Fail(m_cancel.IsCancellationRequested ? "Request aborted" : "Request timeout", true);
            }
            catch (Exception e)
            {
                Fail(e is HttpRequestException ? "Cannot connect to destination host" : e.Message, true);
            }
            m_finished = true;
        }

        async Task Http(Uri uri)
        {
            HttpClient client = s_client;
            if (validateCertificate != null)
            {
                HttpClientHandler h = new HttpClientHandler();
                Func<byte[], bool> check = validateCertificate;
                h.ServerCertificateCustomValidationCallback = (msg, cert, chain, errors) => cert != null && check(cert.GetRawCertData());
                client = new HttpClient(h) { Timeout = Timeout.InfiniteTimeSpan };
            }
            HttpRequestMessage req = new HttpRequestMessage(new HttpMethod(method), uri);
            if (body != null)
            {
                req.Content = new ByteArrayContent(body);
                if (contentType != null)
                {
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
                }
            }
            foreach (KeyValuePair<string, string> p in headers)
            {
                if (!req.Headers.TryAddWithoutValidation(p.Key, p.Value) && req.Content != null)
                {
                    req.Content.Headers.Remove(p.Key);
                    req.Content.Headers.TryAddWithoutValidation(p.Key, p.Value);
                }
            }
            if (timeout > 0)
            {
                m_cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            }
            using (HttpResponseMessage resp = await client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, m_cancel.Token))
            {
                status = (long)resp.StatusCode;
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers)
                {
                    responseHeaders[h.Key] = string.Join(", ", h.Value);
                }
                foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers)
                {
                    responseHeaders[h.Key] = string.Join(", ", h.Value);
                }
                m_total = resp.Content.Headers.ContentLength ?? -1;
                MemoryStream ms = new MemoryStream();
                using (Stream s = await resp.Content.ReadAsStreamAsync(m_cancel.Token))
                {
                    byte[] buf = new byte[81920];
                    int n;
                    while ((n = await s.ReadAsync(buf, 0, buf.Length, m_cancel.Token)) > 0)
                    {
                        ms.Write(buf, 0, n);
                        Interlocked.Add(ref m_received, n);
                    }
                }
                data = ms.ToArray();
                if (status >= 400)
                {
                    Fail("HTTP/1.1 " + status + " " + resp.ReasonPhrase, false);
                }
            }
        }

        void Fail(string message, bool network)
        {
            error = message;
            networkError = network;
        }

        internal static Texture2D MakeTexture(byte[] bytes)
        {
            Texture2D tex = new Texture2D(2, 2);
            LoadImage(tex, bytes);
            return tex;
        }

        /// <summary>
        /// Image bytes are decoded only if Texture2D has a public instance LoadImage(byte[])
        /// method; otherwise, or when bytes is null, the texture stays as created, unlike Unity,
        /// whose WWW and texture download handlers decode the downloaded image.
        /// </summary>
        internal static void LoadImage(Texture2D tex, byte[] bytes)
        {
            MethodInfo m = typeof(Texture2D).GetMethod("LoadImage", new Type[] { typeof(byte[]) });
            if (m != null && bytes != null)
            {
                m.Invoke(tex, new object[] { bytes });
            }
        }
    }
}
