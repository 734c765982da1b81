using System;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Main panel of the USB upload-speed edition (OemCompany.Udst): the speed test of
    /// FormUpDataSpeedDoTest, whose panel the main window takes over. The main window's printer
    /// list moves onto the panel below the test (EditionPanel), and the selected printer is the one
    /// tested. Its port stays open while it is selected, so the bytes a start asks for wait there
    /// for the reads.
    /// </summary>
    public class FormMain_Udst : FormUpDataSpeedDoTest
    {
        public static FormMain_Udst GFrmMain_Udst = null;
        public static bool GCreateIs_OfFrmMain_Udst = false;

        private BasePrinter M_PrinterOfList = null;

        public static void CreateGFrmMain_Udst()
        {
            if (!GCreateIs_OfFrmMain_Udst)
            {
                GFrmMain_Udst = new FormMain_Udst();
                GCreateIs_OfFrmMain_Udst = true;
            }
        }

        public FormMain_Udst()
        {
            EditionPanel.HostPrinterList(this, pnlMainUdst, PrinterListChanged);
        }

        public Panel pnlMain
        {
            get { return pnlMainUdst; }
        }

        private void PrinterListChanged(object sender, EventArgs e)
        {
            Act_SetPrinterOfList((ucPrinterListWithConfigure)sender);
        }

        /// <summary>
        /// The previous printer's port is closed first. A port that cannot be opened now is left
        /// closed: the test then opens it for each step itself.
        /// </summary>
        private void Act_SetPrinterOfList(ucPrinterListWithConfigure tmpfList)
        {
            if (M_PrinterOfList != null)
            {
                M_PrinterOfList.ClosePort();
            }
            M_PrinterOfList = EditionPanel.SelectedPrinter(tmpfList);
            if (M_PrinterOfList != null)
            {
                M_PrinterOfList.OpenPort(true);
            }
            SetPrinter(M_PrinterOfList);
        }
    }
}
