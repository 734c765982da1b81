namespace JalnoTra
{
    /// <summary>
    /// The main window's access to the shared exception handler.
    /// </summary>
    public static class CurrentProvider
    {
        public static BRITETO.ProvideBase.ExceptionHandler ExceptionHandler
        {
            get { return BRITETO.Printer.MyCurrentProvider.ExceptionHandler; }
        }
    }
}
