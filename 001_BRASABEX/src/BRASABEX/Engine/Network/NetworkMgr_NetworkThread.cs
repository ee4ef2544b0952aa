/*
 * Runs one background thread that owns every TCP stream: callers create a stream through
 * CreateTCPClient or queue ICommand objects with AddCommand, and Loop runs those commands and then
 * polls each stream without blocking. A stream reads into its receive buffer and deciphers the new
 * bytes when a cipher is set. It then hands the buffer to its parser and posts each packet to
 * NetworkMgr_MainThread as a command, along with connect, connect-failure and disconnect events.
 * Outgoing CBuffers wait in a per-stream queue and are ciphered and sent when the socket is
 * writable. When CAppClient.IsRunning goes false, the loop ends and shuts the send side of every
 * stream still left.
 */
using UnityEngine;
using BRASABEX.Engine.Common;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

namespace BRASABEX.Engine.Network
{
    public class NetworkMgr_NetworkThread
    {
        static NetworkMgr_NetworkThread m_Inst = new NetworkMgr_NetworkThread();

        public static NetworkMgr_NetworkThread Inst { get { return m_Inst; } }

        Thread m_Thread = null;

        /// <summary>
        /// Streams keyed by their own id; an entry is added in CreateTCPClient and removed by the
        /// stream's own Destroy, so a closed stream stops being polled.
        /// </summary>
        Dictionary<int, INetworkStream_NetworkThread> m_Id2Stream = new Dictionary<int, INetworkStream_NetworkThread>();

        CommandList m_CommandList = new CommandList();

        private void AddStream(INetworkStream_NetworkThread stream)
        {
            // Dictionary.Add throws when the id is already present, so each stream id must be
            // unique among live streams.
            m_Id2Stream.Add(stream.GetStreamId(), stream);
        }

        private void RemoveStream(INetworkStream_NetworkThread stream)
        {
            m_Id2Stream.Remove(stream.GetStreamId());
        }

        public INetworkStream_NetworkThread GetNetworkStreamByStreamId(int streamId)
        {
            INetworkStream_NetworkThread result;
            if (m_Id2Stream.TryGetValue(streamId, out result))
                return result;
            return null;
        }


        /// <summary>
        /// Returns true when any stream did read, write or error work in this pass, which tells
        /// Loop not to sleep.
        /// </summary>
        bool Poll()
        {
            bool hasWork = false;
            if (m_Id2Stream.Count > 0)
            {
                // Snapshot of the streams: a stream's Poll can end in Destroy, which removes it
                // from m_Id2Stream, and that would break a foreach over the dictionary itself.
                List<INetworkStream_NetworkThread> list = new List<INetworkStream_NetworkThread>();
                foreach (INetworkStream_NetworkThread cell in m_Id2Stream.Values)
                {
                    list.Add(cell);
                }


                int count = list.Count;
                for (int i = 0; i < count; ++i)
                {
                    INetworkStream_NetworkThread stream = list[i];
                    // stream.Poll() comes first so every stream is polled; with hasWork first, ||
                    // would skip the rest once one stream had reported work.
                    hasWork = stream.Poll() || hasWork;
                }
            }
            return hasWork;

        }

        public void Start()
        {
            m_Thread = new Thread(new ThreadStart(Loop));
            m_Thread.Start();
        }


        /// <summary>
        /// The command runs on the network thread at the start of the next Loop pass, before
        /// streams are polled.
        /// </summary>
        public void AddCommand(ICommand cmd)
        {
            m_CommandList.AddCommand(cmd);
        }

