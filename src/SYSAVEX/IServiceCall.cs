using System;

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
    /// 工号服务主SBUS
    /// </summary>
    [System.Runtime.InteropServices.Guid("f4dea039-94c7-4472-8ae4-3ab619e769b3")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IServiceCall : ICommunication
    {
        /// <summary>
        /// 读取房卡状态 服务-呼叫状态(保洁:放入房卡为“停止,取下房卡打扫房间后为“启动,当服务过程中需要相对应服务时,需按下电梯前面键后不需放卡.)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Read_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN);

        /// <summary>
        /// 写入房卡状态 
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="sct"></param>
        /// <param name="scs"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        bool Write_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, ServiceCallType sct, ServiceCallStatus scs, PortType pt = PortType.PT_LAN);
    }
}
