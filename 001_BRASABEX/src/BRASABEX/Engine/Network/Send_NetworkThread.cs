/*
 * When executed on the network thread, queues the buffer on the stream with the stored id;
 * an unknown id does nothing.
 */
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine.Network
{
    public class Send_NetworkThread : ICommand
    {
        private int m_StreamId;
        private CBuffer m_Data;

        public Send_NetworkThread(int streamId, CBuffer data)
        {
            m_StreamId = streamId;
            m_Data = data;
        }

        public void Execute()
        {
            INetworkStream_NetworkThread stream = NetworkMgr_NetworkThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null)
            {
                stream.Send(m_Data);
            }
        }
    }
}
