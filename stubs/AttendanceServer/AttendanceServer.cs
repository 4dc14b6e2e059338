// Stand-in for the attendance server that the screen connects to on TCP port 65530: it sends each
// packet it is given to every connected screen, one UTF-8 line per packet, "<packetType>\t<payload>\n"
// (the wire format of the NetworkComms stand-in in stubs/NetworkComms).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AttendanceServer
{
    public class AttendanceServer
    {
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            var accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (var client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        /// <summary>
        /// Number of screens connected now.
        /// </summary>
        public int ClientCount
        {
            get { lock (clients) { return clients.Count; } }
        }

        /// <summary>
        /// Sends "<PacketType> <json>" (as typed) to every connected screen; a screen that is gone is dropped.
        /// </summary>
        public void Send(string line)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            if (space <= 0)
                return;
            byte[] data = Encoding.UTF8.GetBytes(line.Substring(0, space) + "\t" + line.Substring(space + 1).Trim() + "\n");
            lock (clients)
            {
                foreach (var client in clients.ToArray())
                {
                    try
                    {
                        client.GetStream().Write(data, 0, data.Length);
                    }
                    catch (Exception)
                    {
                        client.Close();
                        clients.Remove(client);
                    }
                }
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    Console.WriteLine("screen connected: " + client.Client.RemoteEndPoint);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public static void Main(string[] args)
        {
            Console.InputEncoding = Encoding.UTF8;
            int port = args.Length > 0 ? int.Parse(args[0]) : 65530;
            var server = new AttendanceServer();
            server.Start(port);
            Console.WriteLine("attendance server stand-in on 127.0.0.1:" + port + "; type lines such as:");
            Console.WriteLine("DeviceInfo {\"SchoolName\":\"阳光幼儿园\",\"DeviceCount\":3}");
            Console.WriteLine("CreditCard {\"DisplayIndex\":1,\"Name\":\"王小明\",\"ClassName\":\"大一班\",\"Photo\":\"\",\"Time\":\"2026-12-14 08:01:00\"}");
            string line;
            while ((line = Console.ReadLine()) != null)
                server.Send(line);
            server.Stop();
        }
    }
}
