// Stand-in for the printer (a device): the information queries of the host's BasePrinter (model
// name, firmware version, DIP switches, firmware packet size, maintenance counters and head
// running length), each answered from the state below.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        public string FirmwareVersion = "2.0.27";
        public byte[] Dip = new byte[2];
        /// <summary>
        /// Firmware packet body size (string key pack_length).
        /// </summary>
        public int BodySize = 1024;
        /// <summary>
        /// GS g 2 maintenance counters by number: 20 = dot lines fed (0.125 mm each), 50 = cuts.
        /// </summary>
        public readonly Dictionary<int, long> Counters = new Dictionary<int, long> { { 20, 0 }, { 50, 0 } };

        private static readonly byte[] GetValPackLength = Encoding.ASCII.GetBytes("\x1b\x1c& V1 getval \"pack_length\"\r\n");
        private static readonly byte[] GetJourney = Encoding.ASCII.GetBytes("ZZZGETJOURNEY\n\r");

        private static void Text(Stream reply, string s)
        {
            byte[] b = Encoding.Default.GetBytes(s);
            reply.Write(b, 0, b.Length);
        }

        // GS I 67 (model name) and GS I 65 (firmware version): "_" + text + NUL.
        [Request]
        private int PrinterInfo(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1D, 0x49);
            if (m <= 0) return m;
            if (len < 3) return -1;
            string v = buf[off + 2] == 0x43 ? ModelName : buf[off + 2] == 0x41 ? FirmwareVersion : null;
            if (v == null) return 0;
            Text(reply, "_" + v + "\0");
            return 3;
        }

        // TSPL ~!T: model name + CR.
        [Request]
        private int TsplModelName(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x7E, 0x21, 0x54);
            if (m > 0) Text(reply, ModelName + "\r");
            return m;
        }

        // GS g 2 m nL nH: "_" + counter n + NUL (an unknown counter reads 0).
        [Request]
        private int MaintenanceCounter(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1D, 0x67, 0x32);
            if (m <= 0) return m;
            if (len < 6) return -1;
            long v;
            Counters.TryGetValue(buf[off + 4] | buf[off + 5] << 8, out v);
            Text(reply, "_" + v + "\0");
            return 6;
        }

        // ZZZGETJOURNEY LF CR: the distance fed in mm, 4 bytes high byte first.
        [Request]
        private int Journey(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, GetJourney);
            if (m <= 0) return m;
            long mm = Counters[20] / 8;
            for (int i = 3; i >= 0; i--) reply.WriteByte((byte)(mm >> (8 * i)));
            return m;
        }

        // DC2 ' r reads the two DIP bytes; DC2 ' w d0 d1 sets them and answers with them.
        [Request]
        private int DipSwitches(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x12, 0x27);
            if (m <= 0) return m;
            if (len < 3) return -1;
            if (buf[off + 2] == 0x77)
            {
                if (len < 5) return -1;
                Dip = new byte[] { buf[off + 3], buf[off + 4] };
                m = 5;
            }
            else if (buf[off + 2] == 0x72) m = 3;
            else return 0;
            reply.Write(Dip, 0, 2);
            return m;
        }

        // getval "pack_length": the body size + NUL (ahead of the general string-key handlers).
        [Request(Order = 50)]
        private int PackLength(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, GetValPackLength);
            if (m > 0) Text(reply, BodySize + "\0");
            return m;
        }
    }
}
