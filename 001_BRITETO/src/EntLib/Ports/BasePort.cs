/*
 * Shared implementation behind the port objects: it wraps one IOPort, passes open, close, read and
 * write to it, and keeps the settings it was built from. Failed writes and reads raise Error
 * before the exception is rethrown, so listeners see the failure and callers must still handle it.
 * The OpenThePort and WriteTheData variants also report the outcome through ref parameters.
 */
using System;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// The IPort members shared by every port object; each subclass adds PortType and SupportBidi.
    /// </summary>
    public class BasePort
    {
        protected IOPort port;
        protected IPortSettings portSettings;

        public event EventHandler Error;

        public BasePort(IOPort port, IPortSettings portSettings)
        {
            this.port = port;
            this.portSettings = portSettings;
        }

        public bool IsOpen { get { return port.IsOpen; } }

        public int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        /// <summary>
        /// Reads are always pulled with ReadData; the flag is only kept.
        /// </summary>
        public bool ReceiveDataAsync { get; set; }

        public void OpenPort()
        {
            port.OpenPort();
        }

        /// <summary>
        /// state: 1 = open, 2 = failed (message and writeCmdMessage then say why).
        /// </summary>
        public void OpenThePort(bool receiveDataAsync, ref int state, ref string message, ref string writeCmdMessage)
        {
            ReceiveDataAsync = receiveDataAsync;
            try
            {
                port.OpenPort();
                state = 1;
            }
            catch (Exception e)
            {
                state = 2;
                message = e.Message;
                // The IOPort's text is its "KIND,setting" configure string, so the message names
                // the link, for example "COM,COM3:9600: …".
                writeCmdMessage = port + ": " + e.Message;
            }
        }

        public void ClosePort()
        {
            port.ClosePort();
        }

        public void WriteData(byte[] buf, int offset, int count)
        {
            try
            {
                port.WriteData(buf, offset, count);
            }
            catch (Exception e)
            {
                OnError(e);
                // Rethrown after Error, so callers such as BasePrinter.WriteData still see the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// lastResult: 0 after a whole write, otherwise the socket error code (or -1).
        /// </summary>
        public void WriteTheData(byte[] buf, int offset, int count, ref int lastResult)
        {
            try
            {
                port.WriteData(buf, offset, count);
                lastResult = 0;
            }
            catch (Exception e)
            {
                // A socket failure gives the socket's error code; anything else, including a port
                // that is not open, gives -1.
                lastResult = e is System.Net.Sockets.SocketException ? ((System.Net.Sockets.SocketException)e).ErrorCode : -1;
                OnError(e);
                throw;
            }
        }

        public int ReadData(byte[] buf, int offset, int count)
        {
            try
            {
                return port.ReadData(buf, offset, count);
            }
            catch (Exception e)
            {
                // A timeout only means nothing arrived within ReadTimeout, so it is rethrown
                // without raising Error.
                if (!(e is TimeoutException)) OnError(e);
                throw;
            }
        }

        protected void OnError(Exception e)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a NullReferenceException; the event arguments carry the exception with
            // IsTerminating false.
            EventHandler handler = Error;
            if (handler != null) handler(this, new UnhandledExceptionEventArgs(e, false));
        }
    }
}
