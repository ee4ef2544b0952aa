/*
 * The main-thread mirror of a stream: keyed by its id, it takes the events posted by the network
 * thread and passes them to its handler.
 */
namespace BRASABEX.Engine.Network
{
    public interface INetworkStream_MainThread : INetworkStream
    {
        int GetStreamId();
        void OnConnected();
        void OnConnectFailed();
        void OnDisconnected();
        void OnDataReceived(object data);
    }
}
