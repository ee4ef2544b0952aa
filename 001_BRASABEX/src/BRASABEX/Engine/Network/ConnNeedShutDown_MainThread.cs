/*
 * When executed, finds the main-thread stream for the stored id and calls its Shutdown; if no
 * stream has that id, nothing happens.
 */
namespace BRASABEX.Engine.Network {
    public class ConnNeedShutDown_MainThread : ICommand {
        private int m_StreamId;

        public ConnNeedShutDown_MainThread(int streamId) {
            m_StreamId = streamId;
        }

        public void Execute() {
            INetworkStream_MainThread connection = NetworkMgr_MainThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (connection != null) {
                connection.Shutdown();
            }
        }
    }
}
