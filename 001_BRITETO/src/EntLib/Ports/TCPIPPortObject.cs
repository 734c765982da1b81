/*
 * Wraps a TCP/IP printer port: the base gets an IOPort built from "NET," plus the settings'
 * configure string, and the finalizer closes the port if still open.
 */
using System.Net.Sockets;
using System.Security.Cryptography;

namespace BRITETO.EntLib.Ports
{
    public class TCPIPPortObject : BasePort, IPort
    {
        public TCPIPPortObject(TCPIPSettings portSettings)
            : base(new IOPort(string.Format("NET,{0}", portSettings.GenConfigureString())), portSettings)
        {
        }

        ~TCPIPPortObject()
        {
            if (this.IsOpen) port.ClosePort();
        }

        public string PortType { get { return "TCPIP"; } }
        public bool SupportBidi { get { return true; } }
    }
}
