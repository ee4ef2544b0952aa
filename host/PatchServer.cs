// The patch/CDN server of the start: a tiny static HTTP/1.1 file server on 127.0.0.1 (GET and HEAD, one request per
// connection, query strings ignored), serving a folder laid out as PatchMgr asks. A POST (the analytics) is answered
// 200 and its body logged.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Host
{
    public sealed class PatchServer : IDisposable
    {
        /// <summary>
        /// Bound to the loopback address only, so the server answers only connections made from
        /// this machine.
        /// </summary>
        readonly TcpListener m_Listener;
        readonly string m_Root;
        /// <summary>
        /// Raised with Interlocked on thread-pool threads and read through Requests without a lock.
        /// </summary>
        int m_Requests;

        public Action<string> Log;

        // Port 0 takes a free port.
        public PatchServer(string root, int port)
        {
            // Made absolute so that the containment check on resolved file paths compares like
            // with like.
            m_Root = Path.GetFullPath(root);
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            // Started before the accept thread, so Port already gives the real port, which the
            // system chooses when 0 is asked.
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "PatchServer" }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        public int Requests
        {
            get { return m_Requests; }
        }

        /// <summary>
        /// Hands each connection to the thread pool. The loop ends only when Dispose stops the
        /// listener and AcceptTcpClient throws one of the two caught exceptions.
        /// </summary>
        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = m_Listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(c));
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve(TcpClient c)
        {
            try
            {
                using (c)
                using (NetworkStream s = c.GetStream())
                {
                    // Latin-1 keeps one char per byte, so the body is read by its Content-Length.
                    StreamReader reader = new StreamReader(s, Encoding.Latin1, false, 1024, true);
                    // A request line such as "GET /a%20b?x=1 HTTP/1.1" splits into the method, the
                    // target and the version; an empty stream gives a method of "".
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    int length = 0;
                    // Headers are read up to the blank line or the end of the stream. Only
                    // Content-Length is kept; an unparsable value leaves length at 0.
                    for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                    {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                        {
                            int.TryParse(line.Substring(15).Trim(), out length);
                        }
                    }
                    char[] posted = new char[length];
                    int got = 0;
                    // n starts at 1 so the loop is entered. It stops once length chars are read or
                    // Read returns 0 on an early close, leaving got as the count actually
                    // received.
                    for (int n = 1; got < length && n > 0; got += n)
                    {
                        n = reader.Read(posted, got, length - got);
                    }
                    // Counted for every request that gets this far, including 404 and 405 answers.
                    Interlocked.Increment(ref m_Requests);
                    string method = request[0];
                    // For example "/a%20b?x=1" gives "/a b"; a request line without a target gives
                    // "/".
                    string path = request.Length > 1 ? Uri.UnescapeDataString(request[1].Split('?')[0]) : "/";
                    // The leading slash is trimmed so Combine does not treat the path as rooted;
                    // GetFullPath then resolves any ".." segments.
                    string file = Path.GetFullPath(Path.Combine(m_Root, path.TrimStart('/')));
                    int status = 200;
                    byte[] body;
                    if (method == "POST")
                    {
                        body = new byte[0];
                    }
                    else if (method != "GET" && method != "HEAD")
                    {
                        status = 405;
                        body = new byte[0];
                    }
                    else if (!file.StartsWith(m_Root + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(file))
                    {
                        status = 404;
                        body = Encoding.ASCII.GetBytes("Not Found");
                    }
                    else
                    {
                        body = File.ReadAllBytes(file);
                    }
                    string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 404 ? " Not Found" : " Method Not Allowed")
                        + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] h = Encoding.ASCII.GetBytes(head);
                    s.Write(h, 0, h.Length);
                    // HEAD gets the same Content-Length as GET but no body.
                    if (method != "HEAD")
                    {
                        s.Write(body, 0, body.Length);
                    }
                    if (Log != null)
                    {
                        // The posted chars are turned back into their raw bytes with Latin-1, then
                        // decoded as UTF-8, so a multi-byte UTF-8 body is logged as sent.
                        Log("[PatchServer] " + method + " " + path + " " + status + (method == "POST" ? " " + Encoding.UTF8.GetString(Encoding.Latin1.GetBytes(posted, 0, got)) : ""));
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Stopping the listener ends the accept loop; connections already handed to the pool still
        /// finish.
        /// </summary>
        public void Dispose()
        {
            m_Listener.Stop();
        }
    }
}
