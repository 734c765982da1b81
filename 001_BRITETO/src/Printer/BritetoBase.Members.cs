/*
 * Holds the model naming for the chosen printer and the permission fields that steer which
 * settings are offered. ResetPermission sets the permission defaults and runs from both the
 * constructor and InitPara_TheModelName, so every model choice starts from the same baseline. A
 * model choice runs InitPara_TheModelName, then the caller assigns the names, then
 * DoAfterInitPara_TheModelName fills in a missing def name. The button queries here leave the
 * decision to the model lists. The option methods fill a caller's dictionary with stored key
 * values mapped to display titles.
 */
using System.Collections.Generic;

namespace BRITETO.Printer
{
    public partial class BritetoBase
    {
        public BritetoBase()
        {
            ResetPermission();
        }

        #region 型号
        /// <summary>
        /// Public field that the caller assigns directly between InitPara_TheModelName and
        /// DoAfterInitPara_TheModelName.
        /// </summary>
        public string TheModelName = "";
        public string ThePrinterDefNameForDifferenceFunction = "";
        /// <summary>
        /// Neither InitPara_TheModelName nor ResetPermission touches this flag, so it keeps its
        /// value across model changes.
        /// </summary>
        public bool IsFactory_1 = false;

        /// <summary>
        /// Run before a newly chosen model is set: names and permissions start over.
        /// </summary>
        public void InitPara_TheModelName()
        {
            // Any def name set through SetPrinterDefNameForDifferenceFunction before this call is
            // cleared, so it must be set after this reset.
            TheModelName = "";
            ThePrinterDefNameForDifferenceFunction = "";
            ResetPermission();
        }
        /// <summary>
        /// Run after TheModelName (and the def name, when known) is set. Without a def name the
        /// model name stands for it.
        /// </summary>
        public void DoAfterInitPara_TheModelName()
        {
            // IsNullOrEmpty treats null and "" alike. For example, model "X" with no def name
            // gives def name "X", while a def name already set is kept.
            if (string.IsNullOrEmpty(ThePrinterDefNameForDifferenceFunction))
            {
                ThePrinterDefNameForDifferenceFunction = TheModelName;
            }
        }
        public void SetPrinterDefNameForDifferenceFunction(string tmpfPrinterDefName)
        {
            // Stores the value unchecked; passing "" before DoAfterInitPara_TheModelName lets the
            // model name take over.
            ThePrinterDefNameForDifferenceFunction = tmpfPrinterDefName;
        }
        public string GetPrinterDefNameForDifferenceFunction()
        {
            return ThePrinterDefNameForDifferenceFunction;
        }
        #endregion

        #region 权限
        // A "_Type"/"Style" permission holds a GlobalConstVar value; 0 is its Unknown state.
        public int Permission_Set_All_GetAndSetType;
        public int Permission_Set_QueryProtocolType;
        public int Permission_Set_ProtocolValueType;
        public int Permission_Set_ProtocolType;
        public int Permission_Set_ProtocolStateType;
        public int Permission_0301000001_PrintConfigInfo_Type;
        public int Permission_ShpPcdLang_Type;
        public int Permission_0128000050__ShutdownTime_ValueDoStyle__Type;

        /// <summary>
        /// From here on the defaults offer each setting, mostly through the "_01_IsY" or
        /// "RIsY_WIsY" constants.
        /// </summary>
        public int Permission_9902010001_FormSetting_FactoryParaBVisible_Type;
        public int Permission_9902010002__FormSetting_UserParaBVisible__Type;
        public int Permission_0142010002__CharacterFont_GetAndSetStyle__Type;
        public int Permission_0142020002__Codepage_GetAndSetStyle__Type;
        public int Permission_0135000001__ReleasePaper_SupportStyle;
        public int Permission_0135000052__ReleasePaper_ValueMax__Type;
        /// <summary>
        /// Paired with Permission_0135000052__ReleasePaper_ValueMax__Type; ResetPermission sets
        /// both together, so a change to one default needs the matching change to the other.
        /// </summary>
        public int ReleasePaperMaxValue;
        public int Permission_0140000001__MinStudyPaperLength_SupportStyle__Type;
        public int Permission_0124000001_CutterDisOffset_Type;
        public int Permission_Set_BlackLabelPhotoelectricPair_GetAndSet_Type;
        public bool Permission_Set_PaperMode_GetAndSetIsY;
        public bool Permission_Set_RePrintSwitch_GetAndSetIsY;

