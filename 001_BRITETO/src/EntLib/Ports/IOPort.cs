/*
 * Opens and drives one link, chosen by the kind in a "KIND,setting" string: a TCP socket for NET
 * and USB, a serial port for COM, or a write-only file stream for LPT. At most one of the three
 * handles is set, and IsOpen is true while any of them is; ClosePort releases it and clears it.
 * Writes go to whichever handle is open. Reads wait up to ReadTimeout and report no data as a
 * TimeoutException, except on LPT, where they return 0.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// The low-level link, opened from a configure string "KIND,setting": "NET,address:port" (TCP),
    /// "COM,name:baud" (System.IO.Ports), "LPT,devicePath" (written only) and "USB,deviceName".
    /// </summary>
    public class IOPort
    {
        // USB links go over TCP to "host:port" from this environment variable (the printer stand-in by default).
        public const string UsbAddressVariable = "JALNOTRA_USB_PRINTER";
        public const string UsbAddressDefault = "127.0.0.1:9100";
        /// <summary>
        /// Milliseconds allowed for a TCP connect before OpenTcp gives up with a TimeoutException.
        /// </summary>
        private const int ConnectTimeout = 3000;

        private readonly string kind;
        private readonly string setting;
        private Socket socket;
        private SerialPort serial;
        private FileStream lpt;
        private int readTimeout = 1000;

        public IOPort(string configure)
        {
            // Splits at the first comma only, so a setting may contain commas itself; a string
            // without a comma makes Substring throw.
            int comma = configure.IndexOf(',');
            kind = configure.Substring(0, comma).ToUpperInvariant();
            setting = configure.Substring(comma + 1);
        }

        public bool IsOpen
        {
            get { return socket != null || serial != null || lpt != null; }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
            set
            {
                readTimeout = value;
                // Applied to a live handle at once and kept for the next open; an LPT stream has
                // no read timeout.
                if (socket != null) socket.ReceiveTimeout = value;
                if (serial != null) serial.ReadTimeout = value;
            }
        }

        public override string ToString()
        {
            return kind + "," + setting;
        }

        public void OpenPort()
        {
            if (IsOpen) return;
            switch (kind)
            {
                case "NET":
                    OpenTcp(setting);
                    break;
                case "USB":
                    // The device name in the setting plays no part in opening a USB link; only the
                    // address taken from the environment decides where it connects.
                    OpenTcp(Environment.GetEnvironmentVariable(UsbAddressVariable) ?? UsbAddressDefault);
                    break;
                case "COM":
                    int colon = setting.LastIndexOf(':');
                    SerialPort sp = new SerialPort(setting.Substring(0, colon), int.Parse(setting.Substring(colon + 1)));
                    sp.ReadTimeout = readTimeout;
                    // serial is assigned only after Open succeeds, so a failed open leaves the
                    // port closed.
                    sp.Open();
                    serial = sp;
                    break;
                case "LPT":
                    // FileMode.Open needs the device path to exist already; the stream can only be
                    // written.
                    lpt = new FileStream(setting, FileMode.Open, FileAccess.Write);
                    break;
                default:
                    throw new NotSupportedException("Port kind " + kind);
            }
        }

        private void OpenTcp(string address)
        {
            int colon = address.LastIndexOf(':');
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult ar = s.BeginConnect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)), null, null);
                // BeginConnect with WaitOne limits the connect to ConnectTimeout; EndConnect then
                // rethrows a refused or failed connect.
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout))
                {
                    throw new TimeoutException("Connect to " + address + " timed out");
                }
                s.EndConnect(ar);
                s.NoDelay = true;
                s.ReceiveTimeout = readTimeout;
            }
            catch
            {
                // Any failure closes the half-made socket; socket is assigned only on success, so
                // IsOpen stays false.
                s.Close();
                throw;
            }
            socket = s;
        }

        public void ClosePort()
        {
            if (socket != null)
            {
                // Shutdown can throw on a link the peer has already dropped; the error is ignored
                // so that Close still runs.
                try { socket.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                socket.Close();
                socket = null;
            }
            if (serial != null)
            {
                serial.Close();
                serial = null;
            }
            if (lpt != null)
            {
                lpt.Close();
                lpt = null;
            }
        }

        public void WriteData(byte[] buf, int offset, int count)
        {
            if (socket != null) socket.Send(buf, offset, count, SocketFlags.None);
            else if (serial != null) serial.Write(buf, offset, count);
            else if (lpt != null)
            {
                lpt.Write(buf, offset, count);
                // Flushed after each write so the bytes are passed to the device before the call
                // returns.
                lpt.Flush();
            }
            else throw new InvalidOperationException("The port " + this + " is not open");
        }

        /// <summary>
        /// Waits up to ReadTimeout for the first byte, then takes what has already arrived, up to
        /// count. An LPT link reads nothing back and returns 0.
        /// </summary>
        public int ReadData(byte[] buf, int offset, int count)
        {
            if (serial != null)
            {
                // Read blocks up to ReadTimeout for the first byte and throws TimeoutException if
                // none comes; the loop then takes what the driver already holds without waiting
                // again.
                int n = serial.Read(buf, offset, count);
                while (n < count && serial.BytesToRead > 0) n += serial.Read(buf, offset + n, count - n);
                return n;
            }
            if (lpt != null) return 0;
            if (socket == null) throw new InvalidOperationException("The port " + this + " is not open");
            int got;
            try
            {
                got = socket.Receive(buf, offset, count, SocketFlags.None);
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode == SocketError.TimedOut || e.SocketErrorCode == SocketError.WouldBlock)
                {
                    // A socket receive timeout is raised as TimeoutException, the same type the
                    // serial path throws, so callers handle only one type.
                    throw new TimeoutException("No data from " + this + " within " + readTimeout + " ms", e);
                }
                throw;
            }
            // A result of 0 means the peer closed, and the loop stops. For example, with count 10,
            // a first Receive of 4 bytes and 3 more bytes Available, the result is 7.
            while (got > 0 && got < count && socket.Available > 0)
            {
                got += socket.Receive(buf, offset + got, count - got, SocketFlags.None);
            }
            return got;
        }
    }
}
