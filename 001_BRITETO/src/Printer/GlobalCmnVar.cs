using System;
using System.Text;
using System.Windows.Forms;

namespace BRITETO.Printer
{
    /// <summary>
    /// Common helpers: messages, model-name lists, hex strings and small conversions.
    /// </summary>
    public static class GlobalCmnVar
    {
        public static readonly string MyNewLine = "\r\n";

        public static bool Cursor_OfTemp_OfOld_UseIsY = false;
        public static Cursor Cursor_OfTemp_OfOld_Value = Cursors.Default;

        #region 型号名列表
        /// <summary>
        /// Model lists are comma-wrapped (",A,B,"), so only a whole name matches: "N31" is not
        /// found in ",N31BT,". An empty name is never found.
        /// </summary>
        public static bool ContainsBritetoName(string tmpfBritetoName, string tmpfBritetoNameList)
        {
            if (string.IsNullOrEmpty(tmpfBritetoName) || string.IsNullOrEmpty(tmpfBritetoNameList))
            {
                return false;
            }
            return tmpfBritetoNameList.Contains("," + tmpfBritetoName + ",");
        }
        #endregion

        #region 提示框
        public static void ShowDefMsg(string tmpfMsg)
        {
            MessageBox.Show(tmpfMsg);
        }
        /// <summary>
        /// Yes/No question; true when Yes is chosen.
        /// </summary>
        public static bool ShowDefQry(string tmpfMsg)
        {
            return MessageBox.Show(tmpfMsg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        /// <summary>
        /// The text appended to a message: the detail on its own line, then the error number.
        /// </summary>
        public static string GetErrNoStr(string tmpfErrNo, string tmpfMsg)
        {
            return MyNewLine + tmpfMsg + MyNewLine + "ERRNO:" + tmpfErrNo;
        }
        public static void TempLog(string tmpfStr)
        {
            GlobalUtilityVar.TempLog(tmpfStr);
        }
        #endregion

        #region 字符串
        /// <summary>
        /// Replaces every occurrence. A null text gives ""; an empty search text changes nothing.
        /// </summary>
        public static string StringFullReplace(string tmpfStr, string tmpfOld, string tmpfNew)
        {
            if (tmpfStr == null)
            {
                return "";
            }
            if (string.IsNullOrEmpty(tmpfOld))
            {
                return tmpfStr;
            }
            return tmpfStr.Replace(tmpfOld, tmpfNew ?? "");
        }
        /// <summary>
        /// Drops the NUL padding a printer leaves around a name.
        /// </summary>
        public static string TrimZero(string tmpfStr)
        {
            return (tmpfStr ?? "").Trim('\0');
        }
        /// <summary>
        /// One character per byte.
        /// </summary>
        public static string Byte2Str_Char_1(byte[] tmpfBytes, int tmpfStart, int tmpfLen)
        {
            StringBuilder tmpvSb = new StringBuilder();
            for (int i = tmpfStart; i < tmpfStart + tmpfLen; i++)
            {
                tmpvSb.Append((char)tmpfBytes[i]);
            }
            return tmpvSb.ToString();
        }
        #endregion

        #region 十六进制字符串
        // A hex string is two digits per byte, separated by blanks: "1B 40 0A".
        public static string IntToHexStr(byte tmpfValue, int tmpfLen)
        {
            return ((int)tmpfValue).ToString("X" + tmpfLen.ToString());
        }
        public static string Bytes2HexadecimalStr(byte[] tmpfBytes)
        {
            return Bytes2HexadecimalStrWithOffset(tmpfBytes, 0, tmpfBytes.Length);
        }
        public static string Bytes2HexadecimalStrWithOffset(byte[] tmpfBytes, int tmpfOffset, int tmpfCount)
        {
            StringBuilder tmpvSb = new StringBuilder();
            for (int i = tmpfOffset; i < tmpfOffset + tmpfCount && i < tmpfBytes.Length; i++)
            {
                if (tmpvSb.Length > 0)
                {
                    tmpvSb.Append(' ');
                }
                tmpvSb.Append(tmpfBytes[i].ToString("X2"));
            }
            return tmpvSb.ToString();
        }
        /// <summary>
        /// The number of bytes the hex string holds.
        /// </summary>
        public static int GetHexadecimalStrNum(string tmpfHexStr)
        {
            return HexDigits(tmpfHexStr).Length / 2;
        }
        /// <summary>
        /// Converts the first tmpfLen bytes of the hex string. A character that is not a hex digit
        /// throws FormatException.
        /// </summary>
        public static byte[] HexadecimalStr2Bytes(string tmpfHexStr, int tmpfLen)
        {
            string tmpvDigits = HexDigits(tmpfHexStr);
            byte[] tmpvBytes = new byte[tmpfLen];
            for (int i = 0; i < tmpfLen; i++)
            {
                tmpvBytes[i] = Convert.ToByte(tmpvDigits.Substring(i * 2, 2), 16);
            }
            return tmpvBytes;
        }
        private static string HexDigits(string tmpfHexStr)
        {
            StringBuilder tmpvSb = new StringBuilder();
            foreach (char c in tmpfHexStr ?? "")
            {
                if (!char.IsWhiteSpace(c))
                {
                    tmpvSb.Append(c);
                }
            }
            return tmpvSb.ToString();
        }
        #endregion

        #region 其他
        public static void DoSleep(int tmpfMilliseconds)
        {
            System.Threading.Thread.Sleep(tmpfMilliseconds);
        }
        public static double DoRound(double tmpfValue, int tmpfDigits)
        {
            return Math.Round(tmpfValue, tmpfDigits);
        }
        /// <summary>
        /// Whole seconds from the start to the end.
        /// </summary>
        public static int GetDateTimeSpanSeconds(DateTime tmpfStart, DateTime tmpfEnd)
        {
            return (int)(tmpfEnd - tmpfStart).TotalSeconds;
        }
        #endregion

        #region 控件
        public static void SetEditEnabledToY(TextBox tmpfTxt)
        {
            tmpfTxt.ReadOnly = false;
        }
        public static void SetEditEnabledToN(TextBox tmpfTxt)
        {
            tmpfTxt.ReadOnly = true;
        }
        public static void SetCursorStart(Form tmpfForm)
        {
            tmpfForm.Cursor = Cursors.WaitCursor;
        }
        /// <summary>
        /// Restores the cursor saved in Cursor_OfTemp_OfOld_Value when its flag is set, otherwise
        /// the default cursor.
        /// </summary>
        public static void SetCursorStop(Form tmpfForm)
        {
            tmpfForm.Cursor = Cursor_OfTemp_OfOld_UseIsY ? Cursor_OfTemp_OfOld_Value : Cursors.Default;
        }
        /// <summary>
        /// A TabPage has no working Visible, so hiding removes it and showing adds it back.
        /// </summary>
        public static void SetTabControlPageVisible(TabControl tmpfTabc, TabPage tmpfPage, bool tmpfVisible)
        {
            if (!tmpfVisible)
            {
                tmpfTabc.TabPages.Remove(tmpfPage);
            }
            else if (!tmpfTabc.TabPages.Contains(tmpfPage))
            {
                tmpfTabc.TabPages.Add(tmpfPage);
            }
        }
        #endregion
    }
}
