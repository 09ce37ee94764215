/*
 * Wraps one UDP socket bound to the port on all interfaces and joined to the multicast group
 * through one adapter; sends go to the group out of that adapter. Receiving is a chain of
 * BeginReceive calls in which each callback raises MessageReceived and then starts the next.
 * Dispose and the chain's restart share a lock on the client, so no receive starts after disposal.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FW_Test_Utility
{
    /// <summary>
    /// Sends and receives the SLICE multicast messages on one network adapter.
    /// </summary>
    public class SLICEMulticastService : ServiceBase, IDisposable
    {
        public static readonly IPAddress GroupAddress = IPAddress.Parse("239.192.40.95");

        public event Action<string> MessageReceived;

        private readonly UdpClient _client = new UdpClient();
        private readonly IPEndPoint _group;
        private IPAddress _adapterIP;
        private bool _disposed;

        public SLICEMulticastService(int port, IPAddress adapterIP)
        {
            _group = new IPEndPoint(GroupAddress, port);
            // ReuseAddress lets other sockets in the same process, such as a second service or
            // SliceDevice objects, bind this port as well.
            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _client.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            JoinGroup(adapterIP);
            _client.BeginReceive(OnReceive, null);
        }

        public void SetAdapterIP(IPAddress adapterIP)
        {
            // Leaves the group on the previously joined adapter before joining through the new
            // one.
            _client.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DropMembership, new MulticastOption(GroupAddress, _adapterIP));
            JoinGroup(adapterIP);
        }

        public void Send(string message)
        {
            byte[] data = Encoding.ASCII.GetBytes(message);
            _client.Send(data, data.Length, _group);
        }

        private void JoinGroup(IPAddress adapterIP)
        {
            _adapterIP = adapterIP;
            _client.JoinMulticastGroup(GroupAddress, adapterIP);
            // MulticastInterface selects the adapter that outgoing group datagrams leave from.
            _client.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, adapterIP.GetAddressBytes());
        }

        private void OnReceive(IAsyncResult result)
        {
            try
            {
                IPEndPoint sender = null;
                byte[] data = _client.EndReceive(result, ref sender);
                MessageReceived?.Invoke(Encoding.ASCII.GetString(data));
            }
            catch (Exception ex)
            {
                // A receive ended by Close during Dispose throws; after disposal this is expected
                // and is not reported.
                if (_disposed)
                    return;
                OnGlobalServiceCallbackError("The SLICE multicast service could not handle a received message.", ex);
            }
            lock (_client)
            {
                if (!_disposed)
                    _client.BeginReceive(OnReceive, null);
            }
        }

        public void Dispose()
        {
            lock (_client)
            {
                _disposed = true;
                _client.Close();
            }
        }
    }
}
