// Stand-in for the NetworkCommsDotNet library: the remote end point of a connection and the state
// of the connection made to it.
namespace NetworkCommsDotNet
{
    public enum ConnectionState
    {
        Undefined,
        Establishing,
        Established,
        Shutdown
    }

    /// <summary>
    /// Where to connect (address and port, as given) and the state of the latest connection made
    /// with this object; the state goes back to Shutdown when that connection ends, so the same
    /// object can be passed to GetConnection again to reconnect.
    /// </summary>
    public class ConnectionInfo
    {
        private volatile ConnectionState connectionState = ConnectionState.Undefined;

        public ConnectionInfo(string remoteIPAddress, int remotePort)
        {
            RemoteAddress = remoteIPAddress;
            RemotePort = remotePort;
        }

        public ConnectionState ConnectionState
        {
            get { return connectionState; }
            internal set { connectionState = value; }
        }

        internal string RemoteAddress { get; private set; }

        internal int RemotePort { get; private set; }
    }
}
