using System;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    public static class Program
    {
        /// <summary>
        /// The mode given as the first argument: -Factory, -RAD, -DQA, -Technical or -Dealer;
        /// anything else (or none) is customer mode.
        /// </summary>
        public static string ProgramType = "-Customer";
        /// <summary>
        /// Set by the main window when it closes for a language switch, so Main opens it again.
        /// </summary>
        public static bool isRun = false;
        public static bool isUS = false;
        public static bool isBRITETOPrinterTest = false;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception no handler caught is reported like the handlers' own (Mono would quit).
            Application.ThreadException += (s, e) => CurrentProvider.ExceptionHandler.ProcessException(null, e.Exception);

            if (args.Length > 0 && Array.IndexOf(new string[] { "-Factory", "-RAD", "-DQA", "-Technical", "-Dealer" }, args[0]) >= 0)
            {
                ProgramType = args[0];
            }

            // The edition comes from JalnoTra.exe.config (appSetting OemCompany), BRITETO by default.
            OemCompany tmpCompany;
            if (!Enum.TryParse(ConfigurationManager.AppSettings["OemCompany"], true, out tmpCompany))
            {
                tmpCompany = OemCompany.BRITETO;
            }
            Standard.company = tmpCompany;

            GlobalDevBriteto.DoCreate();

            do
            {
                isRun = false;
                isUS = !Thread.CurrentThread.CurrentUICulture.Name.StartsWith("zh");
                Application.Run(new FormFunctionTest(args));
            } while (isRun);
        }
    }
}
