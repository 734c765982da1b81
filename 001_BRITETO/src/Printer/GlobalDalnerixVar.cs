namespace BRITETO.Printer
{
    /// <summary>
    /// The selected printer's names, port type and area, as the main window sets them.
    /// </summary>
    public static class GlobalDalnerixVar
    {
        public static bool IsFactory = false;
        public static int Area = GlobalConstVar.Area_1_Customer;
        public static string ModelName = "";
        public static string PortType = "";
        public static string PrinterDefName = "";
        public static string PrinterBasName = "";
        public static string PrinterBasName__01 = "";
        public static string Temp__Curr_DownFileType_FontsLib_Type = "";

        /// <summary>
        /// Called after a model is chosen: per-model temporary values start over.
        /// </summary>
        public static void SetParaByPrintModelName(string tmpfModelName)
        {
            Temp__Curr_DownFileType_FontsLib_Type = "";
        }

        /// <summary>
        /// Discards whatever the printer has sent and nobody has read yet.
        /// </summary>
        public static void ClearReadBuffer(BasePrinter tmpfBritetoObj)
        {
            tmpfBritetoObj.ReadOldData();
        }

        /// <summary>
        /// Removes a leading bracketed tag such as "[zh-CN]" from a designer title.
        /// </summary>
        public static string TrimPreLangStrFromTitle1(string tmpfTitle)
        {
            if (tmpfTitle != null && tmpfTitle.StartsWith("[") && tmpfTitle.IndexOf(']') > 0)
            {
                return tmpfTitle.Substring(tmpfTitle.IndexOf(']') + 1).Trim();
            }
            return tmpfTitle;
        }

        #region 调试
        public static void DoTestAfterMainFormOk()
        {
            GlobalUtilityVar.TempLog("DoTestAfterMainFormOk, ModelName:" + ModelName + ", PortType:" + PortType);
        }
        /// <summary>
        /// Debug start: tells the tester which switches are on.
        /// </summary>
        public static void ShowSetupWarn()
        {
            GlobalCmnVar.ShowDefMsg("GIsDebug=" + GlobalUtilityVar.GIsDebug + ", GIsDbgInArgs=" + GlobalUtilityVar.GIsDbgInArgs
                + ", GSwitchProgrammer=" + GlobalUtilityVar.GSwitchProgrammer);
        }
        #endregion
    }
}