        public bool Permission_Set_WifiSwitch_GetAndSetIsY;
        public bool Permission_Set_WifiStaWifiDhcp_GetAndSetIsN;
        public bool Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY;
        public int Permission_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__Type;
        public int Permission_0103160002__WifiStaWifiAuth_GetAndSetStyle__Type;
        public int Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type;
        public int Permission_0103250002__WifiApWifiAuth_GetAndSetStyle__Type;
        public int Permission_0103310051__ResetWifi_ResetPrinter__Type;
        public int Permission_WifiMac_GetAndSetStyle_Type;
        public bool Permission_Set_WifiStaWifiName_Len31IsY;
        public bool Permission_Set_WifiStaWifiName_Len26IsY;
        public int Permission_Set_WifiStaWifiName_LenState;
        public int Permission_Set_WifiStaWifiName_LenNum;
        public bool Permission_Set_WifiApWifiName_Len26IsY;
        public int Permission_Set_WifiApWifiName_LenState;
        public int Permission_Set_WifiApWifiName_LenNum;

        /// <summary>
        /// Protocol, printer-name and config-page handling stay Unknown, so the model lists
        /// decide them. Every setting of the parameter and Wi-Fi dialogs is offered: those dialogs
        /// open only for the models they serve.
        /// </summary>
        private void ResetPermission()
        {
            // Resetting to 0 here means a newly chosen model never inherits the previous model's
            // protocol or config-page answers.
            Permission_Set_All_GetAndSetType = 0;
            Permission_Set_QueryProtocolType = 0;
            Permission_Set_ProtocolValueType = 0;
            Permission_Set_ProtocolType = 0;
            Permission_Set_ProtocolStateType = 0;
            Permission_0301000001_PrintConfigInfo_Type = 0;
            Permission_ShpPcdLang_Type = 0;
            Permission_0128000050__ShutdownTime_ValueDoStyle__Type = 0;

            Permission_9902010001_FormSetting_FactoryParaBVisible_Type = GlobalConstVar.CV_PmsRes_FormSetting_TabFactoryVisible_01_IsY;
            Permission_9902010002__FormSetting_UserParaBVisible__Type = GlobalConstVar.CV_PmsRes_9902010002__FormSetting_TabBVisible__01_IsY;
            Permission_0142010002__CharacterFont_GetAndSetStyle__Type = GlobalConstVar.CV_PmsRes_0142010002__CharacterFont_GetAndSetStyle__01_RIsY_WIsY;
            Permission_0142020002__Codepage_GetAndSetStyle__Type = GlobalConstVar.CV_PmsRes_0142020002__Codepage_GetAndSetStyle__01_RIsY_WIsY;
            Permission_0135000001__ReleasePaper_SupportStyle = GlobalConstVar.CV_PmsRes_0135000001__ReleasePaper_SupportStyle__01_IsY;
            Permission_0135000052__ReleasePaper_ValueMax__Type = GlobalConstVar.CV_PmsRes_0135000052__ReleasePaper_ValueMax__01_0255_IsY;
            // Kept in step with the 0255 ValueMax constant assigned just above.
            ReleasePaperMaxValue = 255;
            Permission_0140000001__MinStudyPaperLength_SupportStyle__Type = GlobalConstVar.CV_PmsRes_0140000001__MinStudyPaperLength_SupportStyle__01_IsY;
            Permission_0124000001_CutterDisOffset_Type = GlobalConstVar.CV_PmsRes_CutterDisOffset_GetAndSet_01_IsY;
            Permission_Set_BlackLabelPhotoelectricPair_GetAndSet_Type = GlobalConstVar.CV_BlackLabelPhotoelectricPair_GetAndSet_01_IsY;
            Permission_Set_PaperMode_GetAndSetIsY = true;
            Permission_Set_RePrintSwitch_GetAndSetIsY = true;

            Permission_Set_WifiSwitch_GetAndSetIsY = true;
            // This flag is phrased with "IsN", so false here sits with the true values of the
            // "IsY" flags around it.
            Permission_Set_WifiStaWifiDhcp_GetAndSetIsN = false;
            Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY = true;
            // Two Wi-Fi entries do not follow the offered default: the station IP address starts
            // at 0, and the AP password requirement starts at its Unknown constant.
            Permission_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__Type = 0;
            Permission_0103160002__WifiStaWifiAuth_GetAndSetStyle__Type = GlobalConstVar.CV_PmsRes_0103160002__WifiStaWifiAuth_GetAndSetStyle__01_RIsY_WIsY;
            Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type = GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown;
            Permission_0103250002__WifiApWifiAuth_GetAndSetStyle__Type = GlobalConstVar.CV_PmsRes_0103250002__WifiApWifiAuth_GetAndSetStyle__01_RIsY_WIsY;
            Permission_0103310051__ResetWifi_ResetPrinter__Type = GlobalConstVar.CV_PmsRes_0103310051__ResetWifi_ResetPrinter__01_IsY;
            Permission_WifiMac_GetAndSetStyle_Type = GlobalConstVar.CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY;
            // No name-length rule is chosen by default: both length flags are false, and the state
            // and number are 0.
            Permission_Set_WifiStaWifiName_Len31IsY = false;
            Permission_Set_WifiStaWifiName_Len26IsY = false;
            Permission_Set_WifiStaWifiName_LenState = 0;
            Permission_Set_WifiStaWifiName_LenNum = 0;
            Permission_Set_WifiApWifiName_Len26IsY = false;
            Permission_Set_WifiApWifiName_LenState = 0;
            Permission_Set_WifiApWifiName_LenNum = 0;
        }
        #endregion

