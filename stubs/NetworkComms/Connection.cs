// Stand-in for the NetworkCommsDotNet library: the base of a connection, with its ConnectionInfo
// and a way to close it.
namespace NetworkCommsDotNet.Connections
{
    public abstract class Connection
    {
        protected Connection(ConnectionInfo connectionInfo)
        {
            ConnectionInfo = connectionInfo;
        }

        public ConnectionInfo ConnectionInfo { get; private set; }

        /// <summary>
        /// Closes the connection; its ConnectionInfo then reports Shutdown. The arguments are
        /// accepted for the callers' sake and have no effect.
        /// </summary>
        public void CloseConnection(bool closeDueToError, int logLocation = 0)
        {
            Close();
        }

        protected abstract void Close();
    }
}
