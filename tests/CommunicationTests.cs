using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace SYSAVEX.Tests
{
    public class CommunicationTests : System.IDisposable
    {
        private readonly Peer peer = new Peer();

        public void Dispose() => peer.Dispose();

        [Fact]
        public void Send_puts_the_protocols_frame_on_the_loopback_broadcast()
        {
            Assert.Equal(0x31C3, Peer.Crc(Encoding.ASCII.GetBytes("123456789"), 0, 9));
            var dimmer = Peer.Open<Dimmer>();
            byte[] sent = null;
            dimmer.SendDataCompleted += (ref byte[] frame) => sent = frame;
            var content = new byte[] { 5, 6, 7 };

            Assert.True(dimmer.Send(3, 4, 0x1234, ref content));

            var wire = peer.Catch();
            Assert.Equal(wire, sent);
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, wire[0..4]);
            Assert.Equal("HDLMIRACLE", Encoding.ASCII.GetString(wire, 4, 10));
            Assert.Equal(new byte[] { 0xAA, 0xAA, 14, 254, 254, 0xFF, 0xFE, 0x12, 0x34, 3, 4, 5, 6, 7 }, wire[14..^2]);
            Assert.Equal(Peer.Crc(wire, 16, 12), wire[^2] << 8 | wire[^1]);
        }

        [Fact]
        public void An_answer_raises_DataArrival_with_its_fields()
        {
            var dimmer = Peer.Open<Dimmer>();
            var arrived = new BlockingCollection<object[]>();
            dimmer.DataArrival += (byte s, byte d, int type, OperateCodeResponse ocr, int length, ref byte[] content) =>
                arrived.Add(new object[] { s, d, type, ocr, length, content });

            peer.Send(Peer.Frame(0x0258, 0x0032, new byte[] { 1, 0xF8, 80 }));

            Assert.True(arrived.TryTake(out var fields, 2000));
            Assert.Equal(new object[] { Peer.SubnetID, Peer.DeviceID, 0x0258, OperateCodeResponse.OCR_DIMMER_SINGLE_LIGHT_CONTROL, 3, new byte[] { 1, 0xF8, 80 } }, fields);
        }

        [Fact]
        public void A_broken_frame_and_the_librarys_own_frame_raise_no_DataArrival()
        {
            var dimmer = Peer.Open<Dimmer>();
            var received = new BlockingCollection<byte[]>();
            var arrived = new BlockingCollection<int>();
            dimmer.ReceiveDataCompleted += (ref byte[] frame) => received.Add(frame);
            dimmer.DataArrival += (byte s, byte d, int type, OperateCodeResponse ocr, int length, ref byte[] content) => arrived.Add((int)ocr);
            var broken = Peer.Frame(0x0258, 0x0032, new byte[] { 1 });
            broken[^1] ^= 1;
            byte[] none = null;

            peer.Send(broken);
            Assert.True(dimmer.Send(1, 2, 0x0031, ref none));
            peer.Send(Peer.Frame(0x0258, 0x0034, new byte[0]));

            Assert.True(arrived.TryTake(out var first, 2000));
            Assert.Equal(0x0034, first);
            Assert.Equal(3, received.Count);
            Assert.Equal(broken, received.First());
        }

        [Fact]
        public void InitSocket_and_Send_fail_without_a_LAN_socket_on_this_machine()
        {
            byte[] none = null;
            Assert.False(new Dimmer { localIPAddress = "127.0.0.1" }.Send(1, 2, 0x0031, ref none));
            Assert.False(new Dimmer { localIPAddress = "127.0.0.2" }.InitSocket(PortType.PT_LAN));
            Assert.False(new Dimmer().InitSocket(PortType.PT_LAN));
            Assert.False(new Dimmer { localIPAddress = "127.0.0.1" }.InitSocket(PortType.PT_COM));
            Assert.False(Peer.Open<Dimmer>().Send(1, 2, 0x0031, ref none, PortType.PT_COM));
        }

        [Fact]
        public void GetLocalIPAddressList_lists_this_machines_IPv4_addresses()
        {
            var dimmer = new Dimmer();
            var all = dimmer.GetLocalIPAddressList();
            Assert.Contains("127.0.0.1", all);
            Assert.Equal(new[] { all[^1] }, dimmer.GetLocalIPAddressList(all.Length - 1));
        }

        [Fact]
        public void Base_commands_send_their_codes_and_contents()
        {
            var d = Peer.Open<Dimmer>();
            const string mac = "00-11-22-33-44-55-66-AB";
            var macBytes = new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0xAB };
            peer.ExpectTo(255, 255, () => d.LAN_Scan_Device_Online(), 0x000E);
            peer.Expect(() => d.LAN_Scan_Device_Online(1, 2), 0x000E);
            peer.ExpectTo(255, 255, () => d.Detect_Address(), 0xE5F5);
            peer.Expect(() => d.Modify_Address(1, 2, 7, 8), 0xE5F7, 7, 8);
            peer.Expect(() => d.Device_Backup_Total(1, 2), 0xDC10);
            peer.Expect(() => d.Device_Backup_Small(1, 2, 0x0102), 0xDC14, 1, 2);
            peer.Expect(() => d.Device_Restore_Total(1, 2, 0x0304), 0xDC16, 3, 4);
            peer.Expect(() => d.Mac_Address_Read(1, 2), 0xF003);
            peer.Expect(() => d.Mac_Address_Modify(1, 2, mac), 0xF001, macBytes);
            peer.Expect(() => d.Write_Device_Remark(1, 2, "Hall"), 0x0010, Encoding.ASCII.GetBytes("Hall".PadRight(20)));
            peer.Expect(() => d.Write_Device_Remark(1, 2, "客厅"), 0x0010, DeviceTests.ChineseRemark());
            peer.Expect(() => d.Read_Firmware_Version(1, 2), 0xEEFD);
            peer.Expect(() => d.Modify_ID_By_Mac(1, 2, mac, 7, 8), 0xF005, macBytes.Concat(new byte[] { 7, 8 }).ToArray());
            peer.Expect(() => d.Deivce_On_Line(1, 2), 0xF065);
        }
    }
}
