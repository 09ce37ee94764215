// Stand-in for a DTS SLICE data recorder, which cannot be had here. It speaks the SLICE multicast
// protocol with its own socket code: it answers DISCOVER, and a SET with its own serial, with DEVICE,
// keeping its settings in memory.
// SliceDevice.exe <adapterIP> <serial> <ip> <mask> <gateway> [<serial> <ip> <mask> <gateway>]...
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class SliceDevice
{
    private static readonly IPEndPoint Group = new IPEndPoint(IPAddress.Parse("239.192.40.95"), 4095);

    private readonly UdpClient _client = new UdpClient();

    public string Serial, IP, Mask, Gateway;

    public SliceDevice(IPAddress adapterIP, string serial, string ip, string mask, string gateway)
    {
        Serial = serial;
        IP = ip;
        Mask = mask;
        Gateway = gateway;
        _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        _client.Client.Bind(new IPEndPoint(IPAddress.Any, Group.Port));
        _client.JoinMulticastGroup(Group.Address, adapterIP);
        _client.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, adapterIP.GetAddressBytes());
        new Thread(Answer) { IsBackground = true }.Start();
    }

    private void Answer()
    {
        while (true)
        {
            IPEndPoint sender = null;
            string[] fields = Encoding.ASCII.GetString(_client.Receive(ref sender)).Split(' ');
            if (fields[0] == "SET" && fields.Length == 5 && fields[1] == Serial)
            {
                IP = fields[2];
                Mask = fields[3];
                Gateway = fields[4];
            }
            else if (fields[0] != "DISCOVER")
                continue;
            byte[] reply = Encoding.ASCII.GetBytes(string.Join(" ", "DEVICE", Serial, IP, Mask, Gateway));
            _client.Send(reply, reply.Length, Group);
        }
    }

    public static void Main(string[] args)
    {
        for (int i = 1; i + 3 < args.Length; i += 4)
            new SliceDevice(IPAddress.Parse(args[0]), args[i], args[i + 1], args[i + 2], args[i + 3]);
        Thread.Sleep(Timeout.Infinite);
    }
}
