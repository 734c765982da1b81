namespace JalnoTra
{
    /// <summary>
    /// Version texts of the DALNERIX printer-list styles: the program's own version.
    /// </summary>
    public static class GlobalDalnerixCfgVerOrOther
    {
        public static readonly string Version_DalnerixFactory = typeof(GlobalDalnerixCfgVerOrOther).Assembly.GetName().Version.ToString();
        public static readonly string Version_DalnerixPosPrts = Version_DalnerixFactory;
    }
}
