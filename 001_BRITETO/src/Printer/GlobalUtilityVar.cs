using System;
using System.IO;

namespace BRITETO.Printer
{
    /// <summary>
    /// Program-wide switches and the log file. The debug switches stay false in a release start.
    /// </summary>
    public static class GlobalUtilityVar
    {
        public static bool GIsDebug = false;
        public static bool GIsDbgInArgs = false;
        public static bool GSwitchProgrammer = false;

        public static readonly string GExeFileNameWithoutExt = Path.GetFileNameWithoutExtension(
            System.Reflection.Assembly.GetEntryAssembly() == null ? "" : System.Reflection.Assembly.GetEntryAssembly().Location);

        /// <summary>
        /// Strings passed here are shown as written, in every language.
        /// </summary>
        public static string GetLangDStr(string tmpfStr)
        {
            return tmpfStr;
        }

        /// <summary>
        /// Trace lines go to the log file only while GIsDebug is set.
        /// </summary>
        public static void TempLog(string tmpfStr)
        {
            if (GIsDebug)
            {
                WriteALineToLogFile("TempLog: " + tmpfStr);
            }
        }

        /// <summary>
        /// Appends a time-stamped line to &lt;exe name&gt;.log beside the program. A log that
        /// cannot be written is skipped, so logging never stops the caller.
        /// </summary>
        public static void WriteALineToLogFile(string tmpfLine)
        {
            try
            {
                lock (M_LogLock)
                {
                    File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GExeFileNameWithoutExt + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + tmpfLine + "\r\n");
                }
            }
            catch (Exception)
            {
            }
        }
        private static readonly object M_LogLock = new object();

        /// <summary>
        /// Debug helper: asks for a number, with tmpfDefValue as the proposed answer. An answer that
        /// is not a number keeps the default.
        /// </summary>
        public static int Test_MyInputBox_GetTypeAsInt(string tmpfPrompt, string tmpfTitle, string tmpfDefValue)
        {
            int tmpvValue = 0;
            int.TryParse(tmpfDefValue, out tmpvValue);
            string tmpvInput = Microsoft.VisualBasic.Interaction.InputBox(tmpfPrompt, tmpfTitle, tmpfDefValue);
            int tmpvInputValue;
            if (int.TryParse(tmpvInput, out tmpvInputValue))
            {
                tmpvValue = tmpvInputValue;
            }
            return tmpvValue;
        }
    }
}
