/*
 * What a caller can do with a stream on either thread: queue data, drop or stop sending, close the
 * receive side and switch on the stream cipher.
 */
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine.Network
{
    public interface INetworkStream
    {
        void Send(CBuffer data);
        void DropSend(bool drop);
        void Shutdown();
        void CloseRecv();
        void SetNetworkEncryptCipher(byte cipher);
    }
}
