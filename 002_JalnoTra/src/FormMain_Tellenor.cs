using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Main form of the IxriDex_AND_BRITETO_119 edition, which only hands it the current printer.
    /// Its own content is not part of this program. Made on first use.
    /// </summary>
    public class FormMain_Tellenor : Form
    {
        private static FormMain_Tellenor M_GFrmMain_Tellenor = null;
        private BasePrinter M_BritetoObj = null;

        public static FormMain_Tellenor GFrmMain_Tellenor
        {
            get
            {
                if (M_GFrmMain_Tellenor == null)
                {
                    M_GFrmMain_Tellenor = new FormMain_Tellenor();
                }
                return M_GFrmMain_Tellenor;
            }
        }

        public void SetPrinter(BasePrinter tmpfPrint)
        {
            M_BritetoObj = tmpfPrint;
        }
    }
}
