using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

// The tests share UDP port 6000.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYSAVEX.Tests
{
    /// <summary>
    /// A loopback peer on port 6000 that catches the library's frames and sends frames of its own.
    /// </summary>
    public sealed class Peer : IDisposable
    {
        public const byte SubnetID = 1, DeviceID = 2;
        private readonly UdpClient udp = new UdpClient();

        public Peer()
        {
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.EnableBroadcast = true;
            udp.Client.ReceiveTimeout = 2000;
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 6000));
        }

        public static T Open<T>() where T : Communication, new()
        {
            var device = new T { localIPAddress = "127.0.0.1" };
            Assert.True(device.InitSocket(PortType.PT_LAN));
            return device;
        }

        public static int Crc(byte[] data, int offset, int count)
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

        public static byte[] Frame(int deviceType, int code, byte[] content, byte subnetID = SubnetID, byte deviceID = DeviceID)
        {
            var frame = new byte[27 + content.Length];
            new byte[] { 127, 0, 0, 1 }.CopyTo(frame, 0);
            Encoding.ASCII.GetBytes("HDLMIRACLE").CopyTo(frame, 4);
            frame[14] = frame[15] = 0xAA;
            frame[16] = (byte)(11 + content.Length);
            frame[17] = subnetID;
            frame[18] = deviceID;
            frame[19] = (byte)(deviceType >> 8);
            frame[20] = (byte)deviceType;
            frame[21] = (byte)(code >> 8);
            frame[22] = (byte)code;
            frame[23] = frame[24] = 255;
            content.CopyTo(frame, 25);
            int crc = Crc(frame, 16, 9 + content.Length);
            frame[^2] = (byte)(crc >> 8);
            frame[^1] = (byte)crc;
            return frame;
        }

        public void Send(byte[] frame) => udp.Send(frame, frame.Length, new IPEndPoint(IPAddress.Parse("127.255.255.255"), 6000));

        /// <summary>The next frame on the wire that this peer did not send.</summary>
        public byte[] Catch()
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                var frame = udp.Receive(ref from);
                if (frame[17] != SubnetID || frame[18] != DeviceID)
                    return frame;
            }
        }

        /// <summary>Makes the call and checks the code, target and content of the frame it puts on the wire.</summary>
        public void Expect(Func<bool> call, int code, params byte[] content) => ExpectTo(SubnetID, DeviceID, call, code, content);

        public void ExpectTo(byte subnetID, byte deviceID, Func<bool> call, int code, params byte[] content)
        {
            Assert.True(call());
            var frame = Catch();
            Assert.Equal(code, frame[21] << 8 | frame[22]);
            Assert.Equal(new[] { subnetID, deviceID }, frame[23..25]);
            Assert.Equal(content, frame[25..^2]);
        }

        public void Dispose() => udp.Dispose();
    }
}
