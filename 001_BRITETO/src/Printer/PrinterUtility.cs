namespace BRITETO.Printer
{
    public static class PrinterUtility
    {
        /// <summary>
        /// Every model is driven by a Standard printer object carrying its name.
        /// </summary>
        public static BasePrinter CreatePrinterObject(string tmpfPrinterType)
        {
            return new Standard(tmpfPrinterType);
        }
    }
}
