/*
 * Reads and writes numbered printer settings over the connection of one BasePrinter. The typed
 * GetVal and SetVal overloads only convert between values and bytes. MY_ReadKey and MY_WriteKey
 * build the frame with MY_Write, and MY_ReadAll gathers the reply. The "do" actions go through a
 * PrinterGDS built on the same printer object. Each result query follows the action it reports on:
 * SetVal, then DevReadSetKeyRes for that key, or a save DoActive, then
 * DevReadDoActiveRes_DoSaveParamZone. Every exchange is a write followed by a blocking read on the
 * shared connection, so calls from different threads must not interleave.
 */
using System;
using System.Text;

namespace BRITETO.Printer
{
    /// <summary>
    /// Numeric-key commands. Each frame is PrinterGDS.Begin_CMD + an 8-character verb (15 bytes),
    /// then area (byte 15), key low byte first (bytes 16-17) and value length (byte 18):
    /// "igetval " is answered with exactly that many value bytes; "isetval " carries the value
    /// bytes after the length and gets no reply; "isetres " (byte 15 = check the error stack) and
    /// "iactres " are answered with one result byte: 1 = ok, 2 = ok after restart, other = failed.
    /// Numbers go low byte first; strings are padded with 0 to their length. DoActive sends the
    /// string-key "do" command.
    /// </summary>
    public class Command_Key
    {
        /// <summary>
        /// These verbs are encoded with Encoding.ASCII, so any non-ASCII character in them would go
        /// out as '?'.
        /// </summary>
        internal const string CmdStr_GetVal = PrinterGDS.Begin_CMD + "igetval ";
        internal const string CmdStr_SetVal = PrinterGDS.Begin_CMD + "isetval ";
        internal const string CmdStr_SetKeyRes = PrinterGDS.Begin_CMD + "isetres ";
        internal const string CmdStr_DoActiveRes = PrinterGDS.Begin_CMD + "iactres ";

        /// <summary>
        /// Re-exported so callers can pass it to DoActive without referring to PrinterGDS.
        /// </summary>
        public const string DO_reset_printer = PrinterGDS.DO_reset_printer;

        #region ==PARA==
        /// <summary>
        /// Each key goes into bytes 16-17 low byte first. Every key here is below 256, so byte 17
        /// is 0; for example, PARA_wifi_ap_ssid 37 is sent as 0x25 0x00.
        /// </summary>
        public const short PARA_printer_name = 1;
        public const short PARA_protocol = 2;
        public const short PARA_bt_mode = 3;
        public const short PARA_WifiSwitch = 4;
        public const short PARA_uart_baudrate = 5;
        public const short PARA_uart_databits = 6;
        public const short PARA_uart_stopbits = 7;
        public const short PARA_uart_parity = 8;
        public const short PARA_uart_flow_mode = 9;
        public const short PARA_RJ45_uart_baudrate = 10;
        public const short PARA_RJ45_uart_databits = 11;
        public const short PARA_RJ45_uart_stopbits = 12;
        public const short PARA_RJ45_uart_parity = 13;
        public const short PARA_RJ45_uart_flow_mode = 14;
        public const short PARA_feed_after_power_on = 15;
        public const short PARA_act_after_cover_in = 16;
        public const short PARA_print_mode = 17;
        public const short PARA_character_code_page = 18;
        public const short PARA_arabic_print_mode = 19;
        public const short PARA_print_density = 20;
        public const short PARA_print_speed = 21;
        public const short PARA_buzzer_volum = 22;
        public const short PARA_back_light = 23;
        public const short PARA_release_paper = 24;
        public const short PARA_RePrintSwitch = 25;
        public const short PARA_paper_mode = 26;
        public const short PARA_media_sensor = 27;
        public const short PARA_min_study_paper_length = 28;
        public const short PARA_cutter_dis_offset = 29;
        public const short PARA_wifi_mode = 30;
        public const short PARA_wifi_sta_ssid = 31;
        public const short PARA_wifi_sta_pwd = 32;
        public const short PARA_wifi_sta_ip = 33;
        public const short PARA_wifi_sta_gateway = 34;
        public const short PARA_WifiStaWifiAuth = 35;
        public const short PARA_wifi_dhcp_enable = 36;
        public const short PARA_wifi_ap_ssid = 37;
        public const short PARA_wifi_ap_ip = 38;
        public const short PARA_wifi_ap_pwd = 39;
        public const short PARA_wifi_pwd_require = 40;
        public const short PARA_WifiApWifiAuth = 41;
        public const short PARA_wifi_mac__Alike_EthMac = 42;
        #endregion

