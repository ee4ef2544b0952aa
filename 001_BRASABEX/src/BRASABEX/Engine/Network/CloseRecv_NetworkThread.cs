/*
 * When executed, looks up the stream for the stored id in NetworkMgr_NetworkThread and calls
 * CloseRecv on it; an unknown id does nothing.
 */
namespace BRASABEX.Engine.Network {
    public class CloseRecv_NetworkThread : ICommand {
        private int m_StreamId;

        public CloseRecv_NetworkThread(int streamId) {
            m_StreamId = streamId;
        }
        
        public void Execute() {
            INetworkStream_NetworkThread connection = NetworkMgr_NetworkThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (connection != null) {
                connection.CloseRecv();
            }
        }
    }
}
