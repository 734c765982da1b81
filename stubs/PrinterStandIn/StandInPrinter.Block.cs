// Stand-in for the printer (a device): the 256-byte parameter block (DC2 'b' reads it, DC2 'c' +
// 256 bytes writes it; bytes 254-255 = sum of bytes 0-253, low byte first), the machine code
// (ZZZGETMACH / ZZZSETMACH + 8 bytes) and the cuts (GS V) that maintenance counter 50 counts.
using System;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        /// <summary>Stored as received, checksum included; byte 0 is 0x78.</summary>
        public byte[] ParamBlock = NewParamBlock();
        /// <summary>8 bytes; until set, the first 8 characters of the model name.</summary>
        public byte[] MachineCode;

        private static readonly byte[] GetMach = Encoding.ASCII.GetBytes("ZZZGETMACH");
        private static readonly byte[] SetMach = Encoding.ASCII.GetBytes("ZZZSETMACH");

        public static byte[] NewParamBlock()
        {
            byte[] block = new byte[256];
            block[0] = 0x78;
            SetBlockSum(block);
            return block;
        }

        public static void SetBlockSum(byte[] block)
        {
            int sum = 0;
            for (int i = 0; i < 254; i++) sum += block[i];
            block[254] = (byte)sum;
            block[255] = (byte)(sum >> 8);
        }

        [Request]
        private int ParamBlockRead(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x12, 0x62);
            if (m > 0) reply.Write(ParamBlock, 0, 256);
            return m;
        }

        /// <summary>
        /// A block whose checksum is wrong is refused: the stored one stays.
        /// </summary>
        [Request]
        private int ParamBlockWrite(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x12, 0x63);
            if (m <= 0) return m;
            if (len < 2 + 256) return -1;
            byte[] block = new byte[256];
            Array.Copy(buf, off + 2, block, 0, 256);
            byte[] check = (byte[])block.Clone();
            SetBlockSum(check);
            if (check[254] == block[254] && check[255] == block[255]) ParamBlock = block;
            else Console.WriteLine("parameter block refused: checksum");
            return 2 + 256;
        }

        [Request]
        private int MachineCodeGet(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, GetMach);
            if (m <= 0) return m;
            byte[] code = MachineCode ?? Encoding.ASCII.GetBytes((ModelName ?? "").PadRight(8).Substring(0, 8));
            reply.Write(code, 0, 8);
            return m + LineEnd(buf, off + m, len - m);
        }

        [Request]
        private int MachineCodeSet(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, SetMach);
            if (m <= 0) return m;
            if (len < m + 8) return -1;
            MachineCode = new byte[8];
            Array.Copy(buf, off + m, MachineCode, 0, 8);
            return m + 8 + LineEnd(buf, off + m + 8, len - m - 8);
        }

        /// <summary>
        /// GS V m [n]: one more cut; the forms with m = 65, 66, 97, 98 carry a feed byte n.
        /// </summary>
        [Request]
        private int Cut(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1D, 0x56);
            if (m <= 0) return m;
            if (len < 3) return -1;
            int size = "ABab".IndexOf((char)buf[off + 2]) >= 0 ? 4 : 3;
            if (len < size) return -1;
            Counters[50]++;
            return size;
        }

        private static int LineEnd(byte[] buf, int off, int len)
        {
            int n = 0;
            while (n < len && (buf[off + n] == '\r' || buf[off + n] == '\n')) n++;
            return n;
        }
    }
}
