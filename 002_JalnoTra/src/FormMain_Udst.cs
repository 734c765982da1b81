using System;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Main panel of the USB upload-speed edition (OemCompany.Udst): the speed test of
    /// FormUpDataSpeedDoTest, whose panel the main window takes over. The main window's printer
    /// list moves onto the panel below the test, and the selected printer is the one tested. Its
    /// port stays open while it is selected, so the bytes a start asks for wait there for the reads.
    /// The host window keeps at least the room the two need, also when it later sets its own size
    /// again, and the panel follows the host's size.
    /// </summary>
    public class FormMain_Udst : FormUpDataSpeedDoTest
    {
        public static FormMain_Udst GFrmMain_Udst = null;
        public static bool GCreateIs_OfFrmMain_Udst = false;

        private Size M_ClientSizeNeed;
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
            int tmpvRight = 0;
            int tmpvBottom = 0;
            foreach (Control tmpvCtl in pnlMainUdst.Controls)
            {
                tmpvRight = Math.Max(tmpvRight, tmpvCtl.Right);
                tmpvBottom = Math.Max(tmpvBottom, tmpvCtl.Bottom);
            }
            pnlMainUdst.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            pnlMainUdst.ParentChanged += new EventHandler(pnlMainUdst_ParentChanged);
            ucPrinterListWithConfigure tmpvList = GlobalDevBriteto.MY_ucPrinterListWithConfigure1;
            if (tmpvList != null)
            {
                tmpvList.Parent = pnlMainUdst;
                tmpvList.Top = tmpvBottom + 8;
                tmpvList.Left = 4;
                tmpvRight = Math.Max(tmpvRight, tmpvList.Right);
                tmpvBottom = tmpvList.Bottom;
                tmpvList.PrinterListChanged += new EventHandler(PrinterListChanged);
                Act_SetPrinterOfList(tmpvList);
            }
            M_ClientSizeNeed = new Size(tmpvRight + 8, tmpvBottom + 8);
        }

        public Panel pnlMain
        {
            get { return pnlMainUdst; }
        }

        private void pnlMainUdst_ParentChanged(object sender, EventArgs e)
        {
            Form tmpvHost = pnlMainUdst.Parent as Form;
            if (tmpvHost != null && tmpvHost != this)
            {
                tmpvHost.MinimumSize = new Size(tmpvHost.Width - tmpvHost.ClientSize.Width + M_ClientSizeNeed.Width, tmpvHost.Height - tmpvHost.ClientSize.Height + M_ClientSizeNeed.Height);
            }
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
                M_PrinterOfList = null;
            }
            if (tmpfList.SelectedPrinter())
            {
                M_PrinterOfList = PrinterUtility.CreatePrinterObject(tmpfList.GetCurrentPrinterType());
                M_PrinterOfList.SetPortsettings(tmpfList.GetCurrentPortSettings());
                M_PrinterOfList.OpenPort(true);
            }
            SetPrinter(M_PrinterOfList);
        }
    }
}
