using System.Linq;
using System.Text;
using Xunit;

namespace SYSAVEX.Tests
{
    public class DeviceTests : System.IDisposable
    {
        private readonly Peer peer = new Peer();
        private readonly Dimmer d = Peer.Open<Dimmer>();

        public void Dispose() => peer.Dispose();

        private static byte[] Remark(params byte[] before) => before.Concat(Encoding.ASCII.GetBytes("Hall".PadRight(20))).ToArray();

        // "客厅" in GB2312, then 16 spaces
        internal static byte[] ChineseRemark(params byte[] before) => before.Concat(new byte[] { 0xBF, 0xCD, 0xCC, 0xFC }).Concat(Encoding.ASCII.GetBytes(new string(' ', 16))).ToArray();

        [Fact]
        public void Dimmer_light_and_reversing_control()
        {
            peer.Expect(() => d.Single_Light_Control(1, 2, 3, 80, 0x0102), 0x0031, 3, 80, 1, 2);
            peer.Expect(() => d.Reversing_Control(1, 2, 3, 0, 0x0102), 0xDC1C, 3, 0, 1, 2);
        }

        [Fact]
        public void Dimmer_scene_control_and_running_scenes()
        {
            peer.Expect(() => d.Scene_Control(1, 2, 4, 5), 0x0002, 4, 5);
            peer.Expect(() => d.Read_Scene_All_Zones_Running(1, 2), 0xF078);
        }

        [Fact]
        public void Dimmer_sequence_controls()
        {
            peer.Expect(() => d.Sequence_Control(1, 2, 4, 5), 0x001A, 4, 5);
            peer.Expect(() => d.Sequence_Control(1, 2, 4), 0xE014, 4);
        }

        [Fact]
        public void Dimmer_reads_the_channels_status() => peer.Expect(() => d.Read_Status_Channels(1, 2), 0x0033);

        [Fact]
        public void Dimmer_zone_settings()
        {
            peer.Expect(() => d.Read_Setting_Zones(1, 2), 0x0004);
            peer.Expect(() => d.Make_Zones_Dimmer(1, 2, 0, 0, 3, "1,2,5"), 0x0006, 0, 0, 3, 1, 2, 5);
        }

        [Fact]
        public void Dimmer_zone_remarks()
        {
            peer.Expect(() => d.Read_Remark_One_Zone(1, 2, 3), 0xF00A, 3);
            peer.Expect(() => d.Write_Remark_One_Zone(1, 2, 3, "Hall"), 0xF00C, Remark(3));
            peer.Expect(() => d.Write_Remark_One_Zone(1, 2, 3, "客厅"), 0xF00C, ChineseRemark(3));
        }

        [Fact]
        public void Dimmer_power_on_state()
        {
            peer.Expect(() => d.Read_Power_On(1, 2), 0xF051);
            peer.Expect(() => d.Write_Power_On(1, 2, "1,0,2"), 0xF053, 1, 0, 2);
        }

        [Fact]
        public void Dimmer_scene_model()
        {
            peer.Expect(() => d.Read_Scene_Model(1, 2, 4, 5), 0x0000, 4, 5);
            peer.Expect(() => d.Modify_Scene_Model(1, 2, 4, 5, 0x0102, "10,20"), 0x0008, 4, 5, 1, 2, 10, 20);
        }

        [Fact]
        public void Dimmer_zone_scene_remarks()
        {
            peer.Expect(() => d.Read_Remark_Zone_Scene(1, 2), 0xF024);
            peer.Expect(() => d.Write_Remark_Zone_Scene(1, 2, 3, 4, "Hall"), 0xF026, Remark(3, 4));
            peer.Expect(() => d.Write_Remark_Zone_Scene(1, 2, 3, 4, "客厅"), 0xF026, ChineseRemark(3, 4));
        }

        [Fact]
        public void Dimmer_scene_power_on()
        {
            peer.Expect(() => d.Read_Scene_Power_On(1, 2), 0xF055);
            peer.Expect(() => d.Modify_Scene_Power_On(1, 2, "1,2"), 0xF057, 1, 2);
        }

