/*
 * Declares no members of its own; all behaviour comes from the Communication base.
 */
namespace SYSAVEX
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("DC9D1B5B-B337-4FF1-8425-F4462E4F2367"), ClassInterface(ClassInterfaceType.None), ProgId("ZoneAudio")]
    public class ZoneAudio : Communication, IZoneAudio
    {
    }
}
