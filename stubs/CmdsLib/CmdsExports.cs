// Stand-in for the maker's native command library behind GlobalCmdsVar.Cmds_*: it keeps the
// printer names it is given and carries out numbered commands through the port callbacks that
// the host registers (function pointers turned back into delegates), sending each one as a
// string-key command (ESC FS "& V1 ..." CR LF) that the printer stand-in answers.
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CmdsLib
{
    public static class CmdsExports
    {
        public const string CmdResPrefix = "CmdCED_CmdRes";

        internal delegate bool TWriteData([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] buf, int len);
        internal delegate bool TReadData([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1), In, Out] byte[] buf, int expectLen, ref int actualLen);
        internal delegate bool TIsPortOpen();
        internal delegate bool TOpenPort(ref int state);
        internal delegate bool TClosePort(ref int state);

        // The runtime may give back the host's own delegate instead of one of these types, so
        // they are called through DynamicInvoke.
        private static Delegate writeData;
        private static Delegate readData;
        private static IntPtr readBuf;
        private static Delegate isPortOpen;
        private static Delegate openPort;
        private static Delegate closePort;

        private static string defName = "";
        private static string basName = "";
        private static bool permitted;

        public static void Cmds_RegIoWriteData(IntPtr fn) { writeData = Marshal.GetDelegateForFunctionPointer(fn, typeof(TWriteData)); }
        public static void Cmds_RegIoReadData(IntPtr fn) { readData = Marshal.GetDelegateForFunctionPointer(fn, typeof(TReadData)); }
        // Kept like the others; reads go through ReadData, whose buffer is never offset.
        public static void Cmds_RegIoReadBuf(IntPtr fn) { readBuf = fn; }
        public static void Cmds_RegIoIsPortOpen(IntPtr fn) { isPortOpen = Marshal.GetDelegateForFunctionPointer(fn, typeof(TIsPortOpen)); }
        public static void Cmds_RegIoOpenPort(IntPtr fn) { openPort = Marshal.GetDelegateForFunctionPointer(fn, typeof(TOpenPort)); }
        public static void Cmds_RegIoClosePort(IntPtr fn) { closePort = Marshal.GetDelegateForFunctionPointer(fn, typeof(TClosePort)); }

        public static void Cmds_SetPrinterDefName(string name) { defName = name ?? ""; }
        public static void Cmds_SetPrinterBasName(string name) { basName = name ?? ""; }

        /// <summary>
        /// Commands are carried out only once a printer has been named.
        /// </summary>
        public static void Cmds_DoAfterInitPara_SetPermission() { permitted = basName != "" || defName != ""; }

        public static void Cmds_ShowForm(string formName)
        {
            Form form = new Form { Text = formName, StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new Label { Dock = DockStyle.Fill, Text = defName + Environment.NewLine + basName });
            form.Show();
        }

        /// <summary>
        /// Carries out command cmdNo ("CMD" + 10 digits, or the digits alone); val1 is its first
        /// parameter. done tells whether it was carried out; the head length (the printer's mileage
        /// x 2.54 / 100) comes back in cmdResStr after CmdResPrefix, the raw reply in
        /// devReturnValue. When the port is closed it is opened only if toOpenPort, and closed again.
        /// </summary>
        public static bool Cmds_BritetoExecuteCmdByNo(string cmdNo, bool toOpenPort, ref bool done,
            int paraNum, string val1, int valLen1, string val2, int valLen2, string val3, int valLen3,
            string val4, int valLen4, string val5, int valLen5,
            ref int errIdx, ref string errMsg, ref int errCode, ref string devReturnValue, ref int devReturnLen,
            ref string devReturnMsg, ref int handleIdx, ref string cmdResStr, ref int retInt5, ref string retStr5, ref int retInt6)
        {
            done = false;
            string no = cmdNo ?? "";
            if (no.StartsWith("CMD")) no = no.Substring(3);
            string value = paraNum > 0 && val1 != null ? val1.Substring(0, Math.Min(Math.Max(valLen1, 0), val1.Length)) : "";
            string command;
            switch (no)
            {
                case "9999030101": command = "do \"configguration_page\""; break;
                case "0305000004": command = "do \"calibrate_sensor\""; break;
                case "0304000004": command = "do \"factory_default\""; break;
                case "0303000004": command = "getval \"mileage\""; break;
                case "0142040006": command = "setval \"flash_after_cut\" \"" + value + "\""; break;
                case "0142010006": command = "setval \"character_font\" \"" + value + "\""; break;
                default:
                    errMsg = "unknown command " + cmdNo;
                    return false;
            }
            if (!permitted || writeData == null)
            {
                errMsg = "no printer";
                return false;
            }

            bool opened = false;
            object[] state = { 0 };
            try
            {
                if (!Call(isPortOpen))
                {
                    if (!toOpenPort || !Call(openPort, state)) return false;
                    opened = true;
                }
                byte[] bytes = Encoding.ASCII.GetBytes("\x1b\x1c& V1 " + command + "\r\n");
                if (!Call(writeData, bytes, bytes.Length)) return false;
                if (command.StartsWith("getval"))
                {
                    devReturnValue = ReadToZero();
                    devReturnLen = devReturnValue.Length;
                    int mileage;
                    if (!int.TryParse(devReturnValue, out mileage)) return false;
                    cmdResStr = CmdResPrefix + Math.Round(mileage * 2.54 / 100, 2);
                }
                done = true;
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            finally
            {
                if (opened) Call(closePort, state);
            }
        }

        private static string ReadToZero()
        {
            StringBuilder text = new StringBuilder();
            byte[] buf = new byte[64];
            int got = 1;
            while (got > 0 && text.Length < 256)
            {
                object[] args = { buf, buf.Length, 0 };
                Call(readData, args);
                got = (int)args[2];
                for (int i = 0; i < got; i++)
                {
                    if (buf[i] == 0) return text.ToString();
                    text.Append((char)buf[i]);
                }
            }
            return text.ToString();
        }

        private static bool Call(Delegate fn, params object[] args)
        {
            return (bool)fn.DynamicInvoke(args);
        }
    }
}
