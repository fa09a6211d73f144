/*
 * Implements the card-holder service-call status commands on Communication. The read sends operate
 * code 0x043E with no payload, and the write sends 0x040A with a type byte and a status byte. Both
 * return Send's result.
 */
using System;
/// <summary>
/// 工号服务主SBUS Interface
/// </summary>
namespace SYSAVEX
{
    /// <summary>
    /// ClassInterfaceType.None leaves IServiceCall as the only interface that COM clients see,
    /// under ProgId ServiceCall.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("B829FCBC-DC3B-4F48-BF32-B4225A6CC4F1")]
    [System.Runtime.InteropServices.ProgId("ServiceCall")]
    public class ServiceCall : Communication, IServiceCall
    {
        /// <summary>
        /// 读取房卡状态 服务-呼叫状态(保洁:放入房卡为“停止,取下房卡打扫房间后为“启动,当服务过程中需要相对应服务时,需按下电梯前面键后不需放卡.)
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Read_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, PortType pt = PortType.PT_LAN)
        {
            // The read has no payload, so null is handed to Send by ref.
            byte[] addtional = null;

            return this.Send(subnetID, deviceID, 0x043E, ref addtional, pt);
        }

        /// <summary>
        /// 写入房卡状态 
        /// </summary>
        /// <param name="subnetID"></param>
        /// <param name="deviceID"></param>
        /// <param name="sct"></param>
        /// <param name="scs"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public bool Write_Card_Holder_Service_Call_Status(byte subnetID, byte deviceID, ServiceCallType sct, ServiceCallStatus scs, PortType pt = PortType.PT_LAN)
        {
            byte[] addtional = new byte[2];
            // Byte-backed enum values pass through unchanged; for example, SCT_EMERGENCY with
            // SCS_GO_AHEAD gives the payload {5, 1}.
            addtional[0] = (byte)sct;
            addtional[1] = (byte)scs;

            return this.Send(subnetID, deviceID, 0x040A, ref addtional, pt);
        }
    }
}
