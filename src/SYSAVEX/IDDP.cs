/*
 * Declares ButtonType, a byte-backed choice of left (0) or right (1) button, and IDDP, the DDP
 * panel's dispatch interface. IDDP repeats all ICommunication members and adds
 * Invoking_DDP_Button, which addresses a button by page number and button number. Because bt
 * defaults to BT_BUTTON_LEFT and pt to PT_LAN, the shortest call names only subnet, device, page
 * and button.
 */
using System;

namespace SYSAVEX
{
    /// <summary>
    /// 按键类型
    /// </summary>
    public enum ButtonType : byte
    {
        /// <summary>
        /// 左键
        /// </summary>
        BT_BUTTON_LEFT = 0,

        /// <summary>
        /// 右键
        /// </summary>
        BT_BUTTON_RIGHT = 1
    }

    /// <summary>
    /// DDP命令编号
    /// </summary>
    [System.Runtime.InteropServices.Guid("AB41C772-0B50-4048-8634-2AD257EA8158")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDDP : ICommunication
    {
        /// <summary>
        /// These are redeclared from ICommunication so they stay reachable for a COM client that
        /// holds only IDDP.
        /// </summary>
        string localIPAddress { set; get; }

        string macAddress { set; get; }

        string[] GetLocalIPAddressList(int index = -1);

        bool InitSocket(PortType pt);

        /// <summary>
        /// Commands other than Invoking_DDP_Button go through Send with their own operate code and
        /// payload.
        /// </summary>
        bool Send(byte subnetID, byte deviceID, int operateCode, ref byte[] addtional, PortType pt = PortType.PT_LAN);

        bool LAN_Scan_Device_Online(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// This is the addressed overload of the scan above; both take pt last.
        /// </summary>
        bool LAN_Scan_Device_Online(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Detect_Address(PortType pt = PortType.PT_LAN);

        bool Modify_Address(byte subnetID, byte deviceID, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        bool Device_Backup_Total(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Device_Backup_Small(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        bool Device_Restore_Total(byte subnetID, byte deviceID, int Package, PortType pt = PortType.PT_LAN);

        bool Mac_Address_Read(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Mac_Address_Modify(byte subnetID, byte deviceID, string macAddress, PortType pt = PortType.PT_LAN);

        bool Write_Device_Remark(byte subnetID, byte deviceID, string Remark, PortType pt = PortType.PT_LAN);

        bool Read_Firmware_Version(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Modify_ID_By_Mac(byte subnetID, byte deviceID, string macAddress, byte SubnetID_New, byte DeviceID_new, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// This is the last redeclared member; the DDP-specific call follows it.
        /// </summary>
        bool Deivce_On_Line(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 调用DDP按键
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pageNo"></param>
        /// <param name="buttonNo"></param>
        /// <param name="bt"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Invoking_DDP_Button(byte subnetID, byte deviceID, byte pageNo, byte buttonNo, ButtonType bt = ButtonType.BT_BUTTON_LEFT, PortType pt = PortType.PT_LAN);
    }
}
