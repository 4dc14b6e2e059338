// Stand-in for the NetworkCommsDotNet library: the process-wide table of packet handlers, keyed by
// packet type. Received packets are handed to every handler registered for their type; packets
// of a type nobody registered are dropped.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NetworkCommsDotNet.Connections;

namespace NetworkCommsDotNet
{
    public static class NetworkComms
    {
        public delegate void PacketHandlerCallBackDelegate<T>(PacketHeader packetHeader, Connection connection, T incomingObject);

        private static readonly object handlersLock = new object();
        private static readonly Dictionary<string, List<Action<PacketHeader, Connection, string>>> handlers =
            new Dictionary<string, List<Action<PacketHeader, Connection, string>>>();

        public static bool GlobalIncomingPacketHandlerExists(string packetTypeStr)
        {
            lock (handlersLock)
            {
                return packetTypeStr != null && handlers.ContainsKey(packetTypeStr);
            }
        }

        /// <summary>
        /// Adds a handler for a packet type. Payloads are text, so only T = string is supported.
        /// </summary>
        public static void AppendGlobalIncomingPacketHandler<T>(string packetTypeStr, PacketHandlerCallBackDelegate<T> handler)
        {
            if (packetTypeStr == null) throw new ArgumentNullException("packetTypeStr");
            if (handler == null) throw new ArgumentNullException("handler");
            if (typeof(T) != typeof(string)) throw new NotSupportedException("Only string packets are supported.");

            Action<PacketHeader, Connection, string> call = (header, connection, payload) => handler(header, connection, (T)(object)payload);
            lock (handlersLock)
            {
                List<Action<PacketHeader, Connection, string>> list;
                if (!handlers.TryGetValue(packetTypeStr, out list))
                {
                    list = new List<Action<PacketHeader, Connection, string>>();
                    handlers.Add(packetTypeStr, list);
                }
                list.Add(call);
            }
        }

        /// <summary>
        /// Runs the handlers of the packet's type on the calling (reader) thread. A handler that
        /// throws is reported to Trace and does not stop the others or the reader.
        /// </summary>
        internal static void Dispatch(string packetType, Connection connection, string payload)
        {
            Action<PacketHeader, Connection, string>[] calls;
            lock (handlersLock)
            {
                List<Action<PacketHeader, Connection, string>> list;
                if (!handlers.TryGetValue(packetType, out list)) return;
                calls = list.ToArray();
            }

            foreach (Action<PacketHeader, Connection, string> call in calls)
            {
                try
                {
                    call(new PacketHeader(packetType), connection, payload);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Packet handler for " + packetType + " failed: " + ex);
                }
            }
        }
    }
}
