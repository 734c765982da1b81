using System.Threading;
using BRITETO.Printer;
using BRITETO.Printer.Settings;

namespace JalnoTra
{
    /// <summary>
    /// Firmware update in "ota" packets (FormDFUUpdata); with bSendCMD the printer first gets the
    /// DFU command 1D 75 55 AA.
    /// </summary>
    public class FormDFU : FormDFUUpdata
    {
        public bool bSendCMD = true;

        public FormDFU(BasePrinter tmpfPrint) : base(tmpfPrint)
        {
        }

        protected override bool Action_Transfer(string tmpfFileName)
        {
            // DFU_R42P models get the command (and the same 4 s wait) from the transfer itself.
            if (bSendCMD && !GlobalConst.DFU_R42P.Contains("," + M_BritetoObj.ModelName + ","))
            {
                byte[] tmpvCmd = new byte[] { 0x1d, 0x75, 0x55, 0xaa };
                M_BritetoObj.OpenPort();
                M_BritetoObj.WriteData(tmpvCmd, tmpvCmd.Length);
                Thread.Sleep(4000);
            }
            return base.Action_Transfer(tmpfFileName);
        }
    }

    /// <summary>
    /// Firmware update in the framed packets of Update_X1 (CRC crc32_GDL).
    /// </summary>
    public class FormGDL : FormDFUUpdata
    {
        public FormGDL(BasePrinter tmpfPrint) : base(tmpfPrint)
        {
        }

        protected override bool Action_Transfer(string tmpfFileName)
        {
            return M_BritetoObj.Update_X1(tmpfFileName);
        }
    }

    /// <summary>
    /// The firmware update dialog for the YModem models. Without SetPrinter it uses the printer
    /// GlobalDevBriteto holds; ComSetting is the serial setting of the printer list entry.
    /// </summary>
    public class FormDFUByYModem : FormDFUUpdata
    {
        public string ComSetting = "";

        public FormDFUByYModem() : base(GlobalDevBriteto.MY_PriObj)
        {
        }

        public void SetPrinter(BasePrinter tmpfPrint)
        {
            M_BritetoObj = tmpfPrint;
        }
    }

    public class FormDownOpFirmware : FormDFUUpdata
    {
        public FormDownOpFirmware(BasePrinter tmpfPrint) : base(tmpfPrint)
        {
        }
    }
}
