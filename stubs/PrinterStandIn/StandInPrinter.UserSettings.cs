// Stand-in for the printer (a device): the ESC/POS user-setting commands GS ( E pL pH fn [d...]:
// fn 1 "IN" enters user-setting mode (notice 37 20 00), fn 2 "OUT" ends it (no reply: the printer
// resets), fn 5 a n1 n2 [a n1 n2 ...] stores n1 + 256 * n2 for setting a (only in user-setting
// mode), fn 6 a answers 37 27, a in ASCII decimal, 1F, the value in ASCII decimal and 00.
using System.Collections.Generic;
using System.IO;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        /// <summary>Customized setting values by setting number; an unset one reads 0.</summary>
        public readonly Dictionary<byte, int> UserSettings = new Dictionary<byte, int>();
        public bool UserSettingMode;

        [Request]
        private int UserSetting(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1D, 0x28, 0x45);
            if (m <= 0) return m;
            if (len < 6) return -1;
            int n = buf[off + 3] | buf[off + 4] << 8;
            if (len < 5 + n) return -1;
            byte fn = buf[off + 5];
            if (fn == 1 && n == 3 && buf[off + 6] == 'I' && buf[off + 7] == 'N')
            {
                UserSettingMode = true;
                reply.Write(new byte[] { 0x37, 0x20, 0x00 }, 0, 3);
            }
            else if (fn == 2 && n == 4 && buf[off + 6] == 'O' && buf[off + 7] == 'U' && buf[off + 8] == 'T')
            {
                UserSettingMode = false;
            }
            else if (fn == 5 && n % 3 == 1)
            {
                for (int i = off + 6; UserSettingMode && i < off + 5 + n; i += 3)
                {
                    UserSettings[buf[i]] = buf[i + 1] | buf[i + 2] << 8;
                }
            }
            else if (fn == 6 && n == 2)
            {
                byte a = buf[off + 6];
                int value;
                UserSettings.TryGetValue(a, out value);
                reply.Write(new byte[] { 0x37, 0x27 }, 0, 2);
                Text(reply, a.ToString());
                reply.WriteByte(0x1F);
                Text(reply, value + "\0");
            }
            else
            {
                return 0;
            }
            return 5 + n;
        }
    }
}
