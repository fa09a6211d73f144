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
}
