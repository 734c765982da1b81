using System;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Utility;

namespace JalnoTra
{
    /// <summary>
    /// Main panel of the protocol-test edition (OemCompany.PtcTstA): the commands test of
    /// FormCommands (a hex command typed is sent to the printer and its reply shown), whose
    /// controls pnlMain holds and the main window takes over. The main window's printer list moves
    /// onto the panel below them (EditionPanel), and the printer selected there is the one the
    /// commands go to. The HYD_DZX__118 edition hands it its printer with SetPrinter without
    /// creating it first, so the instance is made on first use.
    /// </summary>
    public class FormMain_PtcTstA : FormCommands
    {
        private static FormMain_PtcTstA M_GFrmMain_PtcTstA = null;
        public static bool GCreateIs_OfFrmMain_PtcTstA = false;

        public Panel pnlMain = new Panel();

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
            Control[] tmpvCtls = new Control[Controls.Count];
            Controls.CopyTo(tmpvCtls, 0);
            pnlMain.Controls.AddRange(tmpvCtls);
            Controls.Add(pnlMain);
            EditionPanel.HostPrinterList(this, pnlMain, PrinterListChanged);
        }

        /// <summary>
        /// The printer selected in the list; none when no printer is selected.
        /// </summary>
        private void PrinterListChanged(object sender, EventArgs e)
        {
            SetPrinter(EditionPanel.SelectedPrinter((ucPrinterListWithConfigure)sender));
        }
    }
}