        [Fact]
        public void Dimmer_sequence_remarks()
        {
            peer.Expect(() => d.Read_Sequence_Remark(1, 2, 3, 4), 0xF028, 3, 4);
            peer.Expect(() => d.Read_Sequence_Remark(1, 2, 3, 4, "Hall"), 0xF030, Remark(3, 4));
            peer.Expect(() => d.Read_Sequence_Remark(1, 2, 3, 4, "客厅"), 0xF030, ChineseRemark(3, 4));
        }

        [Fact]
        public void Dimmer_sequence_running()
        {
            peer.Expect(() => d.Read_Sequence_Running(1, 2, 3, 4), 0x0012, 3, 4);
            peer.Expect(() => d.Read_Sequence_Running(1, 2, 3, 4, 5, 6, 7), 0x0018, 3, 4, 5, 6, 7);
        }

        [Fact]
        public void Dimmer_sequence_detail()
        {
            peer.Expect(() => d.Read_Sequence_Detail(1, 2, 3, 4, 5), 0x0014, 3, 4, 5);
            peer.Expect(() => d.Modify_Sequence_Detail(1, 2, 3, 4, 5, 0x0102), 0x0016, 3, 4, 5, 1, 2);
        }

        [Fact]
        public void Dimmer_channel_remarks()
        {
            peer.Expect(() => d.Read_Channel_Remark(1, 2, 3), 0xF00E, 3);
            peer.Expect(() => d.Write_Channel_Remark(1, 2, 3, "Hall"), 0xF010, Remark(3));
            peer.Expect(() => d.Write_Channel_Remark(1, 2, 3, "客厅"), 0xF010, ChineseRemark(3));
        }

        [Fact]
        public void Dimmer_channel_type()
        {
            peer.Expect(() => d.Read_Channel_Type(1, 2), 0xF012);
            peer.Expect(() => d.Modify_Channel_Type(1, 2, "0,1"), 0xF014, 0, 1);
        }

        [Fact]
        public void Dimmer_channel_limits()
        {
            peer.Expect(() => d.Modify_Channel_Limit(1, 2, 90), 0xF016, 90);
            peer.Expect(() => d.Write_Channel_Limit(1, 2, 90, "10,20"), 0xF018, 0, 90, 10, 20);
        }

        [Fact]
        public void CTouch_reads_and_writes_a_commands_settings()
        {
            var c = Peer.Open<CTouch>();
            peer.Expect(() => c.Read_Settings_Of_Specify_Command(1, 2, CTouchType.CTT_AC, 3, 4), 0xD21C, 2, 3, 4);
            peer.Expect(() => c.Write_Settings_Of_Specify_Command(1, 2, CTouchType.CTT_LIGHT, 3, 4, 5, 6, 7, 8, 9, 10, 11), 0xD21E, 1, 3, 4, 5, 6, 7, 8, 9, 10, 11);
        }

        [Fact]
        public void DDP_invokes_the_left_and_right_button()
        {
            var p = Peer.Open<DDP>();
            peer.Expect(() => p.Invoking_DDP_Button(1, 2, 1, 1), 0xE3D8, 0x12, 1);
            peer.Expect(() => p.Invoking_DDP_Button(1, 2, 1, 1, ButtonType.BT_BUTTON_RIGHT), 0xE3D8, 0x12, 2);
            peer.Expect(() => p.Invoking_DDP_Button(1, 2, 2, 3, ButtonType.BT_BUTTON_RIGHT), 0xE3D8, 0x12, 14);
        }

        [Fact]
        public void ServiceCall_reads_and_writes_the_card_holders_status()
        {
            var s = Peer.Open<ServiceCall>();
            peer.Expect(() => s.Read_Card_Holder_Service_Call_Status(1, 2), 0x043E);
            peer.Expect(() => s.Write_Card_Holder_Service_Call_Status(1, 2, ServiceCallType.SCT_MAINTAIN, ServiceCallStatus.SCS_GO_AHEAD), 0x040A, 2, 1);
        }
    }
}
