/*
 * When executed on the network thread, switches on the stream cipher, seeded with the stored byte,
 * for the stream with the stored id; an unknown id does nothing.
 */
namespace BRASABEX.Engine.Network
{
    public class SetNetworkEncryptCipher_NetworkThread : ICommand
    {
        private int m_StreamId;
        private byte m_Cipher;

        public SetNetworkEncryptCipher_NetworkThread(int streamId, byte cipher)
        {
            m_StreamId = streamId;
            m_Cipher = cipher;
        }

        public void Execute()
        {
            INetworkStream_NetworkThread stream = NetworkMgr_NetworkThread.Inst.GetNetworkStreamByStreamId(m_StreamId);
            if (stream != null)
            {
                stream.SetNetworkEncryptCipher(m_Cipher);
            }
        }
    }
}
