using System;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// A connection to a printer. OpenPort throws on failure, OpenThePort reports it through
    /// state (1 = open) and messages instead; ClosePort is safe on a closed port.
    /// </summary>
    public interface IPort
    {
        bool IsOpen { get; }
        string PortType { get; }
        bool SupportBidi { get; }
        int ReadTimeout { get; set; }
        bool ReceiveDataAsync { get; set; }
        event EventHandler Error;

        void OpenPort();
        void OpenThePort(bool receiveDataAsync, ref int state, ref string message, ref string writeCmdMessage);
        void ClosePort();
        void WriteData(byte[] buf, int offset, int count);
        void WriteTheData(byte[] buf, int offset, int count, ref int lastResult);

        /// <summary>
        /// Returns the bytes that arrived, up to count; throws TimeoutException when nothing
        /// arrives within ReadTimeout.
        /// </summary>
        int ReadData(byte[] buf, int offset, int count);
    }
}
