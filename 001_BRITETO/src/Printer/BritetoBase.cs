/*
 * Builds the option lists that printer setting screens show, and picks Wi-Fi name length limits.
 * Each *Info method takes the caller's dictionary, empties it and refills it with value-to-label
 * pairs from small Value and Title getters. The values are short numeric strings meant for
 * storage, and the labels come from GlobalLangVar language entries. The serial and RJ45 port lists
 * can vary with TheModelName, tested through GlobalCmnVar.ContainsBritetoName: one model group
 * gets some entries marked with an extra parenthesised label, and another gets more baud rates.
 * The name-length getters choose a limit from Permission_* members, or return the caller's value
 * when none applies.
 */
using System.Collections.Generic;


using System.Windows.Forms;
using System.Data.SqlClient;

using BRITETO.Common;
using BRITETO.MyInterface;
namespace BRITETO.Printer
{
    public partial class BritetoBase
    {

        #region //蓝牙开关


        /// <summary>
        /// The dictionary itself is emptied and refilled, so every holder of the same instance sees
        /// the new list; ref is never used to swap in a new one. A null argument fails at the key
        /// copy below with NullReferenceException. The result is two pairs: "1" for the on label
        /// and "0" for the off label.
        /// </summary>
        public void Get_Bt_BritetoCfgBt_Info(ref Dictionary<string, string> tmpfDict1)
        {
            // The keys are copied into a List first because removing entries while enumerating
            // Keys directly would throw InvalidOperationException.
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            // Dictionary.Add throws ArgumentException on a key already present, so the clearing
            // above must run first or a second call on the same dictionary would fail.
            tmpfDict1.Add(Get_Bt_BritetoCfgBt_ValueOn(), Get_Bt_BritetoCfgBt_TitleOn());
            tmpfDict1.Add(Get_Bt_BritetoCfgBt_ValueOff(), Get_Bt_BritetoCfgBt_TitleOff());
        }
        /// <summary>
        /// "1" and "0" are the stored values that the labels map from; a saved setting is matched
        /// against these keys, so changing them breaks the link to stored values.
        /// </summary>
        public string Get_Bt_BritetoCfgBt_ValueOn()
        {
            return "1";
        }
        public string Get_Bt_BritetoCfgBt_ValueOff()
        {
            return "0";
        }
        public string Get_Bt_BritetoCfgBt_TitleOn()
        {
            // These two language entries are also the labels of the Wi-Fi and Com port switch
            // lists below, so editing them changes all three lists.
            return GlobalLangVar.SLang_All_00010027_11;
        }
        public string Get_Bt_BritetoCfgBt_TitleOff()
        {
            return GlobalLangVar.SLang_All_00010027_12;
        }

        #endregion



        #region //蓝牙开关

