/*
 * Cuts whole packets out of a stream's receive buffer on the network thread. It skips the bytes it
 * takes, leaves a partial packet in place, returns an empty list when no packet is whole and null
 * for bad data, which closes the stream.
 */
using System.Collections.Generic;
using BRASABEX.Engine.Common;

namespace BRASABEX.Engine.Network
{
    public interface INetworkStreamParser_NetworkThread
    {
        List<object> BRASABEXParse(CBuffer recvBuffer);
    }
}