        private BasePrinter M_PriObj = null;
        private PrinterGDS M_BritetoGDS = null;

        /// <summary>
        /// The key frames and the PrinterGDS "do" frames use this one printer object, so they share
        /// one connection.
        /// </summary>
        public Command_Key(BasePrinter tmpfPriObj)
        {
            M_PriObj = tmpfPriObj;
            M_BritetoGDS = new PrinterGDS(tmpfPriObj);
        }

        #region ==GetVal==
        public void GetVal(byte tmpfArea, short tmpfIkey, ref byte tmpfValue)
        {
            // Asks for one byte and returns it as is.
            tmpfValue = MY_ReadKey(tmpfArea, tmpfIkey, 1)[0];
        }
        public void GetVal(byte tmpfArea, short tmpfIkey, ref short tmpfValue)
        {
            // BitConverter uses the host byte order, which matches the low-byte-first wire order
            // on little-endian hosts; for example, bytes 2C 01 give 300.
            tmpfValue = BitConverter.ToInt16(MY_ReadKey(tmpfArea, tmpfIkey, 2), 0);
        }
        public void GetVal(byte tmpfArea, short tmpfIkey, ref int tmpfValue)
        {
            // Four bytes, low first; for example, 10 27 00 00 gives 10000.
            tmpfValue = BitConverter.ToInt32(MY_ReadKey(tmpfArea, tmpfIkey, 4), 0);
        }
        public void GetVal(byte tmpfArea, short tmpfIkey, ref byte[] tmpfValue, byte tmpfLen)
        {
            // The length is a byte, so at most 255 bytes can be asked for.
            tmpfValue = MY_ReadKey(tmpfArea, tmpfIkey, tmpfLen);
        }
        /// <summary>
        /// A string of at most tmpfMaxLen bytes, up to its first 0 byte.
        /// </summary>
        public string GetVal(byte tmpfArea, short tmpfIkey, byte tmpfMaxLen)
        {
            // The reply is decoded whole and then cut at the first NUL, so "AB\0\0" gives "AB" and
            // any bytes after the NUL are dropped.
            return MY_Bytes2Str(MY_ReadKey(tmpfArea, tmpfIkey, tmpfMaxLen), Encoding.GetEncoding(GlobalConstVar.CV_Encoding_IKey));
        }
        public string MY_GetVal_UTF8(byte tmpfArea, short tmpfIkey, int tmpfMaxLen)
        {
            // In UTF-8 one character can take several bytes, so tmpfMaxLen counts bytes, not
            // characters.
            return MY_Bytes2Str(MY_ReadKey(tmpfArea, tmpfIkey, (byte)tmpfMaxLen), Encoding.UTF8);
        }
        #endregion

