namespace BRITETO.EntLib.Ports
{
    public class SerialPortSettings : IPortSettings
    {
        /// <summary>
        /// "COM1" on Windows, a device path such as "/dev/ttyS0" elsewhere.
        /// </summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; }

        public SerialPortSettings(string portName, int baudRate)
        {
            PortName = portName;
            BaudRate = baudRate;
        }

        /// <summary>
        /// "name:baud" (8 data bits, no parity, one stop bit)
        /// </summary>
        public string GenConfigureString()
        {
            return string.Format("{0}:{1}", PortName, BaudRate);
        }
    }
}
