/*
 * Carries received data as an untyped object and, when executed, hands it unchanged to
 * OnDataReceived on the main-thread stream for the stored id, if one exists.
 */
namespace BRASABEX.Engine.Network {
    public class OnDataReceived_MainThread : ICommand {
        private int m_StreamId;
        private object m_Data;

        public OnDataReceived_MainThread(int streamId, object data) {
            m_StreamId = streamId;
            m_Data = data;
        }
    
        public void Execute() {
            INetworkStream_MainThread stream = NetworkMgr_MainThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null) {
                stream.OnDataReceived(m_Data);
            }
        }
    }
}