        /// <summary>
        /// This is a second Bluetooth choice list with the same "1"/"0" values as
        /// Get_Bt_BritetoCfgBt_Info but different label entries. Each caller picks a list by the
        /// wording it needs, so the values of both lists must stay in step.
        /// </summary>
        public void GetBtStateInfo(ref Dictionary<string, string> tmpfDict1)
        {
            // Same clear-then-fill steps as Get_Bt_BritetoCfgBt_Info, needed for the same reasons,
            // then on ("1") and off ("0") are added.
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetBtStateValueOn(), GetBtStateTitleOn());
            tmpfDict1.Add(GetBtStateValueOff(), GetBtStateTitleOff());
        }
        public string GetBtStateValueOn()
        {
            return "1";
        }
        public string GetBtStateValueOff()
        {
            return "0";
        }
        public string GetBtStateTitleOn()
        {
            // The 00010004_11 and 00010005_11 entries are also used by GetWifiApWifiNeedPwdInfo
            // and the GetWifiSwitchTitle methods.
            return GlobalLangVar.SLang_All_00010004_11;
        }
        public string GetBtStateTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }
        #endregion
        #region //WIFI开关


        /// <summary>
        /// Builds the Wi-Fi switch list with the same values and labels as the Bluetooth switch
        /// list above; the two are separate methods, so editing one leaves the other unchanged.
        /// </summary>
        public void Get_Wifi_BritetoCfgWifi_Info(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            // On is added before off, the same pair layout the other switch lists use.
            tmpfDict1.Add(Get_Wifi_BritetoCfgWifi_ValueOn(), Get_Wifi_BritetoCfgWifi_TitleOn());
            tmpfDict1.Add(Get_Wifi_BritetoCfgWifi_ValueOff(), Get_Wifi_BritetoCfgWifi_TitleOff());
        }
        public string Get_Wifi_BritetoCfgWifi_ValueOn()
        {
            return "1";
        }
        public string Get_Wifi_BritetoCfgWifi_ValueOff()
        {
            return "0";
        }
        public string Get_Wifi_BritetoCfgWifi_TitleOn()
        {
            return GlobalLangVar.SLang_All_00010027_11;
        }
        public string Get_Wifi_BritetoCfgWifi_TitleOff()
        {
            return GlobalLangVar.SLang_All_00010027_12;
        }
        /// <summary>
        /// These GetWifiSwitch* methods give the same "1"/"0" values as the BritetoCfgWifi methods
        /// above, paired with the label entries used by GetBtStateInfo.
        /// </summary>
        public string GetWifiSwitchTitle_01_On()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }
        public string GetWifiSwitchTitle_02_Off()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }
        /// <summary>
        /// The local starts empty and is then set to "1", so the method always returns "1", the
        /// same as Get_Wifi_BritetoCfgWifi_ValueOn.
        /// </summary>
        public string GetWifiSwitchValue_01_On()
        {
            string tmpfValue = "";
            tmpfValue = "1";
            return tmpfValue;
        }
        public string GetWifiSwitchValue_02_Off()
        {
            return "0";
        }
        #endregion




        #region //WIFI-STA自动进入WIFI,名字最大长度

        /// <summary>
        /// Returns a name-length limit by testing Permission_* members in a fixed order, and the
        /// first match wins. Example: if the 31 flag is false, the 26 flag is false and LenState
        /// equals CV_WifiNameLen_01_SetIsY, the result is Permission_Set_WifiStaWifiName_LenNum. If
        /// all fail, the argument comes back unchanged.
        /// </summary>
        public int GetWifiStaWifiNameMaxLen(int tmpfOldOrDefValue)
        {
            // Checked first, so when both the 31 and 26 flags are set, the CV_WifiNameLen_031
            // limit wins.
            if (Permission_Set_WifiStaWifiName_Len31IsY)
            {
                return GlobalConstVar.CV_WifiNameLen_031;
            }
            else if (Permission_Set_WifiStaWifiName_Len26IsY)
            {
                return GlobalConstVar.CV_WifiNameLen_026;
            }
            else if (Permission_Set_WifiStaWifiName_LenState == GlobalConstVar.CV_WifiNameLen_01_SetIsY)
            {
                // Reached only when neither fixed-length flag is set and LenState equals the
                // SetIsY constant; any other state drops through to the fallback.
                return Permission_Set_WifiStaWifiName_LenNum;
            }
            else
            {
                // The caller's own value is returned untouched, so callers pass their current or
                // default limit and can keep it when no permission applies.
                return tmpfOldOrDefValue;
            }
        }



        #endregion



        #region //WIFI-AP自动发射WIFI,名字最大长度

        /// <summary>
        /// The access-point version of the limit check has no 31 option: the 26 flag is tried
        /// first, then the LenState/LenNum pair, then the caller's value.
        /// </summary>
        public int GetWifiApWifiNameMaxLen(int tmpfOldOrDefValue)
        {
            if (Permission_Set_WifiApWifiName_Len26IsY)
            {
                return GlobalConstVar.CV_WifiNameLen_026;
            }
            else if (Permission_Set_WifiApWifiName_LenState == GlobalConstVar.CV_WifiNameLen_01_SetIsY)
            {
                // Used only when the 26 flag is false and LenState equals
                // CV_WifiNameLen_01_SetIsY.
                return Permission_Set_WifiApWifiName_LenNum;
            }
            else
            {
                return tmpfOldOrDefValue;
            }
        }
        #endregion



        #region //WIFI-AP自动发射WIFI选项

        /// <summary>
        /// Builds the access-point password option list by the same clear-then-fill steps: "1"
        /// takes the 00010004_11 label and "0" takes the 00010005_11 label.
        /// </summary>
        public void GetWifiApWifiNeedPwdInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetWifiApWifiNeedPwdValueOn(), GetWifiApWifiNeedPwdTitleOn());
            tmpfDict1.Add(GetWifiApWifiNeedPwdValueOff(), GetWifiApWifiNeedPwdTitleOff());
        }
        public string GetWifiApWifiNeedPwdValueOn()
        {
            return "1";
        }
        public string GetWifiApWifiNeedPwdValueOff()
        {
            return "0";
        }
        public string GetWifiApWifiNeedPwdTitleOn()
        {
            return GlobalLangVar.SLang_All_00010004_11;
        }
        public string GetWifiApWifiNeedPwdTitleOff()
        {
            return GlobalLangVar.SLang_All_00010005_11;
        }

        #endregion




        #region //Com口开关

        /// <summary>
        /// Builds the Com port switch list with the same "1"/"0" values and 00010027 labels as the
        /// Bluetooth and Wi-Fi switch lists.
        /// </summary>
        public void Get_Com_BritetoCfgCom_Info(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(Get_Com_BritetoCfgCom_ValueOn(), Get_Com_BritetoCfgCom_TitleOn());
            tmpfDict1.Add(Get_Com_BritetoCfgCom_ValueOff(), Get_Com_BritetoCfgCom_TitleOff());
        }
        public string Get_Com_BritetoCfgCom_ValueOn()
        {
            return "1";
        }
        public string Get_Com_BritetoCfgCom_ValueOff()
        {
            return "0";
        }
        public string Get_Com_BritetoCfgCom_TitleOn()
        {
            return GlobalLangVar.SLang_All_00010027_11;
        }
        public string Get_Com_BritetoCfgCom_TitleOff()
        {
            return GlobalLangVar.SLang_All_00010027_12;
        }










        #endregion
        #region //Com口-波特率

        /// <summary>
        /// Builds the serial baud rate list with one of three layouts chosen by model name. Keys
        /// are the rate digits as strings, for example "9600". A DL_888TW-group model gets the
        /// seven rates from 2400 to 115200 with 2400 and 4800 marked. A __02-group model gets
        /// eleven rates, adding 14400, 230400, 460800 and 921600. Any other model gets the same
        /// seven rates without marks.
        /// </summary>
        public void GetComBaudRateInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            // The flag records whether a model-specific list was added. It starts false, so the
            // block below always runs, and the fallback further down adds its list only when
            // neither model test matched.
            bool tmpfFlagChk1 = false;
            if (tmpfFlagChk1 == false)
            {
                // The DL_888TW test runs before the __02 test, so a model name matching both gets
                // the seven-rate marked list.
                if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComBaudRate_ValueDoStyle__01_DL_888TW))
                {
                    tmpfFlagChk1 = true;
                    // The marker is appended as "(" + SLang_All_00010026_16 + ")" to the label
                    // only; the key stays "2400", so stored values are the same as in the unmarked
                    // lists.
                    tmpfDict1.Add(GetComBaudRateValue2400(), GetComBaudRateTitle2400() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComBaudRateValue4800(), GetComBaudRateTitle4800() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComBaudRateValue9600(), GetComBaudRateTitle9600());
                    tmpfDict1.Add(GetComBaudRateValue19200(), GetComBaudRateTitle19200());
                    tmpfDict1.Add(GetComBaudRateValue38400(), GetComBaudRateTitle38400());
                    tmpfDict1.Add(GetComBaudRateValue57600(), GetComBaudRateTitle57600());
                    tmpfDict1.Add(GetComBaudRateValue115200(), GetComBaudRateTitle115200());
                }
                else if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComBaudRate_ValueDoStyle__02))
                {
                    // This branch is the only one that adds 14400 and the rates above 115200, and
                    // it puts 14400 between 9600 and 19200.
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetComBaudRateValue2400(), GetComBaudRateTitle2400());
                    tmpfDict1.Add(GetComBaudRateValue4800(), GetComBaudRateTitle4800());
                    tmpfDict1.Add(GetComBaudRateValue9600(), GetComBaudRateTitle9600());
                    tmpfDict1.Add(GetComBaudRateValue14400(), GetComBaudRateTitle14400());
                    tmpfDict1.Add(GetComBaudRateValue19200(), GetComBaudRateTitle19200());
                    tmpfDict1.Add(GetComBaudRateValue38400(), GetComBaudRateTitle38400());
                    tmpfDict1.Add(GetComBaudRateValue57600(), GetComBaudRateTitle57600());
                    tmpfDict1.Add(GetComBaudRateValue115200(), GetComBaudRateTitle115200());
                    tmpfDict1.Add(GetComBaudRateValue230400(), GetComBaudRateTitle230400());
                    tmpfDict1.Add(GetComBaudRateValue460800(), GetComBaudRateTitle460800());
                    tmpfDict1.Add(GetComBaudRateValue921600(), GetComBaudRateTitle921600());
                }
            }
            // Fallback list for a model name that matched neither group: the same seven rates as
            // the first branch, with no labels marked.
            if (tmpfFlagChk1 == false)
            {
                tmpfFlagChk1 = true;
                tmpfDict1.Add(GetComBaudRateValue2400(), GetComBaudRateTitle2400());
                tmpfDict1.Add(GetComBaudRateValue4800(), GetComBaudRateTitle4800());
                tmpfDict1.Add(GetComBaudRateValue9600(), GetComBaudRateTitle9600());
                tmpfDict1.Add(GetComBaudRateValue19200(), GetComBaudRateTitle19200());
                tmpfDict1.Add(GetComBaudRateValue38400(), GetComBaudRateTitle38400());
                tmpfDict1.Add(GetComBaudRateValue57600(), GetComBaudRateTitle57600());
                tmpfDict1.Add(GetComBaudRateValue115200(), GetComBaudRateTitle115200());
            }
        }
        /// <summary>
        /// Every baud value getter returns the rate itself as a string, so a stored value can be
        /// read back as the number of the rate.
        /// </summary>
        public string GetComBaudRateValue2400()
        {
            return "2400";
        }
        public string GetComBaudRateValue4800()
        {
            return "4800";
        }
        public string GetComBaudRateValue9600()
        {
            return "9600";
        }
        public string GetComBaudRateValue14400()
        {
            return "14400";
        }
        public string GetComBaudRateValue19200()
        {
            return "19200";
        }
        public string GetComBaudRateValue38400()
        {
            return "38400";
        }
        public string GetComBaudRateValue57600()
        {
            return "57600";
        }
        public string GetComBaudRateValue115200()
        {
            return "115200";
        }
        public string GetComBaudRateValue230400()
        {
            return "230400";
        }
        public string GetComBaudRateValue460800()
        {
            return "460800";
        }
        public string GetComBaudRateValue921600()
        {
            return "921600";
        }
        public string GetComBaudRateTitle2400()
        {
            return GlobalLangVar.SLang_All_00210197_11;
        }
        public string GetComBaudRateTitle4800()
        {
            return GlobalLangVar.SLang_All_00210197_12;
        }
        public string GetComBaudRateTitle9600()
        {
            return GlobalLangVar.SLang_All_00210197_13;
        }
        /// <summary>
        /// The labels for 14400, 230400, 460800 and 921600 are fixed digit strings rather than
        /// language entries, so they show the same in every language.
        /// </summary>
        public string GetComBaudRateTitle14400()
        {
            return "14400";
        }
        public string GetComBaudRateTitle19200()
        {
            return GlobalLangVar.SLang_All_00210197_14;
        }
        public string GetComBaudRateTitle38400()
        {
            return GlobalLangVar.SLang_All_00210197_15;
        }
        public string GetComBaudRateTitle57600()
        {
            return GlobalLangVar.SLang_All_00210197_16;
        }
        public string GetComBaudRateTitle115200()
        {
            return GlobalLangVar.SLang_All_00210197_17;
        }
        public string GetComBaudRateTitle230400()
        {
            return "230400";
        }
        public string GetComBaudRateTitle460800()
        {
            return "460800";
        }
        public string GetComBaudRateTitle921600()
        {
            return "921600";
        }
        #endregion
        #region //Com口-数据位

        /// <summary>
        /// Builds the data bit list with "8" added before "7"; no model test is applied.
        /// </summary>
        public void GetComDataBitInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetComDataBitValue0008(), GetComDataBitTitle0008());
            tmpfDict1.Add(GetComDataBitValue0007(), GetComDataBitTitle0007());

        }
        public string GetComDataBitValue0008()
        {
            return "8";
        }
        public string GetComDataBitValue0007()
        {
            return "7";
        }
        public string GetComDataBitTitle0008()
        {
            string tmpfValue = "";
            tmpfValue += GlobalLangVar.SLang_All_00210198_11;
            // In debug mode the stored value is appended to the label, so the 8-bit entry becomes
            // its language label followed by "(Test-V:8)"; the key is not changed.
            if (GlobalUtilityVar.GIsDebug)
            {
                tmpfValue +=
                    "(" + "Test-V:" + GetComDataBitValue0008() + ")";
            }
            return tmpfValue;
        }
        public string GetComDataBitTitle0007()
        {
            string tmpfValue = "";
            tmpfValue += GlobalLangVar.SLang_All_00210198_12;
            if (GlobalUtilityVar.GIsDebug)
            {
                tmpfValue +=
                    "(" + "Test-V:" + GetComDataBitValue0007() + ")";
            }
            return tmpfValue;
        }
        #endregion
        #region //Com口-停止位

        /// <summary>
        /// Builds the stop bit list: four entries keyed "0" to "3". For a DL_888TW-group model the
        /// 00_05 and 01_05 entries get the parenthesised marker, and every other model gets the
        /// same four entries unmarked.
        /// </summary>
        public void GetComStopBitInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            // The same flag pattern as the baud rate list: the block always runs, and the fallback
            // adds its list only if the model test did not match.
            bool tmpfFlagChk1 = false;
            if (tmpfFlagChk1 == false)
            {
                // Uses the stop bit group constant FTN_ComStopBit_ValueDoStyle__01_DL_888TW, not
                // the baud rate one, so the two lists can be marked for different model sets.
                if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComStopBit_ValueDoStyle__01_DL_888TW))
                {
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetComStopBitValue00_05(), GetComStopBitTitle00_05() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComStopBitValue01_00(), GetComStopBitTitle01_00());
                    tmpfDict1.Add(GetComStopBitValue01_05(), GetComStopBitTitle01_05() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComStopBitValue02_00(), GetComStopBitTitle02_00());
                }
            }
            if (tmpfFlagChk1 == false)
            {
                tmpfFlagChk1 = true;
                tmpfDict1.Add(GetComStopBitValue00_05(), GetComStopBitTitle00_05());
                tmpfDict1.Add(GetComStopBitValue01_00(), GetComStopBitTitle01_00());
                tmpfDict1.Add(GetComStopBitValue01_05(), GetComStopBitTitle01_05());
                tmpfDict1.Add(GetComStopBitValue02_00(), GetComStopBitTitle02_00());
            }
        }
        /// <summary>
        /// Stop bit values are index codes "0" to "3", not the numbers in the method names; for
        /// example GetComStopBitValue01_05 returns "2".
        /// </summary>
        public string GetComStopBitValue00_05()
        {
            return "0";
        }
        public string GetComStopBitValue01_00()
        {
            return "1";
        }
        public string GetComStopBitValue01_05()
        {
            return "2";
        }
        public string GetComStopBitValue02_00()
        {
            return "3";
        }
        /// <summary>
        /// Each label starts with its own code and a colon, for example "0:" followed by the
        /// SLang_All_00210200_11 text. Because the prefix is built from the value getter, changing
        /// a code also changes its label.
        /// </summary>
        public string GetComStopBitTitle00_05()
        {
            return GetComStopBitValue00_05() + ":" + GlobalLangVar.SLang_All_00210200_11;
        }
        public string GetComStopBitTitle01_00()
        {
            return GetComStopBitValue01_00() + ":" + GlobalLangVar.SLang_All_00210200_12;
        }
        public string GetComStopBitTitle01_05()
        {
            return GetComStopBitValue01_05() + ":" + GlobalLangVar.SLang_All_00210200_13;
        }
        public string GetComStopBitTitle02_00()
        {
            return GetComStopBitValue02_00() + ":" + GlobalLangVar.SLang_All_00210200_14;
        }

        #endregion
        #region //Com口-奇偶校验

        /// <summary>
        /// Builds the parity list in the order NONE "0", EVEN "1", ODD "2" for every model.
        /// </summary>
        public void GetComParityCheckInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetComParityCheckValueNONE(), GetComParityCheckTitleNONE());
            tmpfDict1.Add(GetComParityCheckValueEVEN(), GetComParityCheckTitleEVEN());
            tmpfDict1.Add(GetComParityCheckValueODD(), GetComParityCheckTitleODD());
        }
        public string GetComParityCheckValueNONE()
        {
            return "0";
        }
        public string GetComParityCheckValueEVEN()
        {
            return "1";
        }
        public string GetComParityCheckValueODD()
        {
            return "2";
        }

        public string GetComParityCheckTitleNONE()
        {
            // Produces labels such as "1:" followed by the EVEN language text for the EVEN entry,
            // in the same code-prefix style as the stop bit labels.
            return GetComParityCheckValueNONE() + ":" + GlobalLangVar.SLang_All_00210201_11;
        }
        public string GetComParityCheckTitleEVEN()
        {
            return GetComParityCheckValueEVEN() + ":" + GlobalLangVar.SLang_All_00210201_12;
        }
        public string GetComParityCheckTitleODD()
        {
            return GetComParityCheckValueODD() + ":" + GlobalLangVar.SLang_All_00210201_13;
        }
        #endregion
        #region //Com口-流控

        /// <summary>
        /// Builds the flow control list with codes "0" to "4". For a DL_888TW-group model, the RTS,
        /// CTS_2 and RTS_CTS entries get the parenthesised marker, while CTS and XOFF stay plain.
        /// </summary>
        public void GetComFlowControlInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            bool tmpfFlagChk1 = false;
            if (tmpfFlagChk1 == false)
            {
                // Tested with its own flow-control group constant; when the test fails, the
                // fallback below adds the same five entries without markers.
                if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComFlowControl_ValueDoStyle__01_DL_888TW))
                {
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetComFlowControlValueCTS(), GetComFlowControlTitleCTS());
                    tmpfDict1.Add(GetComFlowControlValueXOFF(), GetComFlowControlTitleXOFF());
                    tmpfDict1.Add(GetComFlowControlValueRTS(), GetComFlowControlTitleRTS() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComFlowControlValueCTS_2(), GetComFlowControlTitleCTS_2() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetComFlowControlValueRTS_CTS(), GetComFlowControlTitleRTS_CTS() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                }
            }
            if (tmpfFlagChk1 == false)
            {
                tmpfFlagChk1 = true;
                tmpfDict1.Add(GetComFlowControlValueCTS(), GetComFlowControlTitleCTS());
                tmpfDict1.Add(GetComFlowControlValueXOFF(), GetComFlowControlTitleXOFF());
                tmpfDict1.Add(GetComFlowControlValueRTS(), GetComFlowControlTitleRTS());
                tmpfDict1.Add(GetComFlowControlValueCTS_2(), GetComFlowControlTitleCTS_2());
                tmpfDict1.Add(GetComFlowControlValueRTS_CTS(), GetComFlowControlTitleRTS_CTS());
            }
        }
        /// <summary>
        /// Flow control values are index codes; CTS is "0" and CTS_2 is "3", so two entries share
        /// the CTS name part but keep separate codes.
        /// </summary>
        public string GetComFlowControlValueCTS()
        {
            return "0";
        }
        public string GetComFlowControlValueXOFF()
        {
            return "1";
        }
        public string GetComFlowControlValueRTS()
        {
            return "2";
        }
        public string GetComFlowControlValueCTS_2()
        {
            return "3";
        }
        public string GetComFlowControlValueRTS_CTS()
        {
            return "4";
        }

        /// <summary>
        /// Labels are the code, a colon and the matching SLang_All_00210202 text, for example "4:"
        /// followed by the _15 text for RTS_CTS.
        /// </summary>
        public string GetComFlowControlTitleCTS()
        {
            return GetComFlowControlValueCTS() + ":" + GlobalLangVar.SLang_All_00210202_11;
        }
        public string GetComFlowControlTitleXOFF()
        {
            return GetComFlowControlValueXOFF() + ":" + GlobalLangVar.SLang_All_00210202_12;
        }
        public string GetComFlowControlTitleRTS()
        {
            return GetComFlowControlValueRTS() + ":" + GlobalLangVar.SLang_All_00210202_13;
        }
        public string GetComFlowControlTitleCTS_2()
        {
            return GetComFlowControlValueCTS_2() + ":" + GlobalLangVar.SLang_All_00210202_14;
        }
        public string GetComFlowControlTitleRTS_CTS()
        {
            return GetComFlowControlValueRTS_CTS() + ":" + GlobalLangVar.SLang_All_00210202_15;
        }
        #endregion



        #region //RJ45Com口-波特率


        /// <summary>
        /// Builds the RJ45 port baud rate list with the same model tests and the same three layouts
        /// as GetComBaudRateInfo. The Rj45 getters are separate methods returning the same strings,
        /// so an edit to the Com port getters does not carry over here.
        /// </summary>
        public void GetRj45ComBaudRateInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            bool tmpfFlagChk1 = false;
            if (tmpfFlagChk1 == false)
            {
                // Uses the same baud rate group constants as the Com port list, so a model gets
                // matching layouts on both ports.
                if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComBaudRate_ValueDoStyle__01_DL_888TW))
                {
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetRj45ComBaudRateValue2400(), GetRj45ComBaudRateTitle2400() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetRj45ComBaudRateValue4800(), GetRj45ComBaudRateTitle4800() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetRj45ComBaudRateValue9600(), GetRj45ComBaudRateTitle9600());
                    tmpfDict1.Add(GetRj45ComBaudRateValue19200(), GetRj45ComBaudRateTitle19200());
                    tmpfDict1.Add(GetRj45ComBaudRateValue38400(), GetRj45ComBaudRateTitle38400());
                    tmpfDict1.Add(GetRj45ComBaudRateValue57600(), GetRj45ComBaudRateTitle57600());
                    tmpfDict1.Add(GetRj45ComBaudRateValue115200(), GetRj45ComBaudRateTitle115200());
                }
                else if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComBaudRate_ValueDoStyle__02))
                {
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetRj45ComBaudRateValue2400(), GetRj45ComBaudRateTitle2400());
                    tmpfDict1.Add(GetRj45ComBaudRateValue4800(), GetRj45ComBaudRateTitle4800());
                    tmpfDict1.Add(GetRj45ComBaudRateValue9600(), GetRj45ComBaudRateTitle9600());
                    tmpfDict1.Add(GetRj45ComBaudRateValue14400(), GetRj45ComBaudRateTitle14400());
                    tmpfDict1.Add(GetRj45ComBaudRateValue19200(), GetRj45ComBaudRateTitle19200());
                    tmpfDict1.Add(GetRj45ComBaudRateValue38400(), GetRj45ComBaudRateTitle38400());
                    tmpfDict1.Add(GetRj45ComBaudRateValue57600(), GetRj45ComBaudRateTitle57600());
                    tmpfDict1.Add(GetRj45ComBaudRateValue115200(), GetRj45ComBaudRateTitle115200());
                    tmpfDict1.Add(GetRj45ComBaudRateValue230400(), GetRj45ComBaudRateTitle230400());
                    tmpfDict1.Add(GetRj45ComBaudRateValue460800(), GetRj45ComBaudRateTitle460800());
                    tmpfDict1.Add(GetRj45ComBaudRateValue921600(), GetRj45ComBaudRateTitle921600());
                }
            }
            // Fallback seven-rate list, used when the model name matched neither group.
            if (tmpfFlagChk1 == false)
            {
                tmpfFlagChk1 = true;
                tmpfDict1.Add(GetRj45ComBaudRateValue2400(), GetRj45ComBaudRateTitle2400());
                tmpfDict1.Add(GetRj45ComBaudRateValue4800(), GetRj45ComBaudRateTitle4800());
                tmpfDict1.Add(GetRj45ComBaudRateValue9600(), GetRj45ComBaudRateTitle9600());
                tmpfDict1.Add(GetRj45ComBaudRateValue19200(), GetRj45ComBaudRateTitle19200());
                tmpfDict1.Add(GetRj45ComBaudRateValue38400(), GetRj45ComBaudRateTitle38400());
                tmpfDict1.Add(GetRj45ComBaudRateValue57600(), GetRj45ComBaudRateTitle57600());
                tmpfDict1.Add(GetRj45ComBaudRateValue115200(), GetRj45ComBaudRateTitle115200());
            }
        }
        public string GetRj45ComBaudRateValue2400()
        {
            return "2400";
        }
        public string GetRj45ComBaudRateValue4800()
        {
            return "4800";
        }
        public string GetRj45ComBaudRateValue9600()
        {
            return "9600";
        }
        public string GetRj45ComBaudRateValue14400()
        {
            return "14400";
        }
        public string GetRj45ComBaudRateValue19200()
        {
            return "19200";
        }
        public string GetRj45ComBaudRateValue38400()
        {
            return "38400";
        }
        public string GetRj45ComBaudRateValue57600()
        {
            return "57600";
        }
        public string GetRj45ComBaudRateValue115200()
        {
            return "115200";
        }
        public string GetRj45ComBaudRateValue230400()
        {
            return "230400";
        }
        public string GetRj45ComBaudRateValue460800()
        {
            return "460800";
        }
        public string GetRj45ComBaudRateValue921600()
        {
            return "921600";
        }
        public string GetRj45ComBaudRateTitle2400()
        {
            return GlobalLangVar.SLang_All_00210197_11;
        }
        public string GetRj45ComBaudRateTitle4800()
        {
            return GlobalLangVar.SLang_All_00210197_12;
        }
        public string GetRj45ComBaudRateTitle9600()
        {
            return GlobalLangVar.SLang_All_00210197_13;
        }
        /// <summary>
        /// As with the Com port, these higher and 14400 labels are plain digit strings rather than
        /// language entries.
        /// </summary>
        public string GetRj45ComBaudRateTitle14400()
        {
            return "14400";
        }
        public string GetRj45ComBaudRateTitle19200()
        {
            return GlobalLangVar.SLang_All_00210197_14;
        }
        public string GetRj45ComBaudRateTitle38400()
        {
            return GlobalLangVar.SLang_All_00210197_15;
        }
        public string GetRj45ComBaudRateTitle57600()
        {
            return GlobalLangVar.SLang_All_00210197_16;
        }
        public string GetRj45ComBaudRateTitle115200()
        {
            return GlobalLangVar.SLang_All_00210197_17;
        }
        public string GetRj45ComBaudRateTitle230400()
        {
            return "230400";
        }
        public string GetRj45ComBaudRateTitle460800()
        {
            return "460800";
        }
        public string GetRj45ComBaudRateTitle921600()
        {
            return "921600";
        }
        #endregion
        #region //RJ45Com口-数据位


        /// <summary>
        /// Builds the RJ45 port data bit list: "8" then "7", with the same language labels as the
        /// Com port list.
        /// </summary>
        public void GetRj45ComDataBitInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetRj45ComDataBitValue0008(), GetRj45ComDataBitTitle0008());
            tmpfDict1.Add(GetRj45ComDataBitValue0007(), GetRj45ComDataBitTitle0007());

        }
        public string GetRj45ComDataBitValue0008()
        {
            return "8";
        }
        public string GetRj45ComDataBitValue0007()
        {
            return "7";
        }
        public string GetRj45ComDataBitTitle0008()
        {
            string tmpfValue = "";
            tmpfValue += GlobalLangVar.SLang_All_00210198_11;
            // Debug mode appends "(Test-V:" plus the value and ")" to the label only, for example
            // "(Test-V:8)"; the stored key is unchanged.
            if (GlobalUtilityVar.GIsDebug)
            {
                tmpfValue +=
                    "(" + "Test-V:" + GetRj45ComDataBitValue0008() + ")";
            }
            return tmpfValue;
        }
        public string GetRj45ComDataBitTitle0007()
        {
            string tmpfValue = "";
            tmpfValue += GlobalLangVar.SLang_All_00210198_12;
            if (GlobalUtilityVar.GIsDebug)
            {
                tmpfValue +=
                    "(" + "Test-V:" + GetRj45ComDataBitValue0007() + ")";
            }
            return tmpfValue;
        }
        #endregion
        #region //RJ45Com口-停止位


        /// <summary>
        /// Builds the RJ45 port stop bit list with codes "0" to "3". It uses the Com port's stop
        /// bit model constant, so the same models get the 00_05 and 01_05 entries marked.
        /// </summary>
        public void GetRj45ComStopBitInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            // The flag starts false, so the model test always runs; the fallback below adds the
            // unmarked list only if that test did not match.
            bool tmpfFlagChk1 = false;
            if (tmpfFlagChk1 == false)
            {
                if (GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_ComStopBit_ValueDoStyle__01_DL_888TW))
                {
                    tmpfFlagChk1 = true;
                    tmpfDict1.Add(GetRj45ComStopBitValue00_05(), GetRj45ComStopBitTitle00_05() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetRj45ComStopBitValue01_00(), GetRj45ComStopBitTitle01_00());
                    tmpfDict1.Add(GetRj45ComStopBitValue01_05(), GetRj45ComStopBitTitle01_05() + "(" + GlobalLangVar.SLang_All_00010026_16 + ")");
                    tmpfDict1.Add(GetRj45ComStopBitValue02_00(), GetRj45ComStopBitTitle02_00());
                }
            }
            if (tmpfFlagChk1 == false)
            {
                tmpfFlagChk1 = true;
                tmpfDict1.Add(GetRj45ComStopBitValue00_05(), GetRj45ComStopBitTitle00_05());
                tmpfDict1.Add(GetRj45ComStopBitValue01_00(), GetRj45ComStopBitTitle01_00());
                tmpfDict1.Add(GetRj45ComStopBitValue01_05(), GetRj45ComStopBitTitle01_05());
                tmpfDict1.Add(GetRj45ComStopBitValue02_00(), GetRj45ComStopBitTitle02_00());
            }
        }
        /// <summary>
        /// The RJ45 stop bit codes match the Com port codes; for example the 01_05 entry is "2" on
        /// both ports.
        /// </summary>
        public string GetRj45ComStopBitValue00_05()
        {
            return "0";
        }
        public string GetRj45ComStopBitValue01_00()
        {
            return "1";
        }
        public string GetRj45ComStopBitValue01_05()
        {
            return "2";
        }
        public string GetRj45ComStopBitValue02_00()
        {
            return "3";
        }
        /// <summary>
        /// Labels are built as the code, a colon and the SLang_All_00210200 text, so "3:" leads the
        /// 02_00 entry.
        /// </summary>
        public string GetRj45ComStopBitTitle00_05()
        {
            return GetRj45ComStopBitValue00_05() + ":" + GlobalLangVar.SLang_All_00210200_11;
        }
        public string GetRj45ComStopBitTitle01_00()
        {
            return GetRj45ComStopBitValue01_00() + ":" + GlobalLangVar.SLang_All_00210200_12;
        }
        public string GetRj45ComStopBitTitle01_05()
        {
            return GetRj45ComStopBitValue01_05() + ":" + GlobalLangVar.SLang_All_00210200_13;
        }
        public string GetRj45ComStopBitTitle02_00()
        {
            return GetRj45ComStopBitValue02_00() + ":" + GlobalLangVar.SLang_All_00210200_14;
        }
        #endregion
        #region //RJ45Com口-奇偶校验


        /// <summary>
        /// Builds the RJ45 port parity list: NONE "0", EVEN "1", ODD "2" for every model, with the
        /// same labels as the Com port list.
        /// </summary>
        public void GetRj45ComParityCheckInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach (string i in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(i);
            }
            tmpfDict1.Add(GetRj45ComParityCheckValueNONE(), GetRj45ComParityCheckTitleNONE());
            tmpfDict1.Add(GetRj45ComParityCheckValueEVEN(), GetRj45ComParityCheckTitleEVEN());
            tmpfDict1.Add(GetRj45ComParityCheckValueODD(), GetRj45ComParityCheckTitleODD());
        }
        public string GetRj45ComParityCheckValueNONE()
        {
            return "0";
        }
        public string GetRj45ComParityCheckValueEVEN()
        {
            return "1";
        }
        public string GetRj45ComParityCheckValueODD()
        {
            return "2";
        }

        /// <summary>
        /// Labels start with their code and a colon, for example "2:" followed by the ODD language
        /// text.
        /// </summary>
        public string GetRj45ComParityCheckTitleNONE()
        {
            return GetRj45ComParityCheckValueNONE() + ":" + GlobalLangVar.SLang_All_00210201_11;
        }
        public string GetRj45ComParityCheckTitleEVEN()
        {
            return GetRj45ComParityCheckValueEVEN() + ":" + GlobalLangVar.SLang_All_00210201_12;
        }
        public string GetRj45ComParityCheckTitleODD()
        {
            return GetRj45ComParityCheckValueODD() + ":" + GlobalLangVar.SLang_All_00210201_13;
        }
        #endregion
    }
}
