// Stand-in for the printer (a device): the string-key commands of PrinterGDS
// (ESC FS "& V1 getval|setval|do ..." CR LF) kept in Parameters, and the numeric-key frames of
// Command_Key (the same 7 bytes + "igetval "|"isetval "|"isetres "|"iactres " + area + key low
// byte first + length [+ value]) kept in NumKeys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        // Key numbers as Command_Key gives them.
        public const short KeyPrinterName = 1, KeyProtocol = 2, KeyWifiSwitch = 4,
            KeyWifiFirst = 30, KeyStaSsid = 31, KeyStaAuth = 35, KeyApSsid = 37, KeyApAuth = 41, KeyWifiLast = 42;

        private static readonly byte[] GdsBegin = Encoding.ASCII.GetBytes("\x1b\x1c& V1 ");
        private static readonly string[] NumVerbs = { "igetval ", "isetval ", "isetres ", "iactres " };
        private static readonly byte[][] NumPrefixes = NumVerbs.Select(v => GdsBegin.Concat(Encoding.ASCII.GetBytes(v)).ToArray()).ToArray();
        // "do" names that belong to the transfer handlers.
        private static readonly string[] TransferDos = { "ota", "enter_ota", "font_download", "font_download_quick" };
        // getval of these answers one binary byte (then 0), not text.
        private static readonly string[] ByteParameters = { "manu_id", "glint_delay_times" };

        /// <summary>Numeric-key values as last written (numbers low byte first).</summary>
        public readonly Dictionary<short, byte[]> NumKeys = new Dictionary<short, byte[]>();
        /// <summary>Result of the last numeric-key write per key: 1 = stored, 0 = refused.</summary>
        private readonly Dictionary<short, byte> keyResults = new Dictionary<short, byte>();
        /// <summary>True while no numeric-key write came after the last save-param-zone.</summary>
        public bool ParamsSaved = true;

        /// <summary>
        /// Power-on values of the numeric keys that the parameter dialogs read (choices of their
        /// lists, lengths within their ranges); every other key reads 0.
        /// </summary>
        private void ResetNumKeys()
        {
            NumKeys.Clear();
            // uart_baudrate: R42P keeps the index in its list (4800, 9600, ...), the others the rate.
            NumKeys[5] = ModelName == "R42P" ? new byte[] { 1 } : BitConverter.GetBytes(9600);
            NumKeys[10] = BitConverter.GetBytes(9600);          // RJ45_uart_baudrate
            NumKeys[6] = new byte[] { 8 };                      // uart_databits
            NumKeys[11] = new byte[] { 8 };                     // RJ45_uart_databits
            NumKeys[7] = new byte[] { 1 };                      // uart_stopbits: 1
            NumKeys[12] = new byte[] { 1 };                     // RJ45_uart_stopbits: 1
            NumKeys[18] = new byte[] { 1 };                     // character_code_page: CP437
            NumKeys[20] = new byte[] { 8 };                     // print_density 0..15
            NumKeys[21] = new byte[] { 4 };                     // print_speed 1..6
            NumKeys[22] = new byte[] { 2 };                     // buzzer_volum: medium
            NumKeys[23] = new byte[] { 2 };                     // back_light: medium
            NumKeys[28] = BitConverter.GetBytes((short)30);     // min_study_paper_length 8..999
        }

        [Request(Order = 200)]
        private int KeyCommand(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, GdsBegin);
            if (m <= 0) return m;
            for (int i = 0; i < NumVerbs.Length; i++)
            {
                int v = Match(buf, off, len, NumPrefixes[i]);
                if (v < 0) return -1;
                if (v > 0) return NumKeyFrame(NumVerbs[i], buf, off, len, reply);
            }
            int end = -1;
            for (int i = off + m; i + 1 < off + len && end < 0; i++)
            {
                if (buf[i] == '\r' && buf[i + 1] == '\n') end = i;
            }
            if (end < 0) return len < 4096 ? -1 : 0;
            List<string> words = Words(Encoding.UTF8.GetString(buf, off + m, end - off - m));
            string name = words.Count > 1 ? words[1] : "";
            if (words[0] == "getval")
            {
                string value = GetParameter(name);
                if (ByteParameters.Contains(name))
                {
                    byte b;
                    reply.WriteByte(byte.TryParse(value, out b) ? b : (byte)0);
                }
                else
                {
                    byte[] text = Encoding.UTF8.GetBytes(value);
                    reply.Write(text, 0, text.Length);
                }
                reply.WriteByte(0);
            }
            else if (words[0] == "setval")
            {
                string value = words.Count > 2 ? words[2] : "";
                Parameters[name] = value;
                int count;
                if (name == "queue_print" && int.TryParse(value, out count))
                {
                    for (int i = 0; i < Math.Min(count, 1 << 20); i++) reply.WriteByte((byte)i);
                }
            }
            else if (words[0] == "do")
            {
                if (TransferDos.Contains(name)) return 0;
                DoAction(name, reply);
            }
            else
            {
                return 0;
            }
            return end + 2 - off;
        }

        private string GetParameter(string name)
        {
            if (name == "model" || name == "printer_name") return ModelName;
            if (name == "ppl") return Protocol;
            // Inches run: maintenance counter 20 counts dot lines of 0.125 mm.
            if (name == "mileage") return ((int)(Counters[20] * 0.125 / 25.4)).ToString();
            string value;
            if (Parameters.TryGetValue(name, out value)) return value;
            if (ByteParameters.Contains(name)) return "0";
            if (name == "update_method") return "DFU";
            if (name == "code_page") return "936";
            if (name == "wifi_version") return FirmwareVersion;
            return "";
        }

        private void DoAction(string name, Stream reply)
        {
            Console.WriteLine("do " + name);
            if (name == "save_param_zone")
            {
                ParamsSaved = true;
            }
            else if (name == "factory_default")
            {
                Parameters.Clear();
                ResetNumKeys();
                UserSettings.Clear();
                keyResults.Clear();
                ParamBlock = NewParamBlock();
                ParamsSaved = true;
            }
            else if (name == "wifi_reset")
            {
                foreach (short k in NumKeys.Keys.Where(k => k == KeyWifiSwitch || (k >= KeyWifiFirst && k <= KeyWifiLast)).ToList())
                {
                    NumKeys.Remove(k);
                }
            }
            else if (name == "wifi_scan")
            {
                // The networks it knows: its station and access-point settings (names as stored),
                // else its own name.
                MemoryStream list = new MemoryStream();
                foreach (short[] net in new[] { new[] { KeyStaSsid, KeyStaAuth }, new[] { KeyApSsid, KeyApAuth } })
                {
                    byte[] ssid = KeyText(net[0]);
                    if (ssid.Length == 0) continue;
                    WriteText(list, "[SSID]:");
                    list.Write(ssid, 0, ssid.Length);
                    WriteText(list, " [AUTH]:" + KeyBytes(net[1], 1)[0] + " [RSSI]:" + (net[0] == KeyStaSsid ? -40 : -60) + "\n");
                }
                if (list.Length == 0) WriteText(list, "[SSID]:" + ModelName + " [AUTH]:0 [RSSI]:-40\n");
                list.WriteTo(reply);
                reply.WriteByte(0);
            }
            else if (name == "configguration_page")
            {
                StringBuilder page = new StringBuilder("\r\n[configuration page]\r\nmodel: " + ModelName + "\r\nprotocol: " + Protocol + "\r\n");
                foreach (KeyValuePair<string, string> p in Parameters) page.AppendFormat("{0}: {1}\r\n", p.Key, p.Value);
                foreach (KeyValuePair<short, byte[]> k in NumKeys) page.AppendFormat("key {0}: {1}\r\n", k.Key, BitConverter.ToString(k.Value));
                string text = page.ToString();
                File.AppendAllText(LogFile, text);
                Counters[20] += LineDots * (text.Split('\n').Length - 1);
            }
        }

        private int NumKeyFrame(string verb, byte[] buf, int off, int len, Stream reply)
        {
            if (len < 19) return -1;
            short key = (short)(buf[off + 16] | buf[off + 17] << 8);
            int n = buf[off + 18];
            if (verb == "igetval ")
            {
                byte[] value = KeyBytes(key, n);
                reply.Write(value, 0, n);
            }
            else if (verb == "isetval ")
            {
                if (len < 19 + n) return -1;
                byte[] value = new byte[n];
                Array.Copy(buf, off + 19, value, 0, n);
                SetKey(key, value);
                return 19 + n;
            }
            else if (verb == "isetres ")
            {
                byte result;
                reply.WriteByte(keyResults.TryGetValue(key, out result) ? result : (byte)0);
            }
            else
            {
                reply.WriteByte((byte)(ParamsSaved ? 1 : 0));
            }
            return 19;
        }

        private void SetKey(short key, byte[] value)
        {
            ParamsSaved = false;
            if (key == KeyProtocol)
            {
                bool known = value.Length > 0 && value[0] < Protocols.Length;
                if (known) Protocol = Protocols[value[0]];
                keyResults[key] = (byte)(known ? 1 : 0);
                return;
            }
            NumKeys[key] = value;
            keyResults[key] = 1;
        }

        /// <summary>
        /// The value in exactly n bytes: cut, or padded with 0.
        /// </summary>
        private byte[] KeyBytes(short key, int n)
        {
            byte[] value;
            if (key == KeyProtocol) value = new[] { (byte)ProtocolCode };
            else if (!NumKeys.TryGetValue(key, out value)) value = key == KeyPrinterName ? Encoding.UTF8.GetBytes(ModelName) : new byte[0];
            byte[] result = new byte[n];
            Array.Copy(value, result, Math.Min(n, value.Length));
            return result;
        }

        private byte[] KeyText(short key)
        {
            byte[] value;
            if (!NumKeys.TryGetValue(key, out value)) return new byte[0];
            int end = Array.IndexOf(value, (byte)0);
            return end < 0 ? value : value.Take(end).ToArray();
        }

        private static void WriteText(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// Splits on spaces; "quoted text" is one word without its quotes.
        /// </summary>
        private static List<string> Words(string line)
        {
            List<string> words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (line[i] == ' ') { i++; continue; }
                char stop = line[i] == '"' ? '"' : ' ';
                int start = stop == '"' ? i + 1 : i;
                int end = line.IndexOf(stop, start);
                if (end < 0) end = line.Length;
                words.Add(line.Substring(start, end - start));
                i = end + 1;
            }
            if (words.Count == 0) words.Add("");
            return words;
        }
    }
}
