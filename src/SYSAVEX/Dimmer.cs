using System;

namespace SYSAVEX
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so COM clients reach Dimmer
    /// only through IDimmer. A new public method stays invisible to them until it is also declared
    /// on IDimmer. Registered clients bind to the GUID and ProgId, so changing either breaks
    /// existing registrations.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("A729962B-6648-45D7-A2A0-40010138E1A1")]
    [System.Runtime.InteropServices.ProgId("Dimmer")]
    public class Dimmer : Communication, IDimmer
    {
        /// <summary>
        /// 单个灯光控制
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="brightnessLevel"></param>
        /// <param name="runningTime"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Single_Light_Control(byte subnetID, byte deviceID, byte channelNo, byte brightnessLevel, int runningTime = 0, PortType pt = PortType.PT_LAN)
        {
            // The payload is channel, brightness, then runningTime as two bytes with the high byte
            // first. For example, 300 gives 1 and 44 (1*256+44). Only 0..65535 fits in the two
            // bytes; negative or larger values do not round-trip.
            byte[] addtional = new byte[4];
            addtional[0] = channelNo;
            addtional[1] = brightnessLevel;
            addtional[2] = (byte)(runningTime / 256);
            addtional[3] = (byte)(runningTime % 256);

            // The result of Send is returned as is; this method adds no checks of its own.
            return this.Send(subnetID, deviceID, 0x0031, ref addtional, pt);
        }

        /// <summary>
        /// 一般情境控制
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Scene_Control(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            addtional[0] = areaNo;
            addtional[1] = sceneNo;

            return this.Send(subnetID, deviceID, 0x0002, ref addtional, pt);
        }

        /// <summary>
        /// 读取情境所有区域运行情境号
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Scene_All_Zones_Running(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            // This request has no payload. The operation code alone identifies it, and null is
            // passed in place of an array.
            byte[] addtional = null;

            return this.Send(subnetID, deviceID, 0xF078, ref addtional, pt);
        }


        /// <summary>
        /// 区域情境顺序控制 ，如果Sequence的值为0，则停止此区域
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Sequence_Control(byte subnetID, byte deviceID, byte areaNo, byte sequence, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            addtional[0] = areaNo;
            addtional[1] = sequence;

            return this.Send(subnetID, deviceID, 0x001A, ref addtional, pt);
        }

        /// <summary>
        /// 开始或停止某个区域的顺序播放
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Sequence_Control(byte subnetID, byte deviceID, byte zoneNo, PortType pt = PortType.PT_LAN)
        {
            // This overload sends a different operation (0xE014) with only the zone byte. Whether
            // a byte argument follows zoneNo decides which overload a call binds to, so adding or
            // dropping that argument silently switches the command sent.
            byte[] addtional = new byte[1];
            addtional[0] = zoneNo;

            return this.Send(subnetID, deviceID, 0xE014, ref addtional, pt);
        }

        /// <summary>
        /// 开关机回零或回位
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="reserved"></param>
        /// <param name="runningTime"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Reversing_Control(byte subnetID, byte deviceID, byte channelNo, byte reserved, int runningTime = 0, PortType pt = PortType.PT_LAN)
        {
            // The layout matches Single_Light_Control, with the reserved argument sent unchanged
            // in byte 1. runningTime is split high byte first, so 600 gives 2 and 88.
            byte[] addtional = new byte[4];
            addtional[0] = channelNo;
            addtional[1] = reserved;
            addtional[2] = (byte)(runningTime / 256);
            addtional[3] = (byte)(runningTime % 256);

            return this.Send(subnetID, deviceID, 0xDC1C, ref addtional, pt);
        }


        /// <summary>
        /// 读取256个通道状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Status_Channels(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0x0033, ref addtional, pt);
        }

        /// <summary>
        /// 读取64个区域设定值
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Setting_Zones(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0x0004, ref addtional, pt);
        }

        /// <summary>
        /// 设置区域对应的通道
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="invalid_0"></param>
        /// <param name="invalid_1"></param>
        /// <param name="zoneNo"></param>
        /// <param name="channels"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Make_Zones_Dimmer(byte subnetID, byte deviceID, byte invalid_0, byte invalid_1, byte zoneNo, string channels, PortType pt = PortType.PT_LAN)
        {
            // channels is a comma-separated list of decimal byte values, one payload byte each
            // after the three header bytes. For example, "1,2,5" gives a 6-byte payload. Split
            // never returns an empty array, so an empty string or a trailing comma yields an empty
            // element, and Convert.ToByte throws FormatException on it. Values over 255 or below 0
            // throw OverflowException, and a null string fails at Split. Any of these throws
            // before Send, so nothing is sent.
            string[] val = channels.Split(',');
            byte[] addtional = new byte[(val.Length + 3)];
            addtional[0] = invalid_0;
            addtional[1] = invalid_1;
            addtional[2] = zoneNo;

            for (int index = 0; index < val.Length; index++)
            {
                addtional[index + 3] = Convert.ToByte(val[index]);
            }
            return this.Send(subnetID, deviceID, 0x0006, ref addtional, pt);
        }

        /// <summary>
        /// 读取单个区域备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Remark_One_Zone(byte subnetID, byte deviceID, byte zoneNo, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[1];
            addtional[0] = zoneNo;
            return this.Send(subnetID, deviceID, 0xF00A, ref addtional, pt);
        }

        /// <summary>
        /// 改写单个区域备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Remark_One_Zone(byte subnetID, byte deviceID, byte zoneNo, string remark, PortType pt = PortType.PT_LAN)
        {
            // The payload is 21 bytes: the zone number plus a fixed 20-byte remark field. Encoded
            // text longer than 20 bytes is cut off, and shorter text is padded with spaces (32),
            // so the length never varies. For example, a 3-byte text fills bytes 1-3 and bytes
            // 4-20 hold spaces. If the encoding uses several bytes per character, a character can
            // be split at the cut.
            byte[] addtional = new byte[21];
            addtional[0] = zoneNo;
            byte[] text = RemarkEncoding.GetBytes(remark);
            for (int index = 1; index < addtional.Length; index++)
            {
                // The offset of one is there because byte 0 holds the zone number.
                addtional[index] = index - 1 < text.Length ? text[index - 1] : (byte)32;
            }
            return this.Send(subnetID, deviceID, 0xF00C, ref addtional, pt);
        }

        /// <summary>
        /// 读取开机预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Power_On(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0xF051, ref addtional, pt);
        }

        /// <summary>
        /// 写入开机预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="types"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Power_On(byte subnetID, byte deviceID, string types, PortType pt = PortType.PT_LAN)
        {
            // The whole payload comes from the comma list, with no header bytes. The number of
            // entries sets the payload length and is not checked here. Parsing fails the same way
            // as in Make_Zones_Dimmer.
            string[] val = types.Split(',');
            byte[] addtional = new byte[val.Length];
            for (int index = 0; index < val.Length; index++)
            {
                addtional[index] = Convert.ToByte(val[index]);
            }
            return this.Send(subnetID, deviceID, 0xF053, ref addtional, pt);
        }

        /// <summary>
        /// 读取单个情境模式资讯
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Scene_Model(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            addtional[0] = areaNo;
            addtional[1] = sceneNo;

            // The operation code here is 0x0000; it is passed like any other code.
            return this.Send(subnetID, deviceID, 0x0000, ref addtional, pt);
        }

        /// <summary>
        /// 改写情境资讯
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="octet"></param>
        /// <param name="channels"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Modify_Scene_Model(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, int octet, string channels, PortType pt = PortType.PT_LAN)
        {
            // The four header bytes are area, scene, then octet split high byte first (258 gives 1
            // and 2). One byte per comma-separated channel value follows from byte 4.
            string[] val = channels.Split(',');
            byte[] addtional = new byte[(val.Length + 4)];
            addtional[0] = areaNo;
            addtional[1] = sceneNo;
            addtional[2] = (byte)(octet / 256);
            addtional[3] = (byte)(octet % 256);

            for (int index = 0; index < val.Length; index++)
                addtional[index + 4] = Convert.ToByte(val[index]);

            return this.Send(subnetID, deviceID, 0x0008, ref addtional, pt);
        }

        /// <summary>
        /// 读取区域情境预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Remark_Zone_Scene(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0xF024, ref addtional, pt);
        }

        /// <summary>
        /// 改写区域情境预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Remark_Zone_Scene(byte subnetID, byte deviceID, byte zoneNo, byte sceneNo, string remark, PortType pt = PortType.PT_LAN)
        {
            // The payload is 22 bytes: zone and scene numbers, then the same 20-byte, space-padded
            // text field shifted by two positions.
            byte[] addtional = new byte[22];
            addtional[0] = zoneNo;
            addtional[1] = sceneNo;
            byte[] text = RemarkEncoding.GetBytes(remark);
            for (int index = 2; index < addtional.Length; index++)
            {
                addtional[index] = index - 2 < text.Length ? text[index - 2] : (byte)32;
            }
            return this.Send(subnetID, deviceID, 0xF026, ref addtional, pt);
        }

        /// <summary>
        /// 读取开机预备情境
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Scene_Power_On(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0xF055, ref addtional, pt);
        }

        /// <summary>
        /// 改写开机预备情境
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="powers"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Modify_Scene_Power_On(byte subnetID, byte deviceID, string powers, PortType pt = PortType.PT_LAN)
        {
            // This uses the same header-less comma list as Write_Power_On; an empty, non-numeric
            // or over-255 entry throws before anything is sent.
            string[] val = powers.Split(',');
            byte[] addtional = new byte[val.Length];
            for (int index = 0; index < val.Length; index++)
            {
                addtional[index] = Convert.ToByte(val[index]);
            }
            return this.Send(subnetID, deviceID, 0xF057, ref addtional, pt);
        }

        /// <summary>
        /// 读取区域顺序情境的备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Sequence_Remark(byte subnetID, byte deviceID, byte zoneNo, byte sequence, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            addtional[0] = zoneNo;
            addtional[1] = sequence;
            return this.Send(subnetID, deviceID, 0xF028, ref addtional, pt);
        }

        /// <summary>
        /// 改写区域顺序播放模式备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequenceNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Sequence_Remark(byte subnetID, byte deviceID, byte zoneNo, byte sequenceNo, string remark, PortType pt = PortType.PT_LAN)
        {
            // The string argument selects this overload over the two-byte one. It sends operation
            // 0xF030 with zone, sequence number and a 20-byte, space-padded remark.
            byte[] addtional = new byte[22];
            addtional[0] = zoneNo;
            addtional[1] = sequenceNo;
            byte[] text = RemarkEncoding.GetBytes(remark);
            for (int index = 2; index < addtional.Length; index++)
            {
                addtional[index] = index - 2 < text.Length ? text[index - 2] : (byte)32;
            }
            return this.Send(subnetID, deviceID, 0xF030, ref addtional, pt);
        }

        /// <summary>
        /// 读取情境顺序播放的中起始情境号及总步骤数
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Sequence_Running(byte subnetID, byte deviceID, byte zoneNo, byte sequence, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            addtional[0] = zoneNo;
            addtional[1] = sequence;
            return this.Send(subnetID, deviceID, 0x0012, ref addtional, pt);
        }

        /// <summary>
        /// 改写区域情境顺序播放的步骤数
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequenceNo"></param>
        /// <param name="model"></param>
        /// <param name="steps"></param>
        /// <param name="runningTime"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Sequence_Running(byte subnetID, byte deviceID, byte zoneNo, byte sequenceNo, byte model, byte steps, byte runningTime, PortType pt = PortType.PT_LAN)
        {
            // The payload is five single bytes. Here runningTime is a byte and goes out as one
            // byte, covering only 0..255, unlike the two-byte running times elsewhere in this
            // class.
            byte[] addtional = new byte[5];
            addtional[0] = zoneNo;
            addtional[1] = sequenceNo;
            addtional[2] = model;
            addtional[3] = steps;
            addtional[4] = runningTime;
            return this.Send(subnetID, deviceID, 0x0018, ref addtional, pt);
        }

        /// <summary>
        /// 读取情境顺序播放的停留时间
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="stepNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Sequence_Detail(byte subnetID, byte deviceID, byte zoneNo, byte sequence, byte stepNo, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[3];
            addtional[0] = zoneNo;
            addtional[1] = sequence;
            addtional[2] = stepNo;
            return this.Send(subnetID, deviceID, 0x0014, ref addtional, pt);
        }

        /// <summary>
        ///  改写情境顺序播放的停留时间
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="stepNo"></param>
        /// <param name="stopTime"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Modify_Sequence_Detail(byte subnetID, byte deviceID, byte zoneNo, byte sequence, byte stepNo, int stopTime, PortType pt = PortType.PT_LAN)
        {
            // stopTime fills the last two bytes, high byte first. For example, 1000 gives 3 and
            // 232 (3*256+232).
            byte[] addtional = new byte[5];
            addtional[0] = zoneNo;
            addtional[1] = sequence;
            addtional[2] = stepNo;
            addtional[3] = (byte)(stopTime / 256);
            addtional[4] = (byte)(stopTime % 256);
            return this.Send(subnetID, deviceID, 0x0016, ref addtional, pt);
        }

        /// <summary>
        /// 读取单个通道备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Channel_Remark(byte subnetID, byte deviceID, byte channelNo, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[1];
            addtional[0] = channelNo;
            return this.Send(subnetID, deviceID, 0xF00E, ref addtional, pt);
        }

        /// <summary>
        /// 改写单个通道备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Channel_Remark(byte subnetID, byte deviceID, byte channelNo, string remark, PortType pt = PortType.PT_LAN)
        {
            // The layout is the same as the zone remark: the channel number in byte 0, then 20
            // bytes of text padded with spaces.
            byte[] addtional = new byte[21];
            addtional[0] = channelNo;
            byte[] text = RemarkEncoding.GetBytes(remark);
            for (int index = 1; index < addtional.Length; index++)
            {
                addtional[index] = index - 1 < text.Length ? text[index - 1] : (byte)32;
            }
            return this.Send(subnetID, deviceID, 0xF010, ref addtional, pt);
        }

        /// <summary>
        /// 读取通道类型
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Channel_Type(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = null;
            return this.Send(subnetID, deviceID, 0xF012, ref addtional, pt);
        }

        /// <summary>
        /// 改写通道类型
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelType"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Modify_Channel_Type(byte subnetID, byte deviceID, string channelType, PortType pt = PortType.PT_LAN)
        {
            // This is the same header-less comma list; one byte per channel entry, in the order
            // given.
            string[] val = channelType.Split(',');
            byte[] addtional = new byte[val.Length];
            for (int index = 0; index < val.Length; index++)
            {
                addtional[index] = Convert.ToByte(val[index]);
            }
            return this.Send(subnetID, deviceID, 0xF014, ref addtional, pt);
        }

        /// <summary>
        /// 改写通道最大输出
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="limit"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Modify_Channel_Limit(byte subnetID, byte deviceID, byte limit, PortType pt = PortType.PT_LAN)
        {
            // The payload is the limit byte alone; no channel number goes with it.
            byte[] addtional = new byte[1];
            addtional[0] = limit;
            return this.Send(subnetID, deviceID, 0xF016, ref addtional, pt);
        }

        /// <summary>
        ///  写入通道数值限制
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="limit"></param>
        /// <param name="scopes"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Channel_Limit(byte subnetID, byte deviceID, int limit, string scopes, PortType pt = PortType.PT_LAN)
        {
            // limit is split high byte first into bytes 0 and 1 (512 gives 2 and 0). One byte per
            // comma-separated scope value follows.
            string[] val = scopes.Split(',');
            byte[] addtional = new byte[val.Length + 2];
            addtional[0] = (byte)(limit / 256);
            addtional[1] = (byte)(limit % 256);
            for (int index = 0; index < val.Length; index++)
            {
                addtional[index + 2] = Convert.ToByte(val[index]);
            }
            return this.Send(subnetID, deviceID, 0xF018, ref addtional, pt);
        }
    }
}
