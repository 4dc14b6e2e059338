/*
 * Passes the text of each "CreditCard" packet to the subscribers of the static OnDataArrival
 * event, which every instance shares; header and connection are ignored.
 */
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;

namespace SylaBex.Attendance.Screen
{
    /// <summary>
    /// 刷卡消息
    /// </summary>
    public class CreditCardHandler : IHandler
    {
        public static event OnDataArrivalEventHandler OnDataArrival;

        public string CommandName
        {
            get { return "CreditCard"; }
        }

        public void Process(PacketHeader header, Connection connection, string message)
        {
            // Reading the event into a local means an unsubscribe after the null check cannot null
            // the delegate being called.
            var handler = OnDataArrival;
            if (handler != null)
                handler(message);
        }
    }
}
