/*
 * Maps a settings object to the port object for its type; the result wraps an IOPort that stays
 * closed until OpenPort.
 */
using System;
using BRITETO.EntLib.Ports.DeviceInfo;

namespace BRITETO.EntLib.Ports
{
    public static class PortUtility
    {
        public static IPort CreatePortObjectFromPortSettins(IPortSettings settings)
        {
            if (settings is TCPIPSettings) return new TCPIPPortObject((TCPIPSettings)settings);
            if (settings is SerialPortSettings) return new SerialPortObject((SerialPortSettings)settings);
            if (settings is USBSettings) return new USBObject((USBSettings)settings);
            if (settings is LPTSettings) return new LPTPortObject((LPTSettings)settings);
            // Null settings also end here, because null matches none of the type tests.
            throw new ArgumentException("Unknown port settings " + settings);
        }
    }
}
