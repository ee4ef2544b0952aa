/*
 * One RPC connection to a server over the TCP transport, used from Lua. Connect opens the stream
 * with an RPCStreamParser; the connect, failure and disconnect callbacks get the connection on
 * the main thread. Send packs an RPC id and its arguments into one frame (see RPCStreamParser and
 * CRPC). Each received frame is unpacked by the format of the handler registered for its id and
 * the handler's Lua function is called with the values.
 */
using System;
using BRASABEX.Engine.Common;
using BRASABEX.Engine.Network;
using XLua;

namespace BRASABEX.Engine.RPC
{
    public class RPCConnection : INetworkStreamHandler_MainThread
    {
        public const short MAX_RPCID = short.MaxValue;

        public Action<RPCConnection> onConnected;
        public Action<RPCConnection> onConnectFailed;
        public Action<RPCConnection> onDisconnected;

        /// <summary>
        /// Handlers for incoming RPCs, keyed by RPC id; Dispatch looks up each received frame's id
        /// here to get its format and Lua function.
        /// </summary>
        private CLuaUnpackInfoTable m_UnpackTable = new CLuaUnpackInfoTable();
        /// <summary>
        /// The one live stream; handler callbacks compare against it, so events from a stream
        /// already closed or replaced are ignored.
        /// </summary>
        private INetworkStream m_Stream;
        /// <summary>
        /// Set only by OnConnected, so Send returns false while a connect is still pending.
        /// </summary>
        private bool m_Connected;
        /// <summary>
        /// Kept so that a stream created by a later Connect starts with the same drop setting.
        /// </summary>
        private bool m_DropSend;

        public RPCConnection(Action<RPCConnection> connected, Action<RPCConnection> connectFailed, Action<RPCConnection> disconnected)
        {
            onConnected = connected;
            onConnectFailed = connectFailed;
            onDisconnected = disconnected;
        }

        public void Connect(string ip, ushort port)
        {
            // Any earlier stream is closed first; from then on its late events no longer match
            // m_Stream.
            Close();
            m_Stream = NetworkMgr_MainThread.Inst.CreateTCPClient(ip, port, this, new RPCStreamParser());
            m_Stream.DropSend(m_DropSend);
        }

        // Closes both sides at once, without the disconnect callback.
        public void Close()
        {
            INetworkStream stream = m_Stream;
            if (stream != null)
            {
                // The field is cleared before the stream is shut, so any callback that shutdown
                // triggers is ignored by the stream checks.
                m_Stream = null;
                m_Connected = false;
                stream.Shutdown();
                stream.CloseRecv();
            }
        }

        public void DropSend(bool drop)
        {
            m_DropSend = drop;
            if (m_Stream != null)
                m_Stream.DropSend(drop);
        }

        public void AddUnPackFunc(short nFuncId, string lpszTableName, string lpszFuncName, string lpszArgFormat, LuaFunction LuaRef)
        {
            m_UnpackTable.AddUnPackFunc(nFuncId, lpszTableName, lpszFuncName, lpszArgFormat, LuaRef);
        }

        public void ResetUnPackFunc(short nFuncId, LuaFunction FuncRef)
        {
            m_UnpackTable.ResetUnPackFunc(nFuncId, FuncRef);
        }

        // False when not connected or the arguments do not fit the format.
        public bool Send(ushort nFuncId, string lpszArgFormat, params object[] args)
        {
            if (m_Stream == null || !m_Connected)
                return false;
            CBuffer buf = CBufferMgr.Inst.CreateBuffer();
            try
            {
                // Placeholder for the body length, patched once the arguments are packed.
                buf.Write((ushort)0);
                buf.Write(nFuncId);
                CRPC.Pack(buf, lpszArgFormat, args);
                // The length excludes the 2-byte length field itself; an id plus format "ib" gives
                // DataLength 9 and len 2+4+1 = 7.
                int len = buf.DataLength - RPCStreamParser.HEADER_SIZE;
                if (len > ushort.MaxValue)
                    throw new RPCException("RPC frame too long: " + len);
                // Written little-endian over the placeholder: 7 becomes bytes 0x07 0x00.
                buf.Data[buf.Offset] = (byte)len;
                buf.Data[buf.Offset + 1] = (byte)(len >> 8);
            }
            catch (Exception e)
            {
                Debugger.LogError(string.Format("RPC {0} not sent: {1}", nFuncId, e.Message));
                // On failure the buffer goes back to the manager here; on success it is handed to
                // the stream instead.
                CBufferMgr.Inst.ReleaseBuffer(buf);
                return false;
            }
            m_Stream.Send(buf);
            return true;
        }

        private void Dispatch(CBuffer packet)
        {
            int start = 0;
            ushort id;
            // The result is not checked because RPCStreamParser rejects any body shorter than the
            // 2-byte id.
            packet.TryGet(out id, ref start);
            LuaUnPackInfo info = m_UnpackTable.GetUnPackInfo(id);
            if (info == null || info.m_luaFunc == null)
            {
                Debugger.LogError("RPC without handler: " + id);
                return;
            }
            object[] args = CRPC.Unpack(packet, ref start, info.m_szArgFormat);
            // Leftover bytes count as a mismatch: a 9-byte body unpacked by "i" stops at 6, so the
            // frame is dropped.
            if (args == null || start != packet.DataLength)
            {
                Debugger.LogError(string.Format("RPC {0} {1}.{2}: data does not match format {3}", id, info.m_szTableName, info.m_szFuncName, info.m_szArgFormat));
                return;
            }
            // Counted before the call, so a call whose Lua function throws is still counted.
            info.m_nCount++;
            try
            {
                info.m_luaFunc.Call(args);
            }
            catch (Exception e)
            {
                // Lua errors are logged and do not leave Dispatch.
                Debugger.LogException(e);
            }
        }

        void INetworkStreamHandler_MainThread.OnConnected(INetworkStream stream)
        {
            if (stream != m_Stream)
                return;
            m_Connected = true;
            if (onConnected != null)
                onConnected(this);
        }

        void INetworkStreamHandler_MainThread.OnConnectFailed(INetworkStream stream)
        {
            if (stream != m_Stream)
                return;
            // m_Connected was never set, so only the stream is dropped; both of its sides are
            // closed.
            m_Stream = null;
            stream.Shutdown();
            stream.CloseRecv();
            if (onConnectFailed != null)
                onConnectFailed(this);
        }

        void INetworkStreamHandler_MainThread.OnDisconnected(INetworkStream stream)
        {
            if (stream != m_Stream)
                return;
            // With the stream cleared, Send returns false until Connect is called again.
            m_Stream = null;
            m_Connected = false;
            stream.Shutdown();
            if (onDisconnected != null)
                onDisconnected(this);
        }

        void INetworkStreamHandler_MainThread.OnDataReceived(INetworkStream stream, object data)
        {
            // The cast holds because RPCStreamParser yields one CBuffer per frame.
            if (stream == m_Stream)
                Dispatch((CBuffer)data);
        }
    }
}
