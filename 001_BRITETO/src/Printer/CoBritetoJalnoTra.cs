/*
 * Construction runs ResetPara, which applies the base class's reset first and then sets
 * MitemTool_VisibleIsY, MitemCommandsTest_VisibleIsY and MitemBritetoIoTest_VisibleIsY to 1, so
 * these three end at 1 whatever the base left.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging; 

namespace BRITETO.Printer
{
    /// <summary>
    /// 打印机参数对象类
    /// </summary>
    public class CoBritetoJalnoTra : CoBritetoDalnerixBase
    {
        public CoBritetoJalnoTra()
        {
            ResetPara();
        }
        public  void ResetPara()
        {
            base.ResetPara();

            MitemTool_VisibleIsY = 1;
            MitemCommandsTest_VisibleIsY = 1;
            MitemBritetoIoTest_VisibleIsY = 1;
        }
    }
}
