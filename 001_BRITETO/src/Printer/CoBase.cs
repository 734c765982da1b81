namespace BRITETO.Printer
{
    /// <summary>
    /// Brand values: which parts of the main window the edition shows and how it behaves.
    /// </summary>
    public class CoBase
    {
        public CoBase()
        {
            ResetPara();
        }

        #region 主窗口
        public bool MitemSetting_Visible;
        public bool MitemCfgSet_Visible;
        public bool MitemCheckBriteto_Visible;
        /// <summary>
        /// The tool menu items show in -Factory mode only when their flag is 1.
        /// </summary>
        public int MitemTool_VisibleIsY;
        public int MitemCommandsTest_VisibleIsY;
        public int MitemBritetoIoTest_VisibleIsY;
        public int M_MainFm_grpBtnRgts_SupportStyle;
        public int M_MainFm_pnlMainB_SupportStyle__Type;
        public int M_MainFm_SetFormsize_WhenSelectpriner_SupportStyle;
        #endregion

        #region 标题与版本
        public bool StandAloneEditionIsY;
        public string BritetoNameForStandAlone;
        public int M_Version_State;
        public string M_Version_Str;
        #endregion

        #region 功能
        /// <summary>
        /// Mirrors the "check printer name" menu item, which starts checked.
        /// </summary>
        public bool CheckBritetoNameIs;
        public bool IsSupportCntTest;
        public int Dev_SetOkTipType;
        #endregion

        /// <summary>
        /// The default edition: the Settings menu items and the button panel pnlMainB (which
        /// mirrors the classic buttons, so the classic group is hidden) are shown, the form is
        /// sized to the panel, and the tool menu items stay off.
        /// </summary>
        public virtual void ResetPara()
        {
            MitemSetting_Visible = true;
            MitemCfgSet_Visible = true;
            MitemCheckBriteto_Visible = true;
            MitemTool_VisibleIsY = 0;
            MitemCommandsTest_VisibleIsY = 0;
            MitemBritetoIoTest_VisibleIsY = 0;
            M_MainFm_grpBtnRgts_SupportStyle = GlobalConstVar.CV_MainFm_grpBtnRgts_SupportStyle__02_IsN;
            M_MainFm_pnlMainB_SupportStyle__Type = GlobalConstVar.CV_MainFm_pnlMainB_SupportStyle__01_IsY;
            M_MainFm_SetFormsize_WhenSelectpriner_SupportStyle = GlobalConstVar.CV_MainFm_SetFormsize_WhenSelectpriner_SupportStyle__01_IsY;

            StandAloneEditionIsY = false;
            BritetoNameForStandAlone = "";
            M_Version_State = 0;
            M_Version_Str = "";

            CheckBritetoNameIs = true;
            IsSupportCntTest = true;
            Dev_SetOkTipType = GlobalConstVar.DevSetOkTipType_SuccNow;
        }

        /// <summary>
        /// Called when a printer is chosen. The default edition keeps the same values for every
        /// printer.
        /// </summary>
        public virtual void SetParaByBritetoName(string tmpfBritetoName)
        {
        }
    }
}
