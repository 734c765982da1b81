/*
 * Resolves a single recognised key to its matching value through a lookup, and holds an instance
 * field initialised from a shared constant.
 */
using System;

using System.Windows.Forms;
using System.Runtime;

namespace BRITETO.Printer
{
    public partial class GlobalConst
    {
        public static string GetGV(string tmpfFTN)
        {
            if (tmpfFTN == GV__FTN_Permission_Set_SetWhenGetIsFail_01_IsN)
            {
                return FTN_Permission_Set_SetWhenGetIsFail_01_IsN;
            }
            else
            {
                // Any key other than the one matched above throws rather than falling back to a
                // default value.
                throw (new Exception("ERRNO:20200720_132501"));
            }
        }
        public int Permission_Set_BtInfo_GetAndSet_AtParaForm_IsY = GlobalConstVar.CV_BtInfo_GetAndSet_AtParaForm_00_Unknown; 
    }
}
