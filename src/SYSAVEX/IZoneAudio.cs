/*
 * Declares a COM dispatch contract that extends ICommunication with the same member set as IRelay,
 * but under its own GUID, so COM clients treat the two as separate interfaces.
 */
namespace SYSAVEX {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM clients look this interface up by its GUID, and since it is IDispatch-only they call
    /// members by name, so both the GUID and the member names must stay fixed.
    /// </summary>
    [Guid("AEEC91A3-016A-4696-9BB3-E8D763C3AECF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IZoneAudio : ICommunication {
        string localIPAddress { get; set; }

        string macAddress { get; set; }

        /// <summary>
        /// The -1 default becomes a COM optional parameter, so late-bound callers may leave out
        /// index.
        /// </summary>
        string[] GetLocalIPAddressList(int index = -1);

        bool InitSocket(PortType pt);

        /// <summary>
        /// With ref, the byte array is marshalled in both directions, so the caller can get back a
        /// different array than the one it passed.
        /// </summary>
        bool Send(byte subnetID, byte deviceID, int operateCode, ref byte[] addtional, PortType pt = PortType.PT_LAN);

        bool LAN_Scan_Device_Online(PortType pt = PortType.PT_LAN);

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

        bool Deivce_On_Line(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);
    }
}
