/*
 * Computes a button index and sends it through the inherited Send.
 */
namespace SYSAVEX
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ProgId("DDP"), Guid("C4A28FFB-2DE1-4C8F-92B1-7DDC64E413F8")]
    public class DDP : Communication, IDDP
    {
        public bool Invoking_DDP_Button(byte subnetID, byte deviceID, byte pageNo, byte buttonNo, ButtonType bt = ButtonType.BT_BUTTON_LEFT, PortType pt = PortType.PT_LAN)
        {
            // With bt as 0, page 2 and button 3 give 8 + 4 + 1 = 13; the sum is computed as int,
            // then cut to one byte.
            byte[] display_buffer = new byte[] { 0x12, (byte)((pageNo - 1) * 8 + (buttonNo - 1) * 2 + 1 + (byte)bt) };
            return this.Send(subnetID, deviceID, 0xe3d8, ref display_buffer, pt);
        }
    }
 
}