        #region ==SetVal==
        public void SetVal(byte tmpfArea, short tmpfIkey, byte tmpfValue)
        {
            MY_WriteKey(tmpfArea, tmpfIkey, new byte[] { tmpfValue });
        }
        public void SetVal(byte tmpfArea, short tmpfIkey, short tmpfValue)
        {
            // The value becomes 2 bytes and the length byte becomes 2; for example, 300 is sent as
            // 2C 01.
            MY_WriteKey(tmpfArea, tmpfIkey, BitConverter.GetBytes(tmpfValue));
        }
        public void SetVal(byte tmpfArea, short tmpfIkey, int tmpfValue)
        {
            MY_WriteKey(tmpfArea, tmpfIkey, BitConverter.GetBytes(tmpfValue));
        }
        public void SetVal(byte tmpfArea, short tmpfIkey, byte[] tmpfValue)
        {
            // The array is sent unchanged, and its length becomes the frame's length byte.
            MY_WriteKey(tmpfArea, tmpfIkey, tmpfValue);
        }
        /// <summary>
        /// Sends the string in tmpfMaxLen bytes, padded with 0. With tmpfEndZeroIsY the last byte
        /// is always 0, so a full-length string is cut by one byte.
        /// </summary>
        public void SetVal(byte tmpfArea, short tmpfIkey, string tmpfValue, bool tmpfEndZeroIsY, byte tmpfMaxLen)
        {
            // For example, with tmpfMaxLen 8 and tmpfEndZeroIsY set, "ABCDEFGHIJ" is sent as
            // "ABCDEFG" followed by one 0 byte.
            MY_WriteKey(tmpfArea, tmpfIkey, MY_Str2Bytes(tmpfValue, Encoding.GetEncoding(GlobalConstVar.CV_Encoding_IKey), tmpfEndZeroIsY, tmpfMaxLen));
        }
        public void MY_SetVal_String_Utf8(byte tmpfArea, short tmpfIkey, string tmpfValue, bool tmpfEndZeroIsY, int tmpfMaxLen)
        {
            // The limit counts UTF-8 bytes, so the cut can fall inside a multi-byte character.
            MY_WriteKey(tmpfArea, tmpfIkey, MY_Str2Bytes(tmpfValue, Encoding.UTF8, tmpfEndZeroIsY, tmpfMaxLen));
        }
        #endregion

        #region ==DoActive & results==
        public void DoActive(string tmpfName)
        {
            M_BritetoGDS.DoActive(tmpfName);
        }

        /// <summary>
        /// Asks for the result of the last SetVal of this key. True when it was set (also when a
        /// restart is needed); a missing reply gives false with the failed state.
        /// </summary>
        public bool DevReadSetKeyRes(short tmpfIkey, bool tmpfCheckErrStkIsY, ref int tmpfSKRState)
        {
            // Byte 15 carries the error-stack flag rather than an area. The length byte is 1 but
            // no value bytes follow, so the frame stays at 19 bytes.
            MY_Write(CmdStr_SetKeyRes, (byte)(tmpfCheckErrStkIsY ? 1 : 0), tmpfIkey, 1, null);
            return MY_ReadRes(ref tmpfSKRState);
        }

        /// <summary>
        /// Asks whether the last save-param-zone stored every value set before it.
        /// </summary>
        public bool DevReadDoActiveRes_DoSaveParamZone(ref int tmpfSKRState)
        {
            // Area and key are both 0 because this query is not tied to a key.
            MY_Write(CmdStr_DoActiveRes, 0, 0, 1, null);
            return MY_ReadRes(ref tmpfSKRState);
        }
        #endregion

        #region ==帧==
        private void MY_Write(string tmpfCmdStr, byte tmpfArea, short tmpfIkey, byte tmpfLen, byte[] tmpfValue)
        {
            // The 4 extra bytes are area, two key bytes and the length byte. For example, SetVal
            // of a short gives 15 + 4 + 2 = 21 bytes.
            byte[] tmpvFrame = new byte[tmpfCmdStr.Length + 4 + (tmpfValue == null ? 0 : tmpfLen)];
            Encoding.ASCII.GetBytes(tmpfCmdStr, 0, tmpfCmdStr.Length, tmpvFrame, 0);
            tmpvFrame[15] = tmpfArea;
            // The int mask and shift take bits 8-15 even for a negative short; for example, key
            // 0x0125 is sent as 25 01.
            tmpvFrame[16] = (byte)(tmpfIkey & 0x00FF);
            tmpvFrame[17] = (byte)((tmpfIkey & 0xFF00) >> 8);
            tmpvFrame[18] = tmpfLen;
            if (tmpfValue != null)
            {
                // The value is copied right after the length byte, at offset 19.
                Array.Copy(tmpfValue, 0, tmpvFrame, 19, tmpfLen);
            }
            // The whole frame goes out in a single WriteData call.
            M_PriObj.WriteData(tmpvFrame, tmpvFrame.Length);
        }

