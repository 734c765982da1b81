/*
 * Exposes the main window's message texts as static string properties, each reading the key of the
 * same name from the embedded JalnoTra.MyResources resources. The ResourceManager is created on
 * first use and then reused. Every property goes through Get, which asks for the current UI
 * culture at each read, so a changed language shows on the next read.
 */
using System.Globalization;
using System.Resources;

namespace JalnoTra
{
    /// <summary>
    /// Message texts of the main window, read from MyResources.resx in the current UI culture.
    /// </summary>
    public static class MyResources
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("JalnoTra.MyResources", typeof(MyResources).Assembly);
                }
                return resourceMan;
            }
        }

        private static string Get(string name)
        {
            // A key absent from every culture's resources gives null, not an exception. Lookup
            // falls back through parent cultures to the neutral resources.
            return ResourceManager.GetString(name, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Property names are the resource keys verbatim, so renaming one needs the same key in
        /// MyResources.resx.
        /// </summary>
        public static string choiceCom { get { return Get("choiceCom"); } }
        public static string choicePrinter { get { return Get("choicePrinter"); } }
        public static string CodePageOK { get { return Get("CodePageOK"); } }
        public static string communicate { get { return Get("communicate"); } }
        public static string HeadLength { get { return Get("HeadLength"); } }
        public static string JustSupportComPort { get { return Get("JustSupportComPort"); } }
        public static string ms1 { get { return Get("ms1"); } }
        public static string ms2 { get { return Get("ms2"); } }
        public static string NoSTARFunction { get { return Get("NoSTARFunction"); } }
        public static string note { get { return Get("note"); } }
        public static string NoTSPLFunction { get { return Get("NoTSPLFunction"); } }
        public static string ReciveDataError { get { return Get("ReciveDataError"); } }
        public static string RestoreFactorySetting { get { return Get("RestoreFactorySetting"); } }
        public static string SavingSettingOK { get { return Get("SavingSettingOK"); } }
        public static string Set115200 { get { return Get("Set115200"); } }
        public static string WaitForRestart { get { return Get("WaitForRestart"); } }
    }
}
