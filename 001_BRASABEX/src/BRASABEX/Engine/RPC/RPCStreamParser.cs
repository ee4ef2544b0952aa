/*
 * Cuts RPC frames out of the receive buffer on the network thread. A frame is a u16 little-endian
 * body length followed by the body: a u16 RPC id and the packed arguments. Each whole body becomes
 * a CBuffer of its own; a body shorter than the id is bad data.
 */
using System.Collections.Generic;
using BRASABEX.Engine.Common;
using BRASABEX.Engine.Network;

namespace BRASABEX.Engine.RPC
{
    public class RPCStreamParser : INetworkStreamParser_NetworkThread
    {
        public const int HEADER_SIZE = 2;

        public List<object> BRASABEXParse(CBuffer recvBuffer)
        {
            List<object> packets = new List<object>();
            ushort len;
            while (recvBuffer.TryGet(out len, 0))
            {
                if (len < 2)
                    return null;
                byte[] body;
                if (!recvBuffer.CopyBytes(out body, HEADER_SIZE, len))
                    break;
                recvBuffer.Skip(HEADER_SIZE + len);
                CBuffer packet = new CBuffer(len, len);
                packet.Write(body);
                packets.Add(packet);
            }
            return packets;
        }
    }
}