        private void MY_WriteKey(byte tmpfArea, short tmpfIkey, byte[] tmpfValue)
        {
            // The length byte is the array length, so the printer reads exactly the bytes that
            // follow.
            MY_Write(CmdStr_SetVal, tmpfArea, tmpfIkey, (byte)tmpfValue.Length, tmpfValue);
        }

        /// <summary>
        /// Throws when fewer than tmpfLen bytes arrive.
        /// </summary>
        private byte[] MY_ReadKey(byte tmpfArea, short tmpfIkey, byte tmpfLen)
        {
            // The length byte tells the printer how many value bytes to send back.
            MY_Write(CmdStr_GetVal, tmpfArea, tmpfIkey, tmpfLen, null);

            byte[] tmpvBuf = new byte[tmpfLen];
            // A short reply throws, and any bytes already read are discarded with the buffer.
            if (MY_ReadAll(tmpvBuf) < tmpfLen)
            {
                throw new TimeoutException(GlobalLang_ResourceMine.ReadDataNotSucess);
            }
            return tmpvBuf;
        }

        private bool MY_ReadRes(ref int tmpfSKRState)
        {
            byte[] tmpvBuf = new byte[1];
            // Fail is set first, so a missing reply, a timeout or an unknown byte all end as Fail.
            tmpfSKRState = GlobalConstVar.CSKRState_Fail;
            // Only a TimeoutException is caught and turned into Fail; other exceptions from
            // ReadData reach the caller.
            try
            {
                // Only a full one-byte reply is inspected.
                if (MY_ReadAll(tmpvBuf) == 1)
                {
                    // Reply byte 1 maps to Succ and 2 maps to NeedRestart; any other byte leaves
                    // Fail in place.
                    if (tmpvBuf[0] == 1) tmpfSKRState = GlobalConstVar.CSKRState_Succ;
                    else if (tmpvBuf[0] == 2) tmpfSKRState = GlobalConstVar.CSKRState_NeedRestart;
                }
            }
            catch (TimeoutException)
            {
            }
            return GlobalDevBriteto.CheckSetKeyResStateSucc(tmpfSKRState);
        }

        private int MY_ReadAll(byte[] tmpfBuf)
        {
            int tmpvGot = 0;
            int tmpvNum = 0;
            // ReadData fills the buffer from offset tmpvGot and may return fewer bytes than asked,
            // so the loop keeps reading until the buffer is full.
            while (tmpvGot < tmpfBuf.Length)
            {
                tmpvNum = M_PriObj.ReadData(ref tmpfBuf, tmpvGot, tmpfBuf.Length - tmpvGot);
                // A read of zero or fewer bytes ends the loop; the count so far is returned, and
                // callers compare it with the length they expected.
                if (tmpvNum <= 0) break;
                tmpvGot += tmpvNum;
            }
            return tmpvGot;
        }

        private static string MY_Bytes2Str(byte[] tmpfBytes, Encoding tmpfEncoding)
        {
            // The whole buffer is decoded before the cut, so the encoding sees the padding bytes
            // too.
            string tmpvStr = tmpfEncoding.GetString(tmpfBytes);
            int tmpvEnd = tmpvStr.IndexOf('\0');
            return tmpvEnd < 0 ? tmpvStr : tmpvStr.Substring(0, tmpvEnd);
        }

        private static byte[] MY_Str2Bytes(string tmpfValue, Encoding tmpfEncoding, bool tmpfEndZeroIsY, int tmpfMaxLen)
        {
            // A null string is treated as "", which sends all zero bytes.
            byte[] tmpvStr = tmpfEncoding.GetBytes(tmpfValue ?? "");
            // A new array starts as all zeros, so the padding needs no separate fill.
            byte[] tmpvBytes = new byte[tmpfMaxLen];
            // Without tmpfEndZeroIsY a long string fills every byte and has no terminator; for
            // example, "ABCDEF" with max length 4 is sent as "ABCD".
            Array.Copy(tmpvStr, tmpvBytes, Math.Min(tmpvStr.Length, tmpfEndZeroIsY ? tmpfMaxLen - 1 : tmpfMaxLen));
            return tmpvBytes;
        }
        #endregion
    }
}
