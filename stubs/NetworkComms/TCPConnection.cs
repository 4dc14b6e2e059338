// Stand-in for the NetworkCommsDotNet library: a TCP connection that receives text packets.
// Wire format: one UTF-8 line per packet, "<packetType>\t<payload>\n". A background reader thread
// hands each packet to the global handlers of its type (see NetworkComms); when the peer closes
// or an error happens the connection's ConnectionInfo goes to Shutdown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NetworkCommsDotNet.Connections.TCP
{
    public class TCPConnection : Connection
    {
        private const int ConnectTimeoutMilliseconds = 5000;

        private static readonly object registryLock = new object();
        private static readonly Dictionary<ConnectionInfo, TCPConnection> live = new Dictionary<ConnectionInfo, TCPConnection>();

        private readonly TcpClient client;
        private bool closed;

        private TCPConnection(ConnectionInfo connectionInfo, TcpClient client)
            : base(connectionInfo)
        {
            this.client = client;
        }

        /// <summary>
        /// Returns the live connection made with this ConnectionInfo, or connects to its address and
        /// port. Throws when the connection cannot be made (or, with establishIfRequired false,
        /// returns null when there is no live connection).
        /// </summary>
        public static TCPConnection GetConnection(ConnectionInfo connectionInfo, bool establishIfRequired = true)
        {
            if (connectionInfo == null) throw new ArgumentNullException("connectionInfo");

            lock (connectionInfo)
            {
                lock (registryLock)
                {
                    TCPConnection existing;
                    if (live.TryGetValue(connectionInfo, out existing) && connectionInfo.ConnectionState == ConnectionState.Established)
                        return existing;
                }
                if (!establishIfRequired) return null;

                connectionInfo.ConnectionState = ConnectionState.Establishing;
                TcpClient client = new TcpClient();
                try
                {
                    IAsyncResult ar = client.BeginConnect(connectionInfo.RemoteAddress, connectionInfo.RemotePort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeoutMilliseconds))
                        throw new SocketException((int)SocketError.TimedOut);
                    client.EndConnect(ar);
                    client.NoDelay = true;
                }
                catch
                {
                    client.Close();
                    connectionInfo.ConnectionState = ConnectionState.Shutdown;
                    throw;
                }

                TCPConnection connection = new TCPConnection(connectionInfo, client);
                lock (registryLock)
                {
                    live[connectionInfo] = connection;
                    connectionInfo.ConnectionState = ConnectionState.Established;
                }

                Thread reader = new Thread(connection.ReadPackets);
                reader.Name = "TCPConnection reader " + connectionInfo.RemoteAddress + ":" + connectionInfo.RemotePort;
                reader.IsBackground = true;
                reader.Start();
                return connection;
            }
        }

        protected override void Close()
        {
            MarkShutdown();
        }

        private void ReadPackets()
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false));
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Length == 0) continue;
                    int tab = line.IndexOf('\t');
                    string packetType = tab < 0 ? line : line.Substring(0, tab);
                    string payload = tab < 0 ? string.Empty : line.Substring(tab + 1);
                    NetworkComms.Dispatch(packetType, this, payload);
                }
            }
            catch (Exception)
            {
                // A read error ends the connection like a close by the peer.
            }
            MarkShutdown();
        }

        /// <summary>
        /// Closes the socket once; the ConnectionInfo goes to Shutdown only while this is still its
        /// current connection, so a late reader cannot spoil a newer connection's state.
        /// </summary>
        private void MarkShutdown()
        {
            lock (registryLock)
            {
                if (closed) return;
                closed = true;
                TCPConnection current;
                if (live.TryGetValue(ConnectionInfo, out current) && current == this)
                {
                    live.Remove(ConnectionInfo);
                    ConnectionInfo.ConnectionState = ConnectionState.Shutdown;
                }
            }
            try
            {
                // Shutdown wakes a reader blocked in a receive before the socket is closed.
                client.Client.Shutdown(SocketShutdown.Both);
            }
            catch (Exception)
            {
            }
            client.Close();
        }
    }
}
