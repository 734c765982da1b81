using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace BRITETO.Printer.PrinterConfigure
{
    /// <summary>
    /// Texts kept in ResourceMine.resx (English) with its zh-CN and zh-TW satellites. Each
    /// property reads its own key by name for CurrentUICulture, so a language switch shows at
    /// the next read.
    /// </summary>
    public static class ResourceMine
    {
        private static readonly ResourceManager rm = new ResourceManager("BRITETO.Printer.PrinterConfigure.ResourceMine", typeof(ResourceMine).Assembly);

        private static string S([CallerMemberName] string tmpfName = "")
        {
            return rm.GetString(tmpfName, CultureInfo.CurrentUICulture);
        }

        public static string CheckCodeMismatched => S();
        public static string ClosePort => S();
        public static string communicationfailure => S();
        public static string connectFailure => S();
        public static string connectSuccess => S();
        public static string DownloadFile => S();
        public static string DownloadFontAsFileCodeError => S();
        public static string DownloadFontAsFileConnectError => S();
        public static string DownloadFontCodeError => S();
        public static string DownloadFontConnectError => S();
        public static string errorMessage => S();
        public static string Failed => S();
        public static string FileErr => S();
        public static string FontDownloadSuccess => S();
        public static string HeadLength => S();
        public static string InvalidGateway => S();
        public static string InvalidIP => S();
        public static string justSupplyComTest => S();
        public static string msgPNR => S();
        public static string msgPR => S();
        public static string NoSelectedFiles => S();
        public static string OpenPort => S();
        public static string parameterError => S();
        public static string ReadDataNotSucess => S();
        public static string ReciveDataError => S();
        public static string RestoreOKRestaring => S();
        public static string SavingSettingOK => S();
        public static string SetOKRestaring => S();
        public static string SettingsFailure => S();
        public static string SettingsSuccess => S();
        public static string String1 => S();
        public static string Success => S();
        public static string TotalFileCount => S();
        public static string TotalFileCount1 => S();
        public static string TotalSize => S();
        public static string UnknowError => S();
        public static string WaitForRestaring => S();
        public static string WIFIModeEmp => S();
        public static string WIFINameEmp => S();
        public static string Printer => S();
        public static string Delete => S();
        public static string ConnectTest => S();
        public static string Add => S();
        public static string Port => S();
        public static string BaudRate => S();
        public static string DevicePath => S();
        public static string DeviceName => S();
        public static string ManageImages => S();
        public static string DownloadImagesFlash => S();
        public static string Remove => S();
        public static string Download => S();
        public static string Print => S();
        public static string OK => S();
        public static string Protocol => S();
        public static string SerialBaudRate => S();
        public static string SerialDataBits => S();
        public static string SerialStopBits => S();
        public static string SerialParity => S();
        public static string SerialFlowControl => S();
        public static string Rj45SerialBaudRate => S();
        public static string Rj45SerialDataBits => S();
        public static string Rj45SerialStopBits => S();
        public static string Rj45SerialParity => S();
        public static string Rj45SerialFlowControl => S();
        public static string FeedAfterPowerOn => S();
        public static string AfterHeadClosed => S();
        public static string PrintMode => S();
        public static string BluetoothName => S();
        public static string BluetoothPassword => S();
        public static string BluetoothSimplePairing => S();
        public static string CutCounter => S();
        public static string ManufacturerId => S();
        public static string Name => S();
        public static string SimplePairing => S();
        public static string SetMachineCode => S();
        public static string Send => S();
    }
}

namespace BRITETO.PrinterSetting.PrinterConfigure
{
    /// <summary>
    /// The name FormSetting_Mobile_Wifi reaches from BRITETO.PrinterSetting; every text comes
    /// from the one ResourceMine above.
    /// </summary>
    public static class ResourceMine
    {
        public static string InvalidIP => global::BRITETO.Printer.PrinterConfigure.ResourceMine.InvalidIP;
        public static string RestoreOKRestaring => global::BRITETO.Printer.PrinterConfigure.ResourceMine.RestoreOKRestaring;
        public static string SettingsSuccess => global::BRITETO.Printer.PrinterConfigure.ResourceMine.SettingsSuccess;
        public static string WaitForRestaring => global::BRITETO.Printer.PrinterConfigure.ResourceMine.WaitForRestaring;
        public static string WIFIModeEmp => global::BRITETO.Printer.PrinterConfigure.ResourceMine.WIFIModeEmp;
        public static string WIFINameEmp => global::BRITETO.Printer.PrinterConfigure.ResourceMine.WIFINameEmp;
    }
}
