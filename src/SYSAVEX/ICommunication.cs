using System;
namespace SYSAVEX
{
    /// <summary>
    /// PortType is byte-backed. PT_LAN is 0 and is the default for every pt parameter shown, so an
    /// omitted port always means LAN.
    /// </summary>
    public enum PortType : byte
    {
        PT_LAN = 0,
        /// <summary>
        /// COM clients may pass the raw number, so the existing values must keep their meaning; add
        /// new members with new numbers.
        /// </summary>
        PT_COM = 1,
    }

    /// <summary>
    /// Udp socket interface  definition
    /// </summary>
    [System.Runtime.InteropServices.Guid("DC1E08B5-D377-4FEF-9FB9-6E4F9F2FD146")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommunication
    {
        /// <summary>
        /// This is the base contract that each device interface redeclares in full for COM. A
        /// change here has to be repeated in every derived interface.
        /// </summary>
        string localIPAddress { set; get; }

        string macAddress { set; get; }

        string[] GetLocalIPAddressList(int index = -1);

        bool InitSocket(PortType pt);

        /// <summary>
        /// operateCode is an int, but every code passed by Dimmer and ServiceCall fits in 16 bits.
        /// addtional is by ref, and requests without a payload pass null.
        /// </summary>
        bool Send(byte subnetID, byte deviceID, int operateCode, ref byte[] addtional, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 局域网扫描设备
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool LAN_Scan_Device_Online(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 局域网扫描设备
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool LAN_Scan_Device_Online(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 探测设备地址
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Detect_Address(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 修改设备ID
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="SubnetID_New"></param>
        /// <param name="DeviceID_new"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Modify_Address(byte subnetID, byte deviceID, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 通讯更新-备份(一次性)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Device_Backup_Total(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 通讯更新-备份(一次性)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Device_Backup_Small(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 通讯更新-一次性写入
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Device_Restore_Total(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取Mac地址
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Mac_Address_Read(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 修改Mac地址
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="macAddress"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Mac_Address_Modify(byte subnetID, byte deviceID, string macAddress, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 写入设备备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="Remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Device_Remark(byte subnetID, byte deviceID, string Remark, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取固件版本
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Firmware_Version(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 通过Mac地址修改ID
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="macAddress"></param>
        /// <param name="SubnetID_New"></param>
        /// <param name="DeviceID_new"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Modify_ID_By_Mac(byte subnetID, byte deviceID, string macAddress, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// Deivce_On_Line is spelled this way in every interface; the redeclarations must use the
        /// same name.
        /// </summary>
        bool Deivce_On_Line(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);
    }
}
