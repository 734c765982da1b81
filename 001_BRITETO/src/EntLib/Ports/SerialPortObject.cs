/*
 * Serial port object: its IOPort opens "COM," plus the "name:baud" string, it reports two-way
 * support, and it can split large writes into pieces of a fixed size.
 */
namespace BRITETO.EntLib.Ports
{
    public class SerialPortObject : BasePort, IPort
    {
        public SerialPortObject(SerialPortSettings portSettings)
            : base(new IOPort(string.Format("COM,{0}", portSettings.GenConfigureString())), portSettings)
        {
        }

        public string PortType { get { return "COM"; } }
        public bool SupportBidi { get { return true; } }

        /// <summary>
        /// Writes count bytes in pieces of packKb * 1024 bytes.
        /// </summary>
        public void WriteDataWithSize(byte[] buf, int offset, int count, int packKb)
        {
            // For example, packKb 4 gives 4096, so 10000 bytes go out as 4096, 4096 and 1808.
            int size = packKb * 1024;
            for (int done = 0; done < count; done += size)
            {
                WriteData(buf, offset + done, System.Math.Min(size, count - done));
            }
        }
    }
}
