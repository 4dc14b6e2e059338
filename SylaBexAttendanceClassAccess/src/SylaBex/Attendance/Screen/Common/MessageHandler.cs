/*
 * Registers an IHandler as a global NetworkComms packet handler for string messages, keyed by the
 * handler's command name.
 */
using NetworkCommsDotNet;

namespace SylaBex.Attendance.Screen.Common
{
    public class MessageHandler
    {
        /// <summary>
        /// 内部调用进程向本进程发送文本消息
        /// </summary>
        public static void Add(IHandler handler)
        {
            // The existence check skips a handler whose CommandName is already registered, so the
            // first one keeps receiving those packets.
            if (!NetworkComms.GlobalIncomingPacketHandlerExists(handler.CommandName))
                NetworkComms.AppendGlobalIncomingPacketHandler<string>(handler.CommandName, handler.Process);
        }
    }
}