        void Loop()
        {

            while (CAppClient.IsRunning)
            {

                try
                {

                    // Queued commands run first, so their effects are seen by the socket checks in
                    // the same pass.
                    m_CommandList.Execute();


                    if (!Poll())
                    {
                        // The 20 ms idle wait keeps the thread from spinning when no stream had
                        // anything to do; any work skips the sleep, so bursts are drained at once.
                        Thread.Sleep(20);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and the loop keeps going, so one failing command or
                    // stream does not stop the thread.
                    Debugger.LogError("Network Thread Exception !!!\n" + e.ToString());
                }
            }


            // Copied again because Shutdown can reach Destroy and remove the stream during the
            // walk; only the send side is shut here, and Clear then drops every entry still left.
            foreach (INetworkStream_NetworkThread stream in new List<INetworkStream_NetworkThread>(m_Id2Stream.Values))
            {
                stream.Shutdown();
            }

            m_Id2Stream.Clear();


        }

        /// <summary>
        /// Registers the stream before connecting so a failed connect can remove it again through
        /// Destroy. Connect blocks the calling thread for up to 7 seconds, and the stream is
        /// returned through its INetworkStream interface even when the connect failed.
        /// </summary>
        public INetworkStream CreateTCPClient(int streamId, string ip, ushort port, INetworkStreamParser_NetworkThread parser)
        {
            TCPNetworkStream_NetworkThread networkStream = new TCPNetworkStream_NetworkThread(streamId, parser);
            AddStream(networkStream);
            networkStream.Connect(ip, port);

            return networkStream;
        }


        /// <summary>
        /// One TCP socket with a send queue and a receive buffer. It counts as connected only once
        /// the socket first polls writable. It destroys itself on any error, or once both
        /// directions are closed and nothing is left to send.
        /// </summary>
        private class TCPNetworkStream_NetworkThread : INetworkStream_NetworkThread, INetworkStream
        {
            int m_StreamId;

            INetworkStreamParser_NetworkThread m_Parser;

            Socket m_Socket = null;

            List<CBuffer> m_SendList = new List<CBuffer>();
            CBuffer m_RecvBuffer = new CBuffer(1024, 512 * 1024);

            /// <summary>
            /// Running cipher state for each direction, passed by ref so each Decrypt or Encrypt
            /// carries the state on to the next call.
            /// </summary>
            byte m_ReadCipher;
            byte m_WriteCipher;
            /// <summary>
            /// True when the buffer at the head of m_SendList was already enciphered before a
            /// partial send, so the retry does not encipher it, and advance m_WriteCipher, a second
            /// time.
            /// </summary>
            bool m_IsFirstWriteBufferEncrypted = false;
            bool m_EnableEncrypt = false;

            /// <summary>
            /// Set in OnWrite, not in Connect: the first writable poll marks the connect as done
            /// and posts OnConnected.
            /// </summary>
            bool m_Connected = false;
            bool m_RecvClosed = false;
            bool m_SendClosed = false;
            /// <summary>
            /// Signalled by ConnectCallback so Connect can wait for the asynchronous connect with a
            /// timeout.
            /// </summary>
            ManualResetEvent m_WaitConnect = new ManualResetEvent(false);

            public TCPNetworkStream_NetworkThread(int streamId, INetworkStreamParser_NetworkThread parser)
            {
                m_StreamId = streamId;

                m_Parser = parser;

                m_ReadCipher = m_WriteCipher = 0;
                m_IsFirstWriteBufferEncrypted = false;
                m_EnableEncrypt = false;
            }

            /// <summary>
            /// Reading is checked only while connected with the receive side open. A full buffer is
            /// first asked to make room for at least one byte; if it still has none, the socket is
            /// not read this pass.
            /// </summary>
            bool NeedCheckRead()
            {
                if (m_Connected && !m_RecvClosed)
                {
                    if (m_RecvBuffer.writeableBytes() <= 0)
                        m_RecvBuffer.optimizeAndResize(1);

                    if (m_RecvBuffer.writeableBytes() > 0)
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Write readiness is also checked before connecting, because the socket turning
            /// writable is how a finished connect is detected.
            /// </summary>
            bool NeedCheckWrite()
            {
                if (!m_Connected || m_SendList.Count > 0)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Error readiness is watched only while not yet connected, where it marks a failed
            /// connect.
            /// </summary>
            bool NeedCheckError()
            {
                if (!m_Connected)
                    return true;
                return false;
            }

            void OnRead()
            {
                // Asks the buffer for room for every byte the socket already holds, so one Receive
                // can take them all.
                if (m_RecvBuffer.writeableBytes() < m_Socket.Available)
                {
                    m_RecvBuffer.optimizeAndResize(m_Socket.Available);
                }

                int length = m_Socket.Receive(m_RecvBuffer.Data, m_RecvBuffer.writeIndex(), m_RecvBuffer.writeableBytes(), SocketFlags.None);

                // A zero-byte receive on a readable socket means the peer closed its side: the
                // receive half is shut, a disconnect is posted, and the stream is destroyed if its
                // send side is also closed and drained.
                if (length == 0)
                {
                    m_RecvClosed = true;
                    m_Socket.Shutdown(SocketShutdown.Receive);
                    NetworkMgr_MainThread.Inst.AddCommand(new OnDisconnected_MainThread(m_StreamId));

                    TryDestroy();
                }
                else
                {
                    m_RecvBuffer.moveWriteIndex(length);
                    // Decrypt gets the count of new bytes and the running read cipher by ref, so
                    // the state carries over into the next receive.
                    if (m_EnableEncrypt)
                    {
                        m_RecvBuffer.Decrypt(length, ref m_ReadCipher);
                    }

                    // parse data
                    List<object> packetList = m_Parser.BRASABEXParse(m_RecvBuffer);
                    // A null list from the parser is handled as an error and ends the stream
                    // through OnError; an empty list simply posts nothing.
                    if (packetList != null)
                    {
                        int count = packetList.Count;
                        for (int i = 0; i < count; ++i)
                        {
                            object packet = packetList[i];
                            // Each packet becomes its own main-thread command, posted in parse
                            // order.
                            NetworkMgr_MainThread.Inst.AddCommand(new OnDataReceived_MainThread(m_StreamId, packet));
                        }
                    }
                    else
                    {
                        OnError();
                    }
                }

            }
            void OnWrite()
            {
                // Buffers go out head first, and the loop stops at the first partial send so their
                // order on the wire is kept.
                if (m_Connected)
                {
                    int count = m_SendList.Count;
                    int index = 0;
                    for (; index < count; ++index)
                    {
                        CBuffer data = m_SendList[index];

                        if (m_EnableEncrypt)
                        {
                            // Only the head buffer can be skipped, and only when it was enciphered
                            // in an earlier pass and partly sent; every later buffer is enciphered
                            // now.
                            if (index > 0 || !m_IsFirstWriteBufferEncrypted)
                            {
                                data.Encrypt(ref m_WriteCipher);
                            }
                        }

                        int length = m_Socket.Send(data.Data, data.Offset, data.DataLength, SocketFlags.None);

                        // Partial send, e.g. 100 of 300 bytes: the buffer skips the 100 sent
                        // bytes, stays at the head with 200 left, and is marked as already
                        // enciphered.
                        if (length < data.DataLength)
                        {
                            data.Skip(length);
                            m_IsFirstWriteBufferEncrypted = true;
                            break;
                        }
                        else
                        {
                            // Fully sent buffers go back to CBufferMgr; index then counts how many
                            // to drop from the front of the list.
                            m_IsFirstWriteBufferEncrypted = false;
                            CBufferMgr.Inst.ReleaseBuffer(data);
                        }
                    }
                    m_SendList.RemoveRange(0, index);
                    TryDestroy();
                }
                else
                {
                    // First writable poll while not connected: the connect has finished, so the
                    // stream is marked connected and the main thread is told.
                    m_Connected = true;
                    NetworkMgr_MainThread.Inst.AddCommand(new OnConnected_MainThread(m_StreamId));
                }

            }

            /// <summary>
            /// Posts a disconnect if the stream had connected and a connect failure otherwise, then
            /// removes and closes the stream whatever the half-close flags say.
            /// </summary>
            void OnError()
            {
                if (m_Connected)
                {
                    NetworkMgr_MainThread.Inst.AddCommand(new OnDisconnected_MainThread(m_StreamId));
                }
                else
                {
                    NetworkMgr_MainThread.Inst.AddCommand(new OnConnectFailed_MainThread(m_StreamId));
                }

                Destroy();
            }
            /// <summary>
            /// Waits up to 7000 ms for the asynchronous connect. A timeout, a socket still
            /// unconnected after the callback, or any exception other than WouldBlock counts as
            /// failure, which posts OnConnectFailed and destroys the stream.
            /// </summary>
            public void Connect(string ip, ushort port)
            {
                bool connectFailed = false;
                try
                {
                    if (m_Socket == null)
                    {
                        m_Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }

                    m_WaitConnect.Reset();
                    m_Socket.BeginConnect(ip, port, ConnectCallback, null);
                    if (m_WaitConnect.WaitOne(TimeSpan.FromMilliseconds(7000)))
                    {
                        if (!m_Socket.Connected)
                            connectFailed = true;
                    }
                    else
                    {
                        connectFailed = true;
                    }
                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode != SocketError.WouldBlock)
                        connectFailed = true;
                }
                catch
                {
                    connectFailed = true;
                }

                // The socket is non-blocking from here on, so Receive and Send inside Poll do not
                // stall the network thread, and a send can take only part of a buffer, which
                // OnWrite handles.
                m_Socket.Blocking = false;

                if (connectFailed)
                {
                    NetworkMgr_MainThread.Inst.AddCommand(new OnConnectFailed_MainThread(m_StreamId));
                    Destroy();
                }
            }

            void ConnectCallback(IAsyncResult r)
            {
                try
                {
                    // EndConnect throws on a failed connect; the error is dropped here because
                    // Connect checks m_Socket.Connected after the wait.
                    m_Socket.EndConnect(r);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
                // Signalled whether or not the connect worked, so Connect stops waiting as soon as
                // the attempt ends.
                m_WaitConnect.Set();
            }

            public string GetLocalEndPointStr()
            {
                // Formats the endpoint as address:port, or returns an empty string when the socket
                // has none.
                IPEndPoint ep = (IPEndPoint)m_Socket.LocalEndPoint;
                if (ep != null)
                {
                    return ep.Address.ToString() + ":" + ep.Port.ToString();
                }
                return string.Empty;
            }

            public string GetRemoteEndPointStr()
            {
                IPEndPoint ep = (IPEndPoint)m_Socket.RemoteEndPoint;
                if (ep != null)
                {
                    return ep.Address.ToString() + ":" + ep.Port.ToString();
                }
                return string.Empty;
            }
            /// <summary>
            /// Unregisters from the manager so polling stops, then closes the socket.
            /// </summary>
            void Destroy()
            {
                m_Inst.RemoveStream(this);
                m_Socket.Close();
            }

            /// <summary>
            /// Destroys only when both directions are closed and no queued data remains; called
            /// after each half-close and each write pass.
            /// </summary>
            void TryDestroy()
            {
                if (m_SendClosed && m_RecvClosed && m_SendList.Count <= 0)
                    Destroy();
            }
            public int GetStreamId()
            {
                return m_StreamId;
            }
            public void Send(CBuffer data)
            {
                // Data is queued only while connected with the send side open and is ignored
                // otherwise; the actual send happens later in OnWrite on the network thread.
                if (m_Connected && !m_SendClosed)
                {
                    m_SendList.Add(data);
                }
            }
            public void Shutdown()
            {
                // The flag makes repeated calls do nothing after the first half-close.
                if (!m_SendClosed)
                {
                    m_SendClosed = true;
                    m_Socket.Shutdown(SocketShutdown.Send);
                    TryDestroy();
                }
            }

            public void CloseRecv()
            {
                if (!m_RecvClosed)
                {
                    m_RecvClosed = true;
                    m_Socket.Shutdown(SocketShutdown.Receive);
                    TryDestroy();
                }
            }

            public void DropSend(bool drop)
            {
                throw new Exception("not implement DropSend");
            }
            /// <summary>
            /// Turns on ciphering for bytes read and written from now on, seeding both directions
            /// with the same byte.
            /// </summary>
            public void SetNetworkEncryptCipher(byte cipher)
            {
                m_EnableEncrypt = true;
                m_ReadCipher = m_WriteCipher = cipher;
            }
            /// <summary>
            /// Zero-timeout checks in a fixed order: read, then write, then error. Any exception
            /// from a check or a handler ends the stream through OnError.
            /// </summary>
            public bool Poll()
            {
                bool hasWork = false;

                try
                {
                    if (NeedCheckRead() && m_Socket.Poll(0, SelectMode.SelectRead))
                    {
                        OnRead();
                        hasWork = true;
                    }
                    if (NeedCheckWrite() && m_Socket.Poll(0, SelectMode.SelectWrite))
                    {
                        OnWrite();
                        hasWork = true;
                    }
                    if (NeedCheckError() && m_Socket.Poll(0, SelectMode.SelectError))
                    {
                        OnError();
                        hasWork = true;
                    }
                }
                catch
                {
                    OnError();
                }


                return hasWork;
            }
        }
    }
}
