// Stand-in for the printer (a device): the status queries of the connect test, each answered with
// one status byte computed from PaperOut, CoverOpen and the protocol.
using System.IO;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        // GS r 1, paper sensor status: bits 2-3 = paper end.
        [Request]
        private int PaperSensorStatus(byte[] buf, int off, int len, Stream reply)
        {
            return Answer(Match(buf, off, len, 0x1D, 0x72, 0x01), reply, PaperOut ? 0x0C : 0);
        }

        // DLE EOT 1, printer status: bits 1 and 4 always set, bit 3 = off line.
        [Request]
        private int PrinterStatus(byte[] buf, int off, int len, Stream reply)
        {
            return Answer(Match(buf, off, len, 0x10, 0x04, 0x01), reply, 0x12 | (PaperOut || CoverOpen ? 0x08 : 0));
        }

        // ESC ! ? (TSPL): bit 0 = head open, bit 2 = paper empty.
        [Request]
        private int TsplStatus(byte[] buf, int off, int len, Stream reply)
        {
            return Answer(Match(buf, off, len, 0x1B, 0x21, 0x3F), reply, (CoverOpen ? 1 : 0) | (PaperOut ? 4 : 0));
        }

        // ESC ESC BS: answered with the protocol code.
        [Request]
        private int ProtocolCheck(byte[] buf, int off, int len, Stream reply)
        {
            return Answer(Match(buf, off, len, 0x1B, 0x1B, 0x08), reply, ProtocolCode);
        }

        private static int Answer(int matched, Stream reply, int status)
        {
            if (matched > 0) reply.WriteByte((byte)status);
            return matched;
        }
    }
}
