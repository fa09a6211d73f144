// A plain stand-in for one Buspro device on the LAN, since no real device exists here; it is not a device's firmware.
// Usage: dotnet run --project stubs/BusproDevice -- LOCAL_ADDRESS SUBNET_ID DEVICE_ID
// It answers each valid frame aimed at its IDs (or 255/255) with the request's code + 1, to the sender's IDs.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

var local = IPAddress.Parse(args[0]);
byte subnetID = byte.Parse(args[1]), deviceID = byte.Parse(args[2]);
const int deviceType = 0x0258;
var levels = new byte[4];
var mac = new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77 };

var unicast = NetworkInterface.GetAllNetworkInterfaces().SelectMany(ni => ni.GetIPProperties().UnicastAddresses).First(u => u.Address.Equals(local));
var broadcast = new IPEndPoint(new IPAddress(local.GetAddressBytes().Zip(unicast.IPv4Mask.GetAddressBytes(), (a, m) => (byte)(a | ~m)).ToArray()), 6000);
using var udp = new UdpClient();
udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
udp.EnableBroadcast = true;
udp.Client.Bind(new IPEndPoint(IPAddress.Any, 6000));
Console.WriteLine($"Buspro stand-in {subnetID}/{deviceID} on {broadcast}");

while (true)
{
    var from = new IPEndPoint(IPAddress.Any, 0);
    var frame = udp.Receive(ref from);
    if (frame.Length < 27 || frame[16] != frame.Length - 16 || Encoding.ASCII.GetString(frame, 4, 10) != "HDLMIRACLE"
        || frame[14] != 0xAA || frame[15] != 0xAA
        || Crc(frame, 16, frame.Length - 18) != (frame[^2] << 8 | frame[^1])
        || (frame[17] == subnetID && frame[18] == deviceID)
        || !((frame[23] == subnetID && frame[24] == deviceID) || (frame[23] == 255 && frame[24] == 255)))
        continue;

    int code = frame[21] << 8 | frame[22];
    var content = frame[25..^2];
    var answer = content;
    switch (code)
    {
        case 0x0031 when content[0] >= 1 && content[0] <= levels.Length:
            levels[content[0] - 1] = content[1];
            answer = new byte[] { content[0], 0xF8, content[1] };
            break;
        case 0x0033:
            answer = new[] { (byte)levels.Length }.Concat(levels).ToArray();
            break;
        case 0xE5F7:
            (subnetID, deviceID) = (content[0], content[1]);
            break;
        case 0xF005:
            if (content[..^2].SequenceEqual(mac))
                (subnetID, deviceID) = (content[^2], content[^1]);
            break;
        case 0xF001:
            mac = content;
            break;
        case 0xF003:
            answer = mac;
            break;
    }

    var reply = new byte[27 + answer.Length];
    local.GetAddressBytes().CopyTo(reply, 0);
    Encoding.ASCII.GetBytes("HDLMIRACLE").CopyTo(reply, 4);
    reply[14] = reply[15] = 0xAA;
    reply[16] = (byte)(11 + answer.Length);
    reply[17] = subnetID;
    reply[18] = deviceID;
    reply[19] = deviceType >> 8;
    reply[20] = deviceType & 0xFF;
    reply[21] = (byte)((code + 1) >> 8);
    reply[22] = (byte)(code + 1);
    reply[23] = frame[17];
    reply[24] = frame[18];
    answer.CopyTo(reply, 25);
    int crc = Crc(reply, 16, 9 + answer.Length);
    reply[^2] = (byte)(crc >> 8);
    reply[^1] = (byte)crc;
    udp.Send(reply, reply.Length, broadcast);
    Console.WriteLine($"0x{code:X4} from {frame[17]}/{frame[18]}: answered 0x{code + 1:X4} {Convert.ToHexString(answer)}");
}

static int Crc(byte[] data, int offset, int count)
{
    int crc = 0;
    for (int i = offset; i < offset + count; i++)
    {
        crc ^= data[i] << 8;
        for (int bit = 0; bit < 8; bit++)
            crc = ((crc << 1) ^ ((crc & 0x8000) != 0 ? 0x1021 : 0)) & 0xFFFF;
    }
    return crc;
}
