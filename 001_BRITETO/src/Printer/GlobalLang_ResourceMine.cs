/*
 * Keeps fourteen public static message strings that start as "" and are filled by
 * InitLanguage_ResourceMine, which copies each from the same-named member of
 * PrinterConfigure.ResourceMine. Code that reads a field before that call gets "", and because
 * each assignment stores the string held at call time, later changes to ResourceMine show here
 * only after calling it again.
 */
namespace BRITETO.Printer
{
    public class GlobalLang_ResourceMine
    {
        /// <summary>
        /// Each field stays "" until InitLanguage_ResourceMine runs, so a message shown earlier
        /// would be blank.
        /// </summary>
        public static string justSupplyComTest = "";
        public static string msgPNR = "";
        public static string connectFailure = "";
        public static string connectSuccess = "";
        public static string parameterError = "";
        public static string communicationfailure = "";
        public static string msgPR = "";
        public static string errorMessage = "";
        public static string SavingSettingOK = "";
        public static string SetOKRestaring = "";
        public static string SettingsSuccess = "";
        public static string SettingsFailure = "";
        public static string ReadDataNotSucess = "";
        public static string CheckCodeMismatched = "";

        /// <summary>
        /// Makes one assignment per field, in declaration order, covering all fourteen; running it
        /// again refreshes every field from the current ResourceMine values.
        /// </summary>
        public static void InitLanguage_ResourceMine()
        {
            GlobalLang_ResourceMine.justSupplyComTest = BRITETO.Printer.PrinterConfigure.ResourceMine.justSupplyComTest;
            GlobalLang_ResourceMine.msgPNR = BRITETO.Printer.PrinterConfigure.ResourceMine.msgPNR;
            GlobalLang_ResourceMine.connectFailure = BRITETO.Printer.PrinterConfigure.ResourceMine.connectFailure;
            GlobalLang_ResourceMine.connectSuccess = BRITETO.Printer.PrinterConfigure.ResourceMine.connectSuccess;
            GlobalLang_ResourceMine.parameterError = BRITETO.Printer.PrinterConfigure.ResourceMine.parameterError;
            GlobalLang_ResourceMine.communicationfailure = BRITETO.Printer.PrinterConfigure.ResourceMine.communicationfailure;
            GlobalLang_ResourceMine.msgPR = BRITETO.Printer.PrinterConfigure.ResourceMine.msgPR;
            GlobalLang_ResourceMine.errorMessage = BRITETO.Printer.PrinterConfigure.ResourceMine.errorMessage;
            GlobalLang_ResourceMine.SavingSettingOK = BRITETO.Printer.PrinterConfigure.ResourceMine.SavingSettingOK;
            GlobalLang_ResourceMine.SetOKRestaring = BRITETO.Printer.PrinterConfigure.ResourceMine.SetOKRestaring;
            GlobalLang_ResourceMine.SettingsSuccess = BRITETO.Printer.PrinterConfigure.ResourceMine.SettingsSuccess;
            GlobalLang_ResourceMine.SettingsFailure = BRITETO.Printer.PrinterConfigure.ResourceMine.SettingsFailure;
            GlobalLang_ResourceMine.ReadDataNotSucess = BRITETO.Printer.PrinterConfigure.ResourceMine.ReadDataNotSucess;
            GlobalLang_ResourceMine.CheckCodeMismatched = BRITETO.Printer.PrinterConfigure.ResourceMine.CheckCodeMismatched;
        }
    }
}
