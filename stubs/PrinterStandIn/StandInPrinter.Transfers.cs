// Stand-in for the printer (a device): the font and firmware transfers of the host's BasePrinter.
// It answers the handshakes, checks every packet and acknowledges it the way BasePrinter checks,
// and puts the transferred file together in Font / Firmware.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        /// <summary>
        /// The last font file and firmware image received, as far as they have arrived.
        /// </summary>
        public byte[] Font = new byte[0];
        public byte[] Firmware = new byte[0];
        private int x1Last = -1;
        /// <summary>
        /// Font packets acknowledged since the last handshake.
        /// </summary>
        public int FontPackets;
        /// <summary>
        /// Milliseconds a firmware "ota" packet waits before its acknowledgement, as a slow
        /// printer's does.
        /// </summary>
        public int AckDelay;

        private static readonly byte[][] FontStarts =
        {
            Encoding.ASCII.GetBytes("ZZZFONTDL "),
            Encoding.ASCII.GetBytes("ZZZUSERDL\r\n"),
            Encoding.ASCII.GetBytes("\x1b\x1c& V1 do \"font_download\"\r\n"),
            Encoding.ASCII.GetBytes("\x1b\x1c& V1 do \"font_download_quick\"\r\n"),
        };
        private static readonly byte[] OtaPacket = Encoding.ASCII.GetBytes("\x1b\x1c& V1 do \"ota\"\r\n");
        private static readonly byte[] EnterOta = Encoding.ASCII.GetBytes("\x1b\x1c& V1 do \"enter_ota\"\r\n");
        private static readonly int[] FontPacketSizes = { 1024, 2048, 4096 };

        // Font handshakes: DC2 F (AR5C adds its font type byte) and the TSPL / string-key forms.
        [Request(Order = 50)]
        private int FontStart(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x12, 0x46);
            if (m > 0 && ModelName == "AR5C") m = len < 3 ? -1 : 3;
            for (int i = 0; i < FontStarts.Length && m == 0; i++) m = Match(buf, off, len, FontStarts[i]);
            if (m <= 0) return m;
            Font = new byte[0];
            FontPackets = 0;
            Text(reply, "OK");
            return m;
        }

        // Font packet: DD CC BB AA, index (4), length (2), data padded with FF to the packet size,
        // 16-bit sum of all before it. The packet size (1024/2048/4096) is the one whose sum
        // matches; a tail of FF FF (models that send no sum) counts when the packet ends there. A
        // packet that fits no size is dropped unanswered. The acknowledgement echoes bytes 0-7,
        // then 00 00 and the sum of those 10. Numbers go low byte first.
        [Request(Order = 50)]
        private int FontPacket(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0xDD, 0xCC, 0xBB, 0xAA);
            if (m <= 0) return m;
            foreach (int size in FontPacketSizes)
            {
                int end = off + 10 + size;
                if (len < 12 + size) return -1;
                int sum = 0;
                for (int i = off; i < end; i++) sum += buf[i];
                bool summed = buf[end] == (byte)sum && buf[end + 1] == (byte)(sum >> 8);
                if (!summed && !(buf[end] == 0xFF && buf[end + 1] == 0xFF && len == 12 + size)) continue;
                Font = Append(Font, buf, off + 10, Math.Min(buf[off + 8] | buf[off + 9] << 8, size));
                FontPackets++;
                int ackSum = 0;
                for (int i = 0; i < 8; i++)
                {
                    reply.WriteByte(buf[off + i]);
                    ackSum += buf[off + i];
                }
                reply.Write(new byte[] { 0, 0, (byte)ackSum, (byte)(ackSum >> 8) }, 0, 4);
                return 12 + size;
            }
            return 4;
        }

        // do "enter_ota": a firmware image follows in "ota" packets; no reply.
        [Request(Order = 50)]
        private int FirmwareStart(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, EnterOta);
            if (m > 0) Firmware = new byte[0];
            return m;
        }

        // Firmware "ota" packet: ESC FS "& V1 do \"ota\"\r\n", file offset (4), body length (4),
        // 32-bit sum of the body (4), body. Acknowledged with 8 bytes starting 1B 1C 26; byte 7 is
        // 00 when the sum matches and 03 (file error) when not.
        [Request(Order = 10)]
        private int FirmwarePacket(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, OtaPacket);
            if (m <= 0) return m;
            if (len < 29) return -1;
            long offset = ReadInt(buf, off + 17), bodyLen = ReadInt(buf, off + 21), sum = ReadInt(buf, off + 25);
            if (len < 29 + bodyLen) return -1;
            uint have = 0;
            for (int i = 0; i < bodyLen; i++) have += buf[off + 29 + i];
            bool ok = have == sum;
            if (ok)
            {
                if (offset == 0) Firmware = new byte[0];
                Firmware = Append(Firmware.Length > offset ? Slice(Firmware, (int)offset) : Firmware, buf, off + 29, (int)bodyLen);
            }
            Thread.Sleep(AckDelay);
            reply.Write(buf, off, 7);
            reply.WriteByte(ok ? (byte)0 : (byte)3);
            return 29 + (int)bodyLen;
        }

        // X1 firmware frame: 02 02, sequence, length (2, low byte first), payload, CRC-32 of the
        // payload from seed 35769521 (low byte first), 03. Acknowledged with a frame of the same
        // form carrying one status byte: 00 when the CRC matches, 01 when not.
        [Request(Order = 50)]
        private int X1Frame(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x02, 0x02);
            if (m <= 0) return m;
            if (len < 5) return -1;
            int n = buf[off + 3] | buf[off + 4] << 8;
            if (len < n + 10) return -1;
            if (buf[off + n + 9] != 0x03) return 0;
            bool ok = Crc32(0x35769521, buf, off + 5, n) == (uint)ReadInt(buf, off + 5 + n);
            if (ok)
            {
                // Frame 1 starts a transfer, unless it follows frame 0 (the sequence byte wrapped).
                if (buf[off + 2] == 1 && x1Last != 0) Firmware = new byte[0];
                Firmware = Append(Firmware, buf, off + 5, n);
                x1Last = buf[off + 2];
            }
            byte[] status = { ok ? (byte)0 : (byte)1 };
            uint crc = Crc32(0x35769521, status, 0, 1);
            reply.Write(new byte[] { 2, 2, buf[off + 2], 1, 0, status[0], (byte)crc, (byte)(crc >> 8), (byte)(crc >> 16), (byte)(crc >> 24), 3 }, 0, 11);
            return n + 10;
        }

        private static long ReadInt(byte[] buf, int at)
        {
            long v = 0;
            for (int i = 0; i < 4; i++) v |= (long)buf[at + i] << 8 * i;
            return v;
        }

        private static byte[] Append(byte[] head, byte[] buf, int at, int count)
        {
            byte[] r = new byte[head.Length + count];
            Buffer.BlockCopy(head, 0, r, 0, head.Length);
            Buffer.BlockCopy(buf, at, r, head.Length, count);
            return r;
        }

        private static byte[] Slice(byte[] b, int count)
        {
            byte[] r = new byte[count];
            Buffer.BlockCopy(b, 0, r, 0, count);
            return r;
        }

        // CRC-32 (reflected polynomial EDB88320) continued from crc, as zlib's crc32.
        private static uint Crc32(uint crc, byte[] buf, int at, int count)
        {
            crc = ~crc;
            for (int i = at; i < at + count; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
}
