/*
 * Packs command-settings fields into byte arrays in a fixed order and passes them to the inherited
 * Send, with the target subnet and device IDs and an operation code, returning its result.
 */
namespace SYSAVEX
{
    using System;
    using System.Runtime.InteropServices;

    [ProgId("CTouch"), ClassInterface(ClassInterfaceType.None), Guid("C0CB5E4C-D53F-4E7C-9F00-2E906C4483F7")]
    public class CTouch : Communication, ICTouch
    {
        public bool Read_Settings_Of_Specify_Command(byte subnetID, byte deviceID, CTouchType ctt, byte roomNo, byte orderNo, PortType pt = PortType.PT_LAN)
        {
            // The enum is cast to its byte value as the first byte; a read sends only the three
            // fields that identify the entry.
            byte[] buffer = new byte[] { (byte)ctt, roomNo, orderNo };
            return this.Send(subnetID, deviceID, 0xd21c, ref buffer, pt);
        }

        public bool Write_Settings_Of_Specify_Command(byte subnetID, byte deviceID, CTouchType ctt, byte roomNo, byte orderNo, byte commandType, byte subnetID_Target, byte deviceID_Target, byte parameter1, byte parameter2, byte parameter3_High, byte parameter3_Low, PortType pt = PortType.PT_LAN)
        {
            // The last parameter travels as two bytes, high before low, after the same three
            // identifying bytes a read uses.
            byte[] buffer = new byte[] { (byte)ctt, roomNo, orderNo, commandType, subnetID_Target, deviceID_Target, parameter1, parameter2, parameter3_High, parameter3_Low };
            return this.Send(subnetID, deviceID, 0xd21e, ref buffer, pt);
        }
    }
}
