namespace BRITETO.EntLib.Ports
{
    public class LPTSettings : IPortSettings
    {
        /// <summary>
        /// The device path written to, e.g. "/dev/usb/lp0".
        /// </summary>
        public string DevicePath { get; set; }

        public LPTSettings(string devicePath)
        {
            DevicePath = devicePath;
        }

        public string GenConfigureString()
        {
            return DevicePath;
        }
    }
}
