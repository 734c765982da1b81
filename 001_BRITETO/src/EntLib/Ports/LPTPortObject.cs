/*
 * Port object for a write-only device path: its IOPort opens "LPT," plus the path, and it reports
 * no two-way support.
 */
namespace BRITETO.EntLib.Ports
{
    public class LPTPortObject : BasePort, IPort
    {
        public LPTPortObject(LPTSettings portSettings)
            : base(new IOPort(string.Format("LPT,{0}", portSettings.GenConfigureString())), portSettings)
        {
        }

        public string PortType { get { return "LPT"; } }
        public bool SupportBidi { get { return false; } }
    }
}
