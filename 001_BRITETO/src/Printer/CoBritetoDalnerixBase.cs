namespace BRITETO.Printer
{
    /// <summary>
    /// (抽象类) 打印机操作类
    /// </summary>
    public abstract class CoBritetoDalnerixBase : CoBase
    {
        /// <summary>
        /// The constructor is protected, so instances come only through derived classes such as
        /// CoBritetoJalnoTra.
        /// </summary>
        protected CoBritetoDalnerixBase()
        { }
    }
}
