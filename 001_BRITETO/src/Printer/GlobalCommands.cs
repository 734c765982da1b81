namespace BRITETO.Printer
{
    /// <summary>
    /// Command texts and hex strings (space-separated bytes, "{0}" where the caller inserts more).
    /// </summary>
    public static class GlobalCommands
    {
        public static string GetCommandHexStr_BritetoMachineCode__01_ZZZGETMACH()
        {
            return "5A 5A 5A 47 45 54 4D 41 43 48";
        }

        public static string GetCommandHexStr_BritetoMachineCode_Set__01_ZZZSETMACH()
        {
            return "5A 5A 5A 53 45 54 4D 41 43 48 {0}";
        }

        /// <summary>
        /// Sent when the permission is CV_PmsRes_PrintConfigInfo_Type_03_1B1B00, the name of
        /// these bytes.
        /// </summary>
        public static string GetCommandHexStr_PrintConfigInfo_L5()
        {
            return "1B 1B 00";
        }

        public static string GetCommandStr_DoActive(string tmpfName)
        {
            return PrinterGDS.Begin_CMD + "do " + tmpfName + PrinterGDS.CMD_End;
        }

        /// <summary>
        /// The numeric-key read frame (Command_Key): the caller fills in bytes 15 (area), 16-17
        /// (key, low byte first) and 18 (value length).
        /// </summary>
        public static string GetCommandStr_IK_GetVal_Byte()
        {
            return Command_Key.CmdStr_GetVal + "\0\0\0\0";
        }
    }
}
