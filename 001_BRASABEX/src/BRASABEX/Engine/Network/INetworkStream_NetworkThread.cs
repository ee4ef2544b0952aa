/*
 * A stream owned by the network thread, keyed by its id; Poll does its pending socket work and
 * returns true when there was any.
 */
namespace BRASABEX.Engine.Network
{
    public interface INetworkStream_NetworkThread : INetworkStream
    {
        int GetStreamId();
        bool Poll();
    }
}
