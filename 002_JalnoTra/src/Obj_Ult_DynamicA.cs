using System.Collections.Generic;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// One button of the main button panel and whether it is shown.
    /// </summary>
    public class Obj_Ult_DynamicA
    {
        public Button M_CtlA = null;
        public bool M_CtlVisibleIsY = false;
    }

    /// <summary>
    /// Lays the shown buttons out in a grid of equal cells inside their panel, row by row in the
    /// order they were added.
    /// </summary>
    public class Obj_Ult_ManageDynamicA
    {
        private const int C_Gap = 6;
        private readonly List<Obj_Ult_DynamicA> M_LtDynamicA = new List<Obj_Ult_DynamicA>();

        public int M_Width = 0;
        public int M_Height = 0;
        /// <summary>
        /// The panel height the last layout needs.
        /// </summary>
        public int M_Res_TotalHeight = 0;

        public void LtDynamicA_Add(Obj_Ult_DynamicA tmpfObj)
        {
            M_LtDynamicA.Add(tmpfObj);
        }
        public void LtDynamicA_Clear()
        {
            M_LtDynamicA.Clear();
        }
        public void LtDynamicA_DoSetSizeOrOther()
        {
            foreach (Obj_Ult_DynamicA tmpvObj in M_LtDynamicA)
            {
                tmpvObj.M_CtlA.Width = M_Width;
                tmpvObj.M_CtlA.Height = M_Height;
            }
        }
        /// <summary>
        /// Hides the buttons not to be shown and places the others. The grid is centred across
        /// the panel: tmpfLeftOddPixel receives the pixels left over at the left, tmpfAddBlankTop
        /// the blank above the first row.
        /// </summary>
        public void LtDynamicA_SetBtnPosByCtlVisibleIsY(ref int tmpfLeftOddPixel, ref int tmpfAddBlankTop)
        {
            int tmpvCols = 1;
            int tmpvLeft = C_Gap;
            if (M_LtDynamicA.Count > 0 && M_LtDynamicA[0].M_CtlA.Parent != null)
            {
                int tmpvWidth = M_LtDynamicA[0].M_CtlA.Parent.ClientSize.Width;
                tmpvCols = System.Math.Max(1, (tmpvWidth - C_Gap) / (M_Width + C_Gap));
                tmpvLeft = (tmpvWidth - (tmpvCols * (M_Width + C_Gap) - C_Gap)) / 2;
            }
            tmpfLeftOddPixel = tmpvLeft;
            tmpfAddBlankTop = C_Gap;

            int tmpvIdx = 0;
            foreach (Obj_Ult_DynamicA tmpvObj in M_LtDynamicA)
            {
                tmpvObj.M_CtlA.Visible = tmpvObj.M_CtlVisibleIsY;
                if (tmpvObj.M_CtlVisibleIsY)
                {
                    tmpvObj.M_CtlA.Left = tmpvLeft + (tmpvIdx % tmpvCols) * (M_Width + C_Gap);
                    tmpvObj.M_CtlA.Top = C_Gap + (tmpvIdx / tmpvCols) * (M_Height + C_Gap);
                    tmpvIdx++;
                }
            }
            M_Res_TotalHeight = C_Gap + ((tmpvIdx + tmpvCols - 1) / tmpvCols) * (M_Height + C_Gap);
        }
    }
}
