namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// Settings of one port; the configure string is what the IOPort is opened with after the
    /// port kind ("NET,", "COM,", "LPT,", "USB,").
    /// </summary>
    public interface IPortSettings
    {
        string GenConfigureString();
    }
}
