using System;
using System.Text;

namespace BRITETO.Printer
{
    /// <summary>
    /// String-key commands: Begin_CMD + "getval " | "setval " | "do " + quoted name
    /// [+ " " + quoted value] + CMD_End, for example ESC FS "& V1 getval \"model\"\r\n".
    /// A getval reply is text ended by a 0 byte; setval and do get no reply.
    /// </summary>
    public class PrinterGDS
    {
        public const string Begin_CMD = "\x1b\x1c& V1 ";
        public const string CMD_End = "\r\n";

        #region ==PARA==
        public const string PARA_model = "\"model\"";
        public const string PARA_printer_name = "\"printer_name\"";
        public const string PARA_ppl = "\"ppl\"";
        public const string PARA_mileage = "\"mileage\"";
        public const string PARA_manu_id = "\"manu_id\"";
        public const string PARA_update_method = "\"update_method\"";
        public const string PARA_code_page = "\"code_page\"";
        public const string PARA_fetch_sns = "\"fetch_sns\"";
        public const string PARA_fetch_sns_err = "\"fetch_sns_err\"";
        public const string PARA_glint_delay_times = "\"glint_delay_times\"";
        public const string PARA_wifi_version = "\"wifi_version\"";
        public const string PARA_queue_print = "\"queue_print\"";
        public const string PARA_unlock_para = "\"unlock_para\"";
        #endregion

        #region ==DO==
        public const string DO_save_param_zone = "\"save_param_zone\"";
        public const string DO_reset_printer = "\"reset_printer\"";
        public const string DO_factory_default = "\"factory_default\"";
        public const string DO_calibrate_sensor = "\"calibrate_sensor\"";
        public const string DO_paper_learn = "\"paper_learn\"";
        public const string DO_configguration_page = "\"configguration_page\"";
        public const string DO_wifi_scan = "\"wifi_scan\"";
        public const string DO_wifi_reset = "\"wifi_reset\"";
        public const string DO_wifi_enter_ota = "\"wifi_enter_ota\"";
        #endregion

        private BasePrinter M_PriObj = null;

        public PrinterGDS(BasePrinter tmpfPriObj)
        {
            M_PriObj = tmpfPriObj;
        }

        /// <summary>
        /// The getval command as text, for callers that write it and read the reply themselves.
        /// </summary>
        public string MY_Get_sWOfGetval_String(string tmpfPara)
        {
            return Begin_CMD + "getval " + tmpfPara + CMD_End;
        }

        /// <summary>
        /// Returns the reply up to its ending 0 byte, "" when nothing arrives.
        /// </summary>
        public string GetVal(string tmpfPara)
        {
            MY_WriteStr(MY_Get_sWOfGetval_String(tmpfPara));

            byte[] tmpvBuf = new byte[256];
            int tmpvLen = M_PriObj.ReadDataUtilEOF(tmpvBuf, 0, (byte)0, tmpvBuf.Length);

            string tmpvStr = Encoding.UTF8.GetString(tmpvBuf, 0, Math.Max(tmpvLen, 0));
            int tmpvEnd = tmpvStr.IndexOf('\0');
            return tmpvEnd < 0 ? tmpvStr : tmpvStr.Substring(0, tmpvEnd);
        }

        public void SetVal(string tmpfPara, string tmpfValue)
        {
            MY_WriteStr(Begin_CMD + "setval " + tmpfPara + " \"" + tmpfValue + "\"" + CMD_End);
        }

        public void DoActive(string tmpfName)
        {
            MY_WriteStr(Begin_CMD + "do " + tmpfName + CMD_End);
        }

        private void MY_WriteStr(string tmpfCmdStr)
        {
            byte[] tmpvBytes = Encoding.UTF8.GetBytes(tmpfCmdStr);
            M_PriObj.WriteData(tmpvBytes, tmpvBytes.Length);
        }
    }
}
