namespace SYSAVEX {
    using System;
    using System.Runtime.InteropServices;

    [Guid("DC6192CD-9168-4A5D-88C8-7FEDFF519CC4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServiceCall : ICommunication {
        string localIPAddress { get; set; }

        string macAddress { get; set; }

        string[] GetLocalIPAddressList(int index = -1);

        bool InitSocket(PortType pt);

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

        bool Read_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        bool Write_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, ServiceCallType sct, ServiceCallStatus scs, PortType pt = PortType.PT_LAN);
    }

    public enum OperateCodeResponse {
        // 基本协议
        OCR_UNKNOW = 0,

        OCR_BASE_SCAN_DEVIEC_ONLINE = 0x0F,
        OCR_BASE_DETECT_ADDRESS = 0xE5F6,
        OCR_BASE_MODIFY_ADDRESS = 0xE5F8,
        OCR_BASE_DEVICE_BACKUP_TOTAL = 0xDC11,
        OCR_BASE_DEVICE_BACKUP_SMALL = 0xDC15,
        OCR_BASE_DEVICE_RESTORE_TOTAL = 0xDC17,
        OCR_BASE_MAC_ADDRESS_READ = 0xF004,
        OCR_BASE_MAC_ADDRESS_MODIFY = 0xF002,
        OCR_BASE_WRITE_DEVICE_REMARK = 0x11,
        OCR_BASE_READ_FIRMWARE_VERSION = 0xEEFE,
        OCR_BASE_MODIFY_ID_BY_MAC = 0xF006,
        OCR_BASE_DEVICE_ON_LINE = 0xF066,

        // 调光协议
        OCR_DIMMER_SINGLE_LIGHT_CONTROL = 0x32,
        OCR_DIMMER_SCENE_CONTROL = 0x03,
        OCR_DIMMER_READ_ALL_SCENE_ZONES_RUNNING = 0xF079,
        OCR_DIMMER_SEQUENCE_CONTROL = 0x1B,
        OCR_DIMMER_READ_SEQUENCE_ZONES_RUNNING = 0xE015,
        OCR_DIMMER_REVERSING_CONTROL = 0xDC1D,
        OCR_DIMMER_READ_STATUS_CHANNELS = 0x34,
        OCR_DIMMER_READ_SETTING_ZONES = 0x05,
        OCR_DIMMER_MAKE_ZONES_DIMMER = 0x07,
        OCR_DIMMER_READ_REMARK_ONE_ZONE = 0xF00B,
        OCR_DIMMER_WRITE_REMARK_ONE_ZONE = 0xF00D,
        OCR_DIMMER_READ_POWER_ON = 0xF052,
        OCR_DIMMER_WRITE_POWER_ON = 0xF054,
        OCR_DIMMER_READ_SCENE_MODEL = 0x01,
        OCR_DIMMER_MODIFY_SCENE_MODEL = 0x09,
        OCR_DIMMER_READ_REMARK_ZONE_SCENE = 0xF025,
        OCR_DIMMER_WRITE_REMARK_ZONE_SCENE = 0xF027,
        OCR_DIMMER_SCENE_POWER_ON = 0xF056,
        OCR_DIMMER_MODIFY_SCENE_POWER_ON = 0xF058,
        OCR_DIMMER_READ_SEQUENCE_REMARK = 0xF029,
        OCR_DIMMER_MODIFY_SEQUENCE_REMARK = 0xF031,
        OCR_DIMMER_READ_SEQUENCE_RUNNING = 0x13,
        OCR_DIMMER_MODIFY_SEQUENCE_RUNNING = 0x19,
        OCR_DIMMER_READ_SEQUENCE_DETAIL = 0x15,
        OCR_DIMMER_MODIFY_SEQUENCE_DETAIL = 0x17,
        OCR_DIMMER_READ_CHANNEL_REMARK = 0xF00F,
        OCR_DIMMER_WRITE_CHANNEL_REMARK = 0xF011,
        OCR_DIMMER_READ_CHANNEL_TYPE = 0xF013,
        OCR_DIMMER_MODIFY_CHANNEL_TYPE = 0xF015,
        OCR_DIMMER_READ_CHANNEL_LIMIT = 0xF017,
        OCR_DIMMER_WRITE_CHANNEL_LIMIT = 0xF019,
        OCR_DIMMER_REPORT_STATUS = 0xEFFF,

        // CTouch协议
        OCR_CTOUCH_READ_SETTINGS_OF_SPECIFY_COMMAND = 0xD21D, // 读取指定命令按键的设置
        OCR_CTOUCH_WRITE_SETTINGS_OF_SPECIFY_COMMAND = 0xD21F, // 写入指定命令按键的设置

        // 图象调用信号发生器协议
        OCR_DDP_INVOKING_DDP_BUTTON = 0xE3D9,//调用图象

        //呼叫器（服务柜）协议
        OCR_SERVICE_CALL_READ_CARD_HOLDER_SERVICE_CALL_STATUS = 0x43f, // SCS_READ_CARD_HOLDER_SERVICE_CALL_STATUS
        OCR_SERVICE_CALL_CONTROL_CARD_HOLDER_SERVICE_CALL_STATUS = 0x40a, //SCS_CONTROL_CARD_HOLDER_SERVICE_CALL_STATUS
        OCR_SERVICE_CALL_WRITE_CARD_HOLDER_SERVICE_CALL_STATUS = 0x40b, // SCS_WRITE_CARD_HOLDER_SERVICE_CALL_STATUS
    }
}
