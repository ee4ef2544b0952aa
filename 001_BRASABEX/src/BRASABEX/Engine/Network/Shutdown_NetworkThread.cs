/*
 * When executed on the network thread, shuts the send side of the stream with the stored id;
 * an unknown id does nothing.
 */
namespace BRASABEX.Engine.Network
{
    public class Shutdown_NetworkThread : ICommand
    {
        private int m_StreamId;

        public Shutdown_NetworkThread(int streamId)
        {
            m_StreamId = streamId;
        }

        public void Execute()
        {
            INetworkStream_NetworkThread stream = NetworkMgr_NetworkThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null)
            {
                stream.Shutdown();
            }
        }
    }
}
