/*
 * Holds a TCP printer's address and port; PortUtility turns it into a TCPIPPortObject, and the
 * printer list stores its configure string as the PortSetting value.
 */
namespace BRITETO.EntLib.Ports
{
    public class TCPIPSettings : IPortSettings
    {
        public string IPAddress { get; set; }
        public int Port { get; set; }

        public TCPIPSettings(string ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
        }

        /// <summary>
        /// "address:port"
        /// </summary>
        public string GenConfigureString()
        {
            return string.Format("{0}:{1}", IPAddress, Port);
        }
    }
}
