namespace BRITETO.Printer
{
    /// <summary>
    /// The query commands passed to BasePrinter.GetPrinterAnyInfo and GetDIP.
    /// </summary>
    public static class Command
    {
        /// <summary>
        /// ESC/POS GS I 67; the reply is "_" + model name + NUL.
        /// </summary>
        public static readonly byte[] GET_PRINTER_NAME = new byte[] { 0x1D, 0x49, 0x43 };
        /// <summary>
        /// TSPL ~!T; the reply is the model name + CR.
        /// </summary>
        public static readonly byte[] GET_PRINTER_NAME_TSPL = new byte[] { 0x7E, 0x21, 0x54 };
        /// <summary>
        /// ESC/POS GS g 2, counter 20 (dot lines fed); the reply is "_" + count + NUL.
        /// </summary>
        public static readonly byte[] GET_HEAD_LENGTH = new byte[] { 0x1D, 0x67, 0x32, 0x00, 0x14, 0x00 };
        /// <summary>
        /// DC2 ' r, the read twin of DC2 ' w (12 27 77 d0 d1); the reply is the two DIP bytes.
        /// </summary>
        public static readonly byte[] GET_DIP = new byte[] { 0x12, 0x27, 0x72 };
    }
}
