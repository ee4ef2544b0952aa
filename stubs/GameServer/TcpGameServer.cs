// Stand-in for the game server: TCP on 127.0.0.1 with the client's RPC framing, [u16 LE body length][u16 LE RPC id][args].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public sealed class Frame
    {
        public int Client;
        public ushort Id;
        public byte[] Args;
    }

    // Every whole frame a client sends is kept in Received and answered through Reply (by default the same frame back).
    public sealed class TcpGameServer : IDisposable
    {
        readonly TcpListener m_Listener;
        readonly List<NetworkStream> m_Clients = new List<NetworkStream>();
        readonly List<Frame> m_Received = new List<Frame>();
        int m_Connections;

        public Func<Frame, Frame> Reply = f => f;
        public Action<string> Log;

        public TcpGameServer(int port)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "GameServer" }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        public int Connections
        {
            get { return m_Connections; }
        }

        public Frame[] Received
        {
            get { lock (m_Received) return m_Received.ToArray(); }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = m_Listener.AcceptTcpClient();
                    int id = Interlocked.Increment(ref m_Connections);
                    NetworkStream s = c.GetStream();
                    lock (m_Clients) m_Clients.Add(s);
                    Say("client " + id + " connected from " + c.Client.RemoteEndPoint);
                    new Thread(() => Serve(id, c, s)) { IsBackground = true, Name = "GameServer " + id }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve(int id, TcpClient c, NetworkStream s)
        {
            try
            {
                byte[] head = new byte[2];
                while (ReadAll(s, head))
                {
                    int len = head[0] | head[1] << 8;
                    byte[] body = new byte[len];
                    if (len < 2 || !ReadAll(s, body))
                    {
                        break;
                    }
                    Frame f = new Frame { Client = id, Id = (ushort)(body[0] | body[1] << 8), Args = new byte[len - 2] };
                    Array.Copy(body, 2, f.Args, 0, f.Args.Length);
                    lock (m_Received) m_Received.Add(f);
                    Say("client " + id + " sent RPC " + f.Id + " (" + f.Args.Length + " bytes)");
                    Frame r = Reply == null ? null : Reply(f);
                    if (r != null)
                    {
                        Write(s, r.Id, r.Args);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (m_Clients) m_Clients.Remove(s);
            c.Close();
            Say("client " + id + " closed");
        }

        static bool ReadAll(Stream s, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = s.Read(buf, got, buf.Length - got);
                if (n <= 0)
                {
                    return false;
                }
                got += n;
            }
            return true;
        }

        static void Write(Stream s, ushort id, byte[] args)
        {
            int len = 2 + args.Length;
            byte[] frame = new byte[2 + len];
            frame[0] = (byte)len;
            frame[1] = (byte)(len >> 8);
            frame[2] = (byte)id;
            frame[3] = (byte)(id >> 8);
            Array.Copy(args, 0, frame, 4, args.Length);
            lock (s) s.Write(frame, 0, frame.Length);
        }

        // Sends one frame to every connected client.
        public void Send(ushort id, byte[] args)
        {
            foreach (NetworkStream s in ClientsSnapshot())
            {
                try
                {
                    Write(s, id, args);
                }
                catch (IOException)
                {
                }
            }
        }

        NetworkStream[] ClientsSnapshot()
        {
            lock (m_Clients) return m_Clients.ToArray();
        }

        void Say(string text)
        {
            if (Log != null)
            {
                Log("[GameServer] " + text);
            }
        }

        public void Dispose()
        {
            m_Listener.Stop();
            foreach (NetworkStream s in ClientsSnapshot())
            {
                s.Close();
            }
        }
    }
}
