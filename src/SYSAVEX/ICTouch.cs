/*
 * Declares CTouchType, a byte-backed selector for the scene-mode panel function that a setting
 * belongs to (scene mode 0, light 1, air conditioning 2, curtain 3, elevator 4), and ICTouch, the
 * panel's dispatch interface. ICTouch repeats every ICommunication member, so a COM client bound
 * to this interface alone still reaches the shared calls. It then adds a read and a write of a
 * specify-command setting, each addressed by ctt, room number and order number. Apart from
 * GetLocalIPAddressList and InitSocket, every method returns bool and takes an optional PortType
 * last that defaults to PT_LAN.
 */
using System;

namespace SYSAVEX
{
    /// <summary>
    /// 情景模式面板类(Manid:360)
    /// </summary>
    public enum CTouchType:byte
    {
        /// <summary>
        /// 情景模式
        /// </summary>
        CTT_SCENE_MODE = 0,

        /// <summary>
        /// 灯光控制
        /// </summary>
        CTT_LIGHT = 1,

        /// <summary>
        /// 空调控制
        /// </summary>
        CTT_AC = 2,

        /// <summary>
        /// 窗帘控制
        /// </summary>
        CTT_CURTAIN = 3,

        /// <summary>
        /// 呼叫电梯
        /// </summary>
        CTT_ELEVATOR = 4
    }

    /// <summary>
    /// Udp socket interface  definition
    /// </summary>
    [System.Runtime.InteropServices.Guid("A4F2FDF5-5FCA-483B-AB96-75AF4B2CDEAE")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]

    public interface ICTouch : ICommunication
    {
        /// <summary>
        /// Has the same get/set shape as in ICommunication, so one public property on an
        /// implementing class satisfies both declarations.
        /// </summary>
        string localIPAddress { set; get; }

        string macAddress { set; get; }

        /// <summary>
        /// index defaults to -1 here as in ICommunication, so an omitted argument sends the same
        /// value through either interface.
        /// </summary>
        string[] GetLocalIPAddressList(int index = -1);

        /// <summary>
        /// Unlike the other calls, the port has no default here and must always be named.
        /// </summary>
        bool InitSocket(PortType pt);

        /// <summary>
        /// This is the raw path to the device: operateCode picks the command and addtional carries
        /// its payload, passed by ref exactly as in the base declaration.
        /// </summary>
        bool Send(byte subnetID, byte deviceID, int operateCode, ref byte[] addtional, PortType pt = PortType.PT_LAN);

        bool LAN_Scan_Device_Online(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// This overload names one subnet/device pair, where the one above scans without an
        /// address.
        /// </summary>
        bool LAN_Scan_Device_Online(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Detect_Address(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// The current address comes first, then the new subnet and device numbers.
        /// </summary>
        bool Modify_Address(byte subnetID, byte deviceID, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        bool Device_Backup_Total(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Device_Backup_Small(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// Package is an int, not a byte, both here and in Device_Backup_Small.
        /// </summary>
        bool Device_Restore_Total(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        bool Mac_Address_Read(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Mac_Address_Modify(byte subnetID, byte deviceID, string macAddress, PortType pt = PortType.PT_LAN);

        bool Write_Device_Remark(byte subnetID, byte deviceID, string Remark, PortType pt = PortType.PT_LAN);

        bool Read_Firmware_Version(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// Takes the MAC string alongside the current address and then the new subnet/device pair.
        /// </summary>
        bool Modify_ID_By_Mac(byte subnetID, byte deviceID, string macAddress, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        bool Deivce_On_Line(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取指定命令(情境模式面板的控制),部分情况下(如卡片都未设计情景模式和请求呼叫,灯光等资讯则不一定设定，固返回数据有可能为句中设置)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="ctt"></param>
        /// <param name="roomNo"></param>
        /// <param name="orderNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Settings_Of_Specify_Command(byte subnetID, byte deviceID, CTouchType ctt, byte roomNo, byte orderNo, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 写入指定命令(情境模式面板的控制)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="ctt"></param>
        /// <param name="roomNo"></param>
        /// <param name="orderNo"></param>
        /// <param name="commandType"></param>
        /// <param name="subnetID_Target"></param>
        /// <param name="deviceID_Target"></param>
        /// <param name="parameter1"></param>
        /// <param name="parameter2"></param>
        /// <param name="parameter3_High"></param>
        /// <param name="parameter3_Low"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Settings_Of_Specify_Command(byte subnetID,
                                               byte deviceID,
                                               CTouchType ctt,
                                               byte roomNo,
                                               byte orderNo,
                                               byte commandType,
                                               byte subnetID_Target,
                                               byte deviceID_Target,
                                               byte parameter1,
                                               byte parameter2,
                                               byte parameter3_High,
                                               byte parameter3_Low,
                                               PortType pt = PortType.PT_LAN);
    }
}
