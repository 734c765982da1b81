using BRITETO.EntLib.Ports.DeviceInfo;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// A USB printer; its link goes over TCP to the address in IOPort.UsbAddressVariable.
    /// </summary>
    public class USBObject : BasePort, IPort
    {
        public USBObject(USBSettings portSettings)
            : base(new IOPort(string.Format("USB,{0}", portSettings.GenConfigureString())), portSettings)
        {
        }

        public string PortType { get { return "USB"; } }
        public bool SupportBidi { get { return !IsUsbLPT; } }
        public bool IsUsbLPT { get { return ((USBSettings)portSettings).IsUsbLPT; } }
    }
}
