/*
 * Declares the service-call enums and their dispatch interface. ServiceCallType (clean 0 to others
 * 6) and ServiceCallStatus (cancel 0 to service complete 4) are byte-backed, so ServiceCall's
 * write turns one of each straight into a two-byte payload. IServiceCall repeats every
 * ICommunication member and adds two calls: a status read, which takes only the device address,
 * and a status write.
 */
using System;
using System.Runtime.InteropServices;

namespace SYSAVEX
{
    /// <summary>
    /// 服务类型
    /// </summary>
    public enum ServiceCallType : byte
    {
        /// <summary>
        /// 清洁  保洁服务←
        /// </summary>
        SCT_CLEAN = 0,

        /// <summary>
        /// 需要  客人需要←
        /// </summary>
        SCT_NO_DISPLATE_DO_NOT_DISTURB = 1,

        /// <summary>
        /// 维修 维修按钮←
        /// </summary>
        SCT_MAINTAIN= 2,

        /// <summary>
        /// 男性  男性按钮←
        /// </summary>
        SCT_GENTLEMAN = 3,

        /// <summary>
        /// 女性  女性按钮←
        /// </summary>
        SCT_LADY = 4,

        /// <summary>
        /// 应急  应急/紧急按钮←
        /// </summary>
        SCT_EMERGENCY = 5,

        /// <summary>
        /// 其他  工号服务～
        /// </summary>
        SCT_OTHERS = 6
    }

    /// <summary>
    /// 服务状态
    /// </summary>
    public enum ServiceCallStatus : byte
    {
        /// <summary>
        /// 取消  mean:cancel
        /// </summary>
        SCS_CALL_CANCEL =0,

        /// <summary>
        /// 发起  服务已发起
        /// </summary>
        SCS_GO_AHEAD =1,

        /// <summary>
        /// 响应 保洁服务员响应
        /// </summary>
        SCS_SERVICE_RESPONSE =2,

        /// <summary>
        /// 进入房间  保洁服务员进入房间
        /// </summary>
        SCS_SERVICE_INTO_ROOM =3,

        /// <summary>
        /// 服务完成  服务完成
        /// </summary>
        SCS_SERVICE_COMPLETE =4
    }

    /// <summary>
    /// This is a dispatch-only interface, and it is the sole COM surface of ServiceCall, whose
    /// class interface is turned off.
    /// </summary>
    [Guid("DC6192CD-9168-4A5D-88C8-7FEDFF519CC4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServiceCall : ICommunication
    {
        /// <summary>
        /// The accessors are listed get-then-set here and set-then-get in ICommunication; the order
        /// does not change the property.
        /// </summary>
        string localIPAddress { get; set; }

        string macAddress { get; set; }

        string[] GetLocalIPAddressList(int index = -1);

        bool InitSocket(PortType pt);

        /// <summary>
        /// ServiceCall's two calls below are thin wrappers over this method, each with a fixed
        /// operate code.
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

        /// <summary>
        /// Takes no service type or status; ServiceCall sends it with a null payload.
        /// </summary>
        bool Read_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// sct and scs become the two payload bytes in that order, so the enum numbers above are
        /// the bytes handed to Send.
        /// </summary>
        bool Write_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, ServiceCallType sct, ServiceCallStatus scs, PortType pt = PortType.PT_LAN);
    }
}
