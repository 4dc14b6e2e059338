// Stand-in for the NetworkCommsDotNet library: the header of a received packet, which here only
// carries the packet type.
namespace NetworkCommsDotNet
{
    public class PacketHeader
    {
        public PacketHeader(string packetType)
        {
            PacketType = packetType;
        }

        public string PacketType { get; private set; }
    }
}
