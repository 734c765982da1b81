using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Main panel of the protocol-test edition (OemCompany.PtcTstA); the main window takes over
    /// pnlMain. The edition's own content is not part of this program, so the panel is empty.
    /// The HYD_DZX__118 edition hands it the printer without creating it first, so the instance
    /// is made on first use.
    /// </summary>
    public class FormMain_PtcTstA : Form
    {
        private static FormMain_PtcTstA M_GFrmMain_PtcTstA = null;
        public static bool GCreateIs_OfFrmMain_PtcTstA = false;

        public Panel pnlMain = new Panel();
        private BasePrinter M_BritetoObj = null;

        public static FormMain_PtcTstA GFrmMain_PtcTstA
        {
            get
            {
                CreateGFrmMain_PtcTstA();
                return M_GFrmMain_PtcTstA;
            }
        }

        public static void CreateGFrmMain_PtcTstA()
        {
            if (!GCreateIs_OfFrmMain_PtcTstA)
            {
                M_GFrmMain_PtcTstA = new FormMain_PtcTstA();
                GCreateIs_OfFrmMain_PtcTstA = true;
            }
        }

        public FormMain_PtcTstA()
        {
            Controls.Add(pnlMain);
        }

        public void SetPrinter(BasePrinter tmpfPrint)
        {
            M_BritetoObj = tmpfPrint;
        }
    }
}
