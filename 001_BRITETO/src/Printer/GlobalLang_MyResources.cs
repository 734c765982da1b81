namespace BRITETO.Printer
{
    /// <summary>
    /// Head-length texts shared by the library and the main window. HeadLength holds "{0}" where
    /// the caller puts the length.
    /// </summary>
    public static class GlobalLang_MyResources
    {
        public static string HeadLength = "";
        public static string ReciveDataError = "";

        public static void InitLanguage_MyResources()
        {
            HeadLength = BRITETO.Printer.PrinterConfigure.ResourceMine.HeadLength;
            ReciveDataError = BRITETO.Printer.PrinterConfigure.ResourceMine.ReciveDataError;
        }
    }
}
