using System;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// What the editions whose panel the main window takes over (FormMain_Udst, FormMain_PtcTstA)
    /// share: the main window's printer list moves onto the panel below the panel's own controls,
    /// the panel follows the host's size, and the host window keeps at least the room the two need,
    /// also when it later sets its own size again.
    /// </summary>
    internal static class EditionPanel
    {
        /// <summary>
        /// tmpfListChanged runs for each change of the list and once now for its current printer.
        /// </summary>
        public static void HostPrinterList(Form tmpfOwner, Panel tmpfPnl, EventHandler tmpfListChanged)
        {
            int tmpvRight = 0;
            int tmpvBottom = 0;
            foreach (Control tmpvCtl in tmpfPnl.Controls)
            {
                tmpvRight = Math.Max(tmpvRight, tmpvCtl.Right);
                tmpvBottom = Math.Max(tmpvBottom, tmpvCtl.Bottom);
            }
            tmpfPnl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            ucPrinterListWithConfigure tmpvList = GlobalDevBriteto.MY_ucPrinterListWithConfigure1;
            if (tmpvList != null)
            {
                tmpvList.Parent = tmpfPnl;
                tmpvList.Top = tmpvBottom + 8;
                tmpvList.Left = 4;
                tmpvRight = Math.Max(tmpvRight, tmpvList.Right);
                tmpvBottom = tmpvList.Bottom;
                tmpvList.PrinterListChanged += tmpfListChanged;
                tmpfListChanged(tmpvList, EventArgs.Empty);
            }
            Size tmpvNeed = new Size(tmpvRight + 8, tmpvBottom + 8);
            tmpfPnl.ParentChanged += delegate
            {
                Form tmpvHost = tmpfPnl.Parent as Form;
                if (tmpvHost != null && tmpvHost != tmpfOwner)
                {
                    tmpvHost.MinimumSize = new Size(tmpvHost.Width - tmpvHost.ClientSize.Width + tmpvNeed.Width, tmpvHost.Height - tmpvHost.ClientSize.Height + tmpvNeed.Height);
                }
            };
        }

        /// <summary>
        /// A printer object for the printer selected in the list, with its port settings; null when
        /// none is selected.
        /// </summary>
        public static BasePrinter SelectedPrinter(ucPrinterListWithConfigure tmpfList)
        {
            if (!tmpfList.SelectedPrinter()) return null;
            BasePrinter tmpvPrinter = PrinterUtility.CreatePrinterObject(tmpfList.GetCurrentPrinterType());
            tmpvPrinter.SetPortsettings(tmpfList.GetCurrentPortSettings());
            return tmpvPrinter;
        }
    }
}
