// The short example: dotnet run --project example -- 127.0.0.1
// Start the stand-in device first, in another terminal: dotnet run --project stubs/BusproDevice -- 127.0.0.1 1 1
using System;
using System.Threading;
using SYSAVEX;

var dimmer = new Dimmer { localIPAddress = args[0] };
if (!dimmer.InitSocket(PortType.PT_LAN))
{
    Console.WriteLine($"InitSocket failed: {dimmer.localIPAddress} is not an address of this machine, or port 6000 cannot be opened.");
    return;
}
dimmer.DataArrival += (byte subnetID, byte deviceID, int deviceType, OperateCodeResponse ocr, int length, ref byte[] addtional) =>
    Console.WriteLine($"{subnetID}/{deviceID} type 0x{deviceType:X4} {ocr}: {Convert.ToHexString(addtional)}");

dimmer.Single_Light_Control(1, 1, 1, 80);
dimmer.Read_Status_Channels(1, 1);
Thread.Sleep(1000);
