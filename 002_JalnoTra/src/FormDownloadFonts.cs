using System.ComponentModel;
using BRITETO.Printer;
using BRITETO.Printer.Settings;

namespace JalnoTra
{
    /// <summary>
    /// Font download: the download dialog with the font transfers. ESC and CPCL printers and the
    /// "ghtybn" models get DownloadFonts (DC2 F); GDS models ("DownloadGDSFont"), the print-head
    /// file of firmware type 004 ("HeadFile") and the other protocols (tmpfIsTSPL) get
    /// DownloadFontsTSPL, which picks its handshake by model.
    /// </summary>
    public class FormDownloadFonts : FormDFUUpdata
    {
        private readonly bool M_IsTSPL;

        public FormDownloadFonts(BasePrinter tmpfPrint) : this(tmpfPrint, "", false)
        {
        }

        public FormDownloadFonts(BasePrinter tmpfPrint, string tmpfType) : this(tmpfPrint, tmpfType, false)
        {
        }

        public FormDownloadFonts(BasePrinter tmpfPrint, string tmpfType, bool tmpfIsTSPL) : base(tmpfPrint)
        {
            FileType = tmpfType;
            M_IsTSPL = tmpfIsTSPL || tmpfType == "DownloadGDSFont" || tmpfType == "HeadFile";
            if (tmpfType != "HeadFile")
            {
                Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("btnFontDownload.Text");
                btnStart.Text = Text;
            }
        }

        protected override bool Action_Transfer(string tmpfFileName)
        {
            return M_IsTSPL ? M_BritetoObj.DownloadFontsTSPL(tmpfFileName, FileType) : M_BritetoObj.DownloadFonts(tmpfFileName);
        }
    }
}
