/*
 * Passes the text of each "DeviceInfo" packet to the subscribers of the static OnDataArrival
 * event, which every instance shares; header and connection are ignored.
 */
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;

namespace SylaBex.Attendance.Screen
{
    /// <summary>
    /// 设备信息消息
    /// </summary>
    public class DeviceInfoHandler : IHandler
    {
        public static event OnDataArrivalEventHandler OnDataArrival;

        public string CommandName
        {
            get { return "DeviceInfo"; }
        }

        public void Process(PacketHeader header, Connection connection, string message)
        {
            // The local copy keeps the checked delegate and the invoked delegate the same, even if
            // a subscriber leaves in between.
            var handler = OnDataArrival;
            if (handler != null)
                handler(message);
        }
    }
}