        #region 主窗口按钮与功能
        /// <summary>
        /// No printer overrides the model lists for these buttons: tmpfIsSet stays false.
        /// </summary>
        public void GetEnabledByBriteto_FormFunctionTest_btnManageImage(ref bool tmpfIsSet, ref bool tmpfEnabled)
        {
            // Only tmpfIsSet is written; tmpfEnabled keeps whatever value the caller passed in.
            tmpfIsSet = false;
        }
        public void GetEnabledByBriteto_FormFunctionTest_btnDownloadImageFMode(ref bool tmpfIsSet, ref bool tmpfEnabled)
        {
            tmpfIsSet = false;
        }
        /// <summary>
        /// No model list names a Wi-Fi firmware update, so the caller's default is returned.
        /// </summary>
        public bool GetFTN_btnWifiFwUpdate_VisibleIsY(string tmpfBritetoName, bool tmpfDefValue)
        {
            // The printer name does not affect the result.
            return tmpfDefValue;
        }
        public void ContainsSet_FontDownloadType_000(string tmpfBritetoName, bool tmpfShowIsY)
        {
            // Only writes the printer name to the temporary log under the 000 tag; no state
            // changes.
            GlobalUtilityVar.TempLog("FontDownloadType_000:" + tmpfBritetoName);
        }
        public void ContainsSet_FontDownloadType_005(string tmpfBritetoName, bool tmpfShowIsY)
        {
            // Same as the 000 variant, logged under the 005 tag.
            GlobalUtilityVar.TempLog("FontDownloadType_005:" + tmpfBritetoName);
        }
        #endregion

        #region 选项
        // Values as the printer keys store them; on/off pairs use "1" and "0" as elsewhere here.
        public string GetFeedAfterPowerOnValue_On() { return "1"; }
        public string GetFeedAfterPowerOnValue_Off() { return "0"; }
        /// <summary>
        /// These titles are the same language strings that GetRePrintSwitchInfo pairs with "1" and
        /// "0".
        /// </summary>
        public string GetFeedAfterPowerOnTitle_On() { return GlobalLangVar.SLang_All_00010004_11; }
        public string GetFeedAfterPowerOnTitle_Off() { return GlobalLangVar.SLang_All_00010005_11; }

        public void GetWifiStateInfo(ref Dictionary<string, string> tmpfDict1)
        {
            // Clearing first lets the same dictionary be refilled; otherwise Dictionary.Add would
            // throw on the keys already present. A null dictionary throws here.
            tmpfDict1.Clear();
            // If the On and Off values were equal, the second Add would throw ArgumentException.
            tmpfDict1.Add(GetWifiSwitchValue_01_On(), GetWifiSwitchTitle_01_On());
            tmpfDict1.Add(GetWifiSwitchValue_02_Off(), GetWifiSwitchTitle_02_Off());
        }
        public void GetRePrintSwitchInfo(ref Dictionary<string, string> tmpfDict1)
        {
            tmpfDict1.Clear();
            // Same on/off keys as the feed-after-power-on values, so both options share one value
            // scheme.
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00010004_11);
            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00010005_11);
        }
        /// <summary>
        /// Paper mode and sensor pair are listed by their key numbers, as GetReleasePaperInfo
        /// lists its lengths.
        /// </summary>
        public void GetPaperModeInfo(ref Dictionary<string, string> tmpfDict1)
        {
            tmpfDict1.Clear();
            // Gives the three entries "0"→"0", "1"→"1" and "2"→"2".
            for (int i = 0; i <= 2; i++)
            {
                tmpfDict1.Add(i.ToString(), i.ToString());
            }
        }
        public void GetBLPhotoelectricPairInfo(ref Dictionary<string, string> tmpfDict1)
        {
            tmpfDict1.Clear();
            // Gives the two entries "0"→"0" and "1"→"1".
            for (int i = 0; i <= 1; i++)
            {
                tmpfDict1.Add(i.ToString(), i.ToString());
            }
        }
        #endregion
    }
}
