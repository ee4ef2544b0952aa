/*
 * Receives a stream's connect, failure, disconnect and packet events on the main thread.
 */
namespace BRASABEX.Engine.Network
{
    public interface INetworkStreamHandler_MainThread
    {
        void OnConnected(INetworkStream stream);
        void OnConnectFailed(INetworkStream stream);
        void OnDisconnected(INetworkStream stream);
        void OnDataReceived(INetworkStream stream, object data);
    }
}
