/*
 * When executed, finds the main-thread stream for the stored id and calls OnConnectFailed; if no
 * stream has that id, nothing happens.
 */
namespace BRASABEX.Engine.Network {
    public class OnConnectFailed_MainThread : ICommand {
        private int m_StreamId;

        public OnConnectFailed_MainThread(int streamId) {
            m_StreamId = streamId;
        }

        public void Execute() {
            INetworkStream_MainThread stream = NetworkMgr_MainThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null) {
                stream.OnConnectFailed();
            }
        }
    }
}
