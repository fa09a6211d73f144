using System;

namespace SYSAVEX
{
    /// <summary>
    /// COM clients receive these callbacks through IDispatch by DISPID, so the DispId values 1-3
    /// are the contract. Renumbering or reusing one routes events to the wrong handlers in existing
    /// clients, and the GUID has to stay fixed for the same reason.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A5889B8D-CBE4-495B-811D-B041DA931EF0")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommunicationEvent
    {
        /// <summary>
        /// The arguments are the source subnet and device, the device type, the response code, and
        /// the payload with its length passed separately. Adding, removing or reordering parameters
        /// breaks the dispatch signature that existing client handlers were written against.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void DataArrival(byte subnetID, byte deviceID, int deviceType, OperateCodeResponse ocr, int lengthOfAddtional, ref byte[] addtional);
        
        /// <summary>
        /// 网络写入完成
        /// </summary>
        /// <param name="addtional"></param>
        [System.Runtime.InteropServices.DispId(2)]
        void SendDataCompleted(ref byte[] addtional);

        /// <summary>
        /// DispId 3 completes the set. A new event needs an unused DISPID rather than one of these
        /// three.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        void ReceiveDataCompleted(ref byte[] addtional);
    }

    /// <summary>
    /// 可动态调光主SBUS
    /// </summary>
    [System.Runtime.InteropServices.Guid("E750E48E-1557-40A0-B1CA-4D4B5D08795E")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDimmer : ICommunication
    {
        /// <summary>
        /// Dimmer has no class interface, so IDimmer is everything a COM client can call on it. The
        /// ICommunication members are redeclared because COM export drops interface inheritance.
        /// The overloads of Sequence_Control, Read_Sequence_Remark and Read_Sequence_Running below
        /// are told apart only by their parameter lists, and each sends a different operation code.
        /// </summary>
        string localIPAddress { set; get; }

        string macAddress { set; get; }

        /// <summary>
        /// index defaults to -1 here as in ICommunication. Callers through either interface get the
        /// same default only while the declarations agree.
        /// </summary>
        string[] GetLocalIPAddressList(int index = -1);

        /// <summary>
        /// Unlike the request methods, InitSocket has no default port, so callers must pick one.
        /// </summary>
        bool InitSocket(PortType pt);

        /// <summary>
        /// Dimmer's request methods all pass through this Send. operateCode selects the command,
        /// and addtional is the payload, or null when a request has none.
        /// </summary>
        bool Send(byte subnetID, byte deviceID, int operateCode, ref byte[] addtional, PortType pt = PortType.PT_LAN);

        bool LAN_Scan_Device_Online(PortType pt = PortType.PT_LAN);

        /// <summary>
        /// The address bytes decide which overload is called; without them, the parameterless form
        /// is used.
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
        /// Deivce_On_Line has to be spelled the same as in ICommunication.
        /// </summary>
        bool Deivce_On_Line(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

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
        bool Single_Light_Control(byte subnetID, byte deviceID, byte channelNo, byte brightnessLevel, int runningTime = 0, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 一般情境控制
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Scene_Control(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取情境所有区域运行情境号
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Scene_All_Zones_Running(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);


        /// <summary>
        /// 区域情境顺序控制 ，如果Sequence的值为0，则停止此区域
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Sequence_Control(byte subnetID, byte deviceID, byte areaNo, byte sequence, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 开始或停止某个区域的顺序播放
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Sequence_Control(byte subnetID, byte deviceID, byte zoneNo, PortType pt = PortType.PT_LAN);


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
        bool Reversing_Control(byte subnetID, byte deviceID, byte channelNo, byte reserved, int runningTime = 0, PortType pt = PortType.PT_LAN);


        /// <summary>
        /// 读取256个通道状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Status_Channels(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取64个区域设定值
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Setting_Zones(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);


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
        bool Make_Zones_Dimmer(byte subnetID, byte deviceID, byte invalid_0, byte invalid_1, byte zoneNo, string channels, PortType pt = PortType.PT_LAN);
        /// <summary>
        /// 读取单个区域备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Remark_One_Zone(byte subnetID, byte deviceID, byte zoneNo, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 改写单个区域备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Remark_One_Zone(byte subnetID, byte deviceID, byte zoneNo, string remark, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取开机预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Power_On(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);


        /// <summary>
        /// 写入开机预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="types"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Power_On(byte subnetID, byte deviceID, string types, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取单个情境模式资讯
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="areaNo"></param>
        /// <param name="sceneNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Scene_Model(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, PortType pt = PortType.PT_LAN);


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
        bool Modify_Scene_Model(byte subnetID, byte deviceID, byte areaNo, byte sceneNo, int octet, string channels, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取区域情境预备状态
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Remark_Zone_Scene(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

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
        bool Write_Remark_Zone_Scene(byte subnetID, byte deviceID, byte zoneNo, byte sceneNo, string remark, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取开机预备情境
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Scene_Power_On(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 改写开机预备情境
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="powers"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Modify_Scene_Power_On(byte subnetID, byte deviceID, string powers, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取区域顺序情境的备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Sequence_Remark(byte subnetID, byte deviceID, byte zoneNo, byte sequence, PortType pt = PortType.PT_LAN);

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
        bool Read_Sequence_Remark(byte subnetID, byte deviceID, byte zoneNo, byte sequenceNo, string remark, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取情境顺序播放的中起始情境号及总步骤数
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="zoneNo"></param>
        /// <param name="sequence"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Sequence_Running(byte subnetID, byte deviceID, byte zoneNo, byte sequence, PortType pt = PortType.PT_LAN);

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
        bool Read_Sequence_Running(byte subnetID, byte deviceID, byte zoneNo, byte sequenceNo, byte model, byte steps, byte runningTime, PortType pt = PortType.PT_LAN);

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
        bool Read_Sequence_Detail(byte subnetID, byte deviceID, byte zoneNo, byte sequence, byte stepNo, PortType pt = PortType.PT_LAN);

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
        bool Modify_Sequence_Detail(byte subnetID, byte deviceID, byte zoneNo, byte sequence, byte stepNo, int stopTime, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取单个通道备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Channel_Remark(byte subnetID, byte deviceID, byte channelNo, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 改写单个通道备注
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelNo"></param>
        /// <param name="remark"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Channel_Remark(byte subnetID, byte deviceID, byte channelNo, string remark, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 读取通道类型
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Channel_Type(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 改写通道类型
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="channelType"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Modify_Channel_Type(byte subnetID, byte deviceID, string channelType, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 改写通道最大输出
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="limit"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Modify_Channel_Limit(byte subnetID, byte deviceID, byte limit, PortType pt = PortType.PT_LAN);

        /// <summary>
        ///  写入通道数值限制
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="limit"></param>
        /// <param name="scopes"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Channel_Limit(byte subnetID, byte deviceID, int limit, string scopes, PortType pt = PortType.PT_LAN);
    }
}
