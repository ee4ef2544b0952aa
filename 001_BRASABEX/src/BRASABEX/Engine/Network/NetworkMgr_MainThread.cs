/*
 * Main-thread side of TCP networking. CreateTCPClient gives each stream a rising id, registers it
 * in the id map, and queues a create command to NetworkMgr_NetworkThread. Stream operations become
 * network-thread commands keyed by that id. OnConnected, OnDataReceived and the related methods
 * pass events on to the caller's handler. Commands added through AddCommand run when Loop is
 * called. A stream leaves the map once both its send and receive sides are closed.
 */
using System.Collections.Generic;

namespace BRASABEX.Engine.Network
{
    public class NetworkMgr_MainThread
    {
        /// <summary>
        /// Single instance, created when the type is first used.
        /// </summary>
        public static NetworkMgr_MainThread Inst => m_Inst;

        // main logic

        private static NetworkMgr_MainThread m_Inst = new NetworkMgr_MainThread();

        private class NetworkStream_MainThread : INetworkStream_MainThread
        {
            private int m_StreamId;
            private INetworkStreamHandler_MainThread m_Handler;
            /// <summary>
            /// Set only by OnConnected. Until then, Send discards data instead of queuing it.
            /// </summary>
            private bool m_Connected;
            private bool m_RecvClosed;
            private bool m_SendClosed;
            private bool m_DropSend;

            /// <summary>
            /// The ip and port are not kept here; they travel only in the create command.
            /// </summary>
            public NetworkStream_MainThread(int streamId, string ip, ushort port, INetworkStreamHandler_MainThread handler)
            {
                m_StreamId = streamId;
                m_Handler = handler;
            }

            private void Destroy()
            {
                NetworkMgr_MainThread.Inst.RemoveStream(this);
            }

            /// <summary>
            /// Removal waits for both sides. For example, after Shutdown alone the stream stays
            /// findable by id until CloseRecv or OnDisconnected.
            /// </summary>
            private void TryDestroy()
            {
                if (m_RecvClosed && m_SendClosed)
                    Destroy();
            }

            // interface INetworkStream_MainThread implementation

            public int GetStreamId()
            {
                return m_StreamId;
            }

            // interface INetworkStream implementation

            public void Send(BRASABEX.Engine.Common.CBuffer data)
            {
                // Data is silently dropped before connection, after Shutdown, or while
                // DropSend(true) is in effect.
                if (m_Connected && !m_SendClosed && !m_DropSend)
                    NetworkMgr_NetworkThread.Inst.AddCommand(new Send_NetworkThread(m_StreamId, data));
            }

            public void DropSend(bool drop)
            {
                m_DropSend = drop;
            }

            public void Shutdown()
            {
                // The guard means repeated Shutdown calls queue only one command.
                if (!m_SendClosed)
                {
                    NetworkMgr_NetworkThread.Inst.AddCommand(new Shutdown_NetworkThread(m_StreamId));
                    m_SendClosed = true;
                    TryDestroy();
                }
            }

            public void CloseRecv()
            {
                if (!m_RecvClosed)
                {
                    // The handler hears OnDisconnected right away on a local close. The flag stops
                    // repeat calls of this method from queuing or reporting it again.
                    NetworkMgr_NetworkThread.Inst.AddCommand(new CloseRecv_NetworkThread(m_StreamId));
                    m_RecvClosed = true;
                    m_Handler.OnDisconnected(this);
                    TryDestroy();
                }
            }

            public void SetNetworkEncryptCipher(byte cipher)
            {
                NetworkMgr_NetworkThread.Inst.AddCommand(new SetNetworkEncryptCipher_NetworkThread(m_StreamId, cipher));
            }

            // interface INetworkStreamHandler_NetworkThread implementation

            public void OnConnected()
            {
                m_Connected = true;
                m_Handler.OnConnected(this);
            }

            public void OnConnectFailed()
            {
                m_Handler.OnConnectFailed(this);
            }

            public void OnDisconnected()
            {
                m_RecvClosed = true;
                m_Handler.OnDisconnected(this);
                TryDestroy();
            }

            public void OnDataReceived(object data)
            {
                m_Handler.OnDataReceived(this, data);
            }
        }

        /// <summary>
        /// Ids start at 1 and only grow, so 0 is never assigned and a removed id is not reused.
        /// </summary>
        private int m_NextStreamId = 1;
        private Dictionary<int, INetworkStream_MainThread> m_Id2Stream = new Dictionary<int, INetworkStream_MainThread>();
        private CommandList m_CommandList = new CommandList();

        private int GenerateStreamId()
        {
            return m_NextStreamId++;
        }

        private void AddStream(INetworkStream_MainThread stream)
        {
            // Dictionary.Add throws on a duplicate id; ids stay unique because they only increase.
            m_Id2Stream.Add(stream.GetStreamId(), stream);
        }

        private void RemoveStream(INetworkStream_MainThread stream)
        {
            m_Id2Stream.Remove(stream.GetStreamId());
        }

        /// <summary>
        /// Returns null for ids that were never assigned or whose stream has been removed.
        /// </summary>
        public INetworkStream_MainThread GetNetworkStreamByStreamId(int streamId)
        {
            INetworkStream_MainThread stream;
            if (m_Id2Stream.TryGetValue(streamId, out stream))
                return stream;
            return null;
        }

        public void AddCommand(ICommand cmd)
        {
            m_CommandList.AddCommand(cmd);
        }

        public void Loop()
        {
            m_CommandList.ExecuteWithPerformanceCheck();
        }

        public INetworkStream CreateTCPClient(string ip, ushort port, 
            INetworkStreamHandler_MainThread handler, INetworkStreamParser_NetworkThread parser)
        {
            var streamId = GenerateStreamId();
            var stream = new NetworkStream_MainThread(streamId, ip, port, handler);
            // Registered before the create command is queued, so any later lookup by this id finds
            // the stream.
            AddStream(stream);
            NetworkMgr_NetworkThread.Inst.AddCommand(new CreateTCPClient_NetworkThread(streamId, ip, port, parser));
            return stream;
        }
    }
}
