/*
 * A queueable command that, when executed, passes its stored stream id, IP, port and parser to
 * NetworkMgr_NetworkThread.Inst.CreateTCPClient.
 */
namespace BRASABEX.Engine.Network {
    public class CreateTCPClient_NetworkThread : ICommand {
        private int m_StreamId;
        private string m_IP;
        private ushort m_Port;
        private INetworkStreamParser_NetworkThread m_Parser;

        public CreateTCPClient_NetworkThread(int streamId, string ip, ushort port, INetworkStreamParser_NetworkThread parser) {
            m_StreamId = streamId;
            m_IP = ip;
            m_Port = port;
            m_Parser = parser;
        }
    
        public void Execute() {
            NetworkMgr_NetworkThread.Inst.CreateTCPClient(m_StreamId, m_IP, m_Port, m_Parser);
        }
    }
}
