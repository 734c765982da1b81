// Stand-in for the printer (a device): what it prints and feeds in ESC/POS, and the front
// learn. Every line printed or fed advances maintenance counter 20 (dot lines fed), from which
// it answers the head's running length.
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        /// <summary>
        /// Dot lines a line of text takes: the ESC/POS default line spacing, 1/6 inch at 8 dots a mm.
        /// </summary>
        public const int LineDots = 34;

        private static readonly byte[] FrontLearn = Encoding.ASCII.GetBytes("ZZZFRONT\r\n");

        /// <summary>
        /// Text: printable bytes (and CR) up to LF print one line; a lone LF feeds one. Text not
        /// yet ended by LF waits in the line buffer; another control byte ends the run unprinted.
        /// Runs after every other handler, so their commands are never taken for text.
        /// </summary>
        [Request(Order = 300)]
        private int TextLine(byte[] buf, int off, int len, Stream reply)
        {
            if (Protocol != "ESC") return 0;
            int i = off;
            while (i < off + len && (buf[i] >= 0x20 || buf[i] == '\r') && buf[i] != 0x7F) i++;
            if (i == off + len) return -1;
            if (buf[i] != '\n') return i - off;
            Counters[20] += LineDots;
            return i + 1 - off;
        }

        /// <summary>
        /// ESC d n: feeds n lines.
        /// </summary>
        [Request]
        private int FeedLines(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1B, 0x64);
            if (m <= 0) return m;
            if (len < 3) return -1;
            Counters[20] += LineDots * buf[off + 2];
            return 3;
        }

        /// <summary>
        /// ZZZFRONT CR LF: the front learn, an action as the sensor learn ("calibrate_sensor") is.
        /// </summary>
        [Request]
        private int FrontLearnCommand(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, FrontLearn);
            if (m > 0) DoAction("front_learn", reply);
            return m;
        }
    }
}
