namespace BRITETO.EntLib.Ports.DeviceInfo
{
    /// <summary>
    /// A USB printer: its device name as shown in the printer list, and whether it is a one-way
    /// (printer class, LPT-like) device.
    /// </summary>
    public class USBSettings : IPortSettings
    {
        public string DeviceName { get; set; }
        public bool IsUsbLPT { get; set; }

        public USBSettings(string deviceName, bool isUsbLPT)
        {
            DeviceName = deviceName;
            IsUsbLPT = isUsbLPT;
        }

        public string GenConfigureString()
        {
            return DeviceName;
        }
    }
}
