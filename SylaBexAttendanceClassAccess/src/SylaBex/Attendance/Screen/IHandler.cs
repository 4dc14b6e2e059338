/*
 * Defines the contract a string packet handler must meet so MessageHandler.Add can register it
 * with NetworkComms.
 */
using System.Windows.Forms;
using NetworkCommsDotNet;
using NetworkCommsDotNet.Connections;

namespace SylaBex.Attendance.Screen
{
    public interface IHandler
    {
        string CommandName { get; }
        void Process(PacketHeader header, Connection connection, string message);
    }
}
