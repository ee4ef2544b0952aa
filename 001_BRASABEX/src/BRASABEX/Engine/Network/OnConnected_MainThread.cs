/*
 * When executed, finds the main-thread stream for the stored id and calls OnConnected; if no
 * stream has that id, nothing happens.
 */
namespace BRASABEX.Engine.Network {
    public class OnConnected_MainThread : ICommand {
        private int m_StreamId;

        public OnConnected_MainThread(int streamId) {
            m_StreamId = streamId;
        }

        public void Execute() {
            INetworkStream_MainThread stream = NetworkMgr_MainThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null) {
                stream.OnConnected();
            }
        }
    }
}
