using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// One row of a settings panel: its controls, its height and whether it is shown.
    /// </summary>
    public class Obj_Ult_BritetoPara
    {
        public bool VisibleIsY = true;
        public string TheTitle = "";
        public int TheHeight = 0;
        internal readonly List<Control> M_LtCtl = new List<Control>();

        public void LtCtl_Add(Control tmpfCtl)
        {
            M_LtCtl.Add(tmpfCtl);
        }
        public void LtCtl_Clear()
        {
            M_LtCtl.Clear();
        }
    }

    /// <summary>
    /// The rows of one panel, stacked from top to bottom with the hidden rows left out.
    /// </summary>
    public class Obj_Ult_BritetoParaManage
    {
        private const int C_Gap = 6;
        private readonly List<Obj_Ult_BritetoPara> M_LtBritetoPara = new List<Obj_Ult_BritetoPara>();

        public void LtBritetoPara_Add(Obj_Ult_BritetoPara tmpfPara)
        {
            M_LtBritetoPara.Add(tmpfPara);
        }
        public void LtBritetoPara_Clear()
        {
            M_LtBritetoPara.Clear();
        }
        /// <summary>
        /// Places the shown rows one under the other from tmpfTop, keeping each control's offset
        /// inside its row, and hides the others. tmpfBottom receives the top of the next free
        /// line (the panel height needed).
        /// </summary>
        public void LtBritetoPara_DoCtlVisible(int tmpfTop, ref int tmpfBottom)
        {
            int tmpvTop = tmpfTop;
            foreach (Obj_Ult_BritetoPara tmpvPara in M_LtBritetoPara)
            {
                int tmpvRowTop = int.MaxValue;
                foreach (Control tmpvCtl in tmpvPara.M_LtCtl)
                {
                    if (tmpvCtl.Top < tmpvRowTop) tmpvRowTop = tmpvCtl.Top;
                }
                foreach (Control tmpvCtl in tmpvPara.M_LtCtl)
                {
                    tmpvCtl.Visible = tmpvPara.VisibleIsY;
                    if (tmpvPara.VisibleIsY)
                    {
                        tmpvCtl.Top = tmpvTop + (tmpvCtl.Top - tmpvRowTop);
                    }
                }
                if (tmpvPara.VisibleIsY)
                {
                    tmpvTop += tmpvPara.TheHeight + C_Gap;
                }
            }
            tmpfBottom = tmpvTop;
        }
    }

    public class Obj_Ult_WifiA
    {
        public string WifiName = "";
        public string WifiAuth = "";
    }

    /// <summary>
    /// The Wi-Fi networks found by a scan.
    /// </summary>
    public class Obj_Ult_WifiAManage
    {
        public readonly List<Obj_Ult_WifiA> M_LtWifiA = new List<Obj_Ult_WifiA>();

        public void LtWifiA_Add(Obj_Ult_WifiA tmpfWifiA)
        {
            M_LtWifiA.Add(tmpfWifiA);
        }
        public void LtWifiA_Clear()
        {
            M_LtWifiA.Clear();
        }
    }
}
