namespace BRITETO.Printer
{
    /// <summary>
    /// The library's access to the shared exception handler.
    /// </summary>
    public static class MyCurrentProvider
    {
        public static readonly BRITETO.ProvideBase.ExceptionHandler ExceptionHandler = new BRITETO.ProvideBase.ExceptionHandler();
    }
}
