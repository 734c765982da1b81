/*
 * Builds the option lists for printer settings. Each Get...Info method empties the dictionary the
 * caller passes, then refills it with pairs whose key is an option's value and whose value is the
 * text shown for it. Keys come from small Value helpers or literals, and many texts come from
 * GlobalLangVar strings, so one Value/Title helper pair defines one choice. A few lists depend on
 * state: the shutdown-time and release-paper lists read permission fields, the Wi-Fi AP list and
 * its titles read TheModelName, and GetReleasePaperInfo may also write ReleasePaperMaxValue.
 * Dictionary.Add throws on a repeated key, so all keys added in one call must differ.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace BRITETO.Printer
{
    public partial class BritetoBase
    {

        #region ******************************* 自动生成的代码 *******************************

        /// <summary>
        /// 获取 开机走纸 信息。
        /// </summary>
        public void GetFeedAfterPowerOnInfo(ref Dictionary<string, string> tmpfDict1)
        {
            // The keys are first copied into a new List, because removing entries from a
            // Dictionary while enumerating its own Keys collection throws
            // InvalidOperationException; every Info method below opens with this emptying step.
            // The instance the caller passed is refilled in place and never replaced, so other
            // references to it see the new pairs. A null dictionary fails here with
            // NullReferenceException.
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Both keys come from the matching Value helpers, so those helpers must return
            // different strings; if they returned the same one, the second Add would throw
            // ArgumentException.
            tmpfDict1.Add(GetFeedAfterPowerOnValue_On(), GetFeedAfterPowerOnTitle_On());
            tmpfDict1.Add(GetFeedAfterPowerOnValue_Off(), GetFeedAfterPowerOnTitle_Off());
        }
        //カバー開放モード
        public string GetTPHClosedModeValue_None() { return "0"; }
        /// <summary>
        /// The Info method below takes both its keys and its texts from these helpers, so changing
        /// a returned value here also changes the key offered in the list.
        /// </summary>
        public string GetTPHClosedModeValue_Feed() { return "1"; }
        /// <summary>
        /// The texts are read from GlobalLangVar each time the helper is called, so the label
        /// reflects whatever those fields hold at call time.
        /// </summary>
        public string GetTPHClosedModeTitle_None() { return GlobalLangVar.SLang_All_00210209_11; }
        public string GetTPHClosedModeTitle_Feed() { return GlobalLangVar.SLang_All_00210209_12; }

        /// <summary>
        /// 获取 カバー開放モード 信息。
        /// </summary>
        public void GetTPHClosedModeInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Adds None first, then Feed, which gives keys "0" and "1" with their localized texts.
            tmpfDict1.Add(GetTPHClosedModeValue_None(), GetTPHClosedModeTitle_None());
            tmpfDict1.Add(GetTPHClosedModeValue_Feed(), GetTPHClosedModeTitle_Feed());
        }
        //在线感热纸纹带切换
        public string GetPrintModeOrRibbonSwValue_Thermal() { return "0"; }
        public string GetPrintModeOrRibbonSwValue_Ribbon() { return "1"; }
        /// <summary>
        /// The Thermal title reads the _22 string and the Ribbon title reads the _21 string, so the
        /// string suffixes run opposite to the value order.
        /// </summary>
        public string GetPrintModeOrRibbonSwTitle_Thermal() { return GlobalLangVar.SLang_All_00210093_22; }
        public string GetPrintModeOrRibbonSwTitle_Ribbon() { return GlobalLangVar.SLang_All_00210093_21; }
        /// <summary>
        /// 获取 在线感热纸纹带切换 信息。
        /// </summary>
        public void GetPrintModeOrRibbonSwInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Produces two pairs: "0" with the Thermal text and "1" with the Ribbon text.
            tmpfDict1.Add(GetPrintModeOrRibbonSwValue_Thermal(), GetPrintModeOrRibbonSwTitle_Thermal());
            tmpfDict1.Add(GetPrintModeOrRibbonSwValue_Ribbon(), GetPrintModeOrRibbonSwTitle_Ribbon());
        }

        /// <summary>
        /// 获取 固件类型 信息。
        /// </summary>
        public void GetDownFirmwareTypeInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            //'升级文件类型'
            tmpfDict1.Add(GlobalConstVar.CV_DownFirmware_001_DFU01, GlobalLangVar.SLang_All_00010009_11);
            // Both keys are GlobalConstVar constants rather than literals; if the two constants
            // held the same text, this Add would throw.
            tmpfDict1.Add(GlobalConstVar.CV_DownFirmware_002_BIN01, GlobalLangVar.SLang_All_00010009_12);
        }

        /// <summary>
        /// 获取 走纸长度 信息。
        /// </summary>
        public void GetReleasePaperInfo(ref Dictionary<string, string> tmpfDict1)
        {
            String tmpfStrKey = "";
            String tmpfStrVal = "";
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }

            // When the permission field equals this constant, the list is widened to 255 by
            // writing the shared ReleasePaperMaxValue field. That write persists, so a later call
            // still sees 255 even when the permission no longer matches. A non-matching permission
            // leaves the field's current value as it is.
            if(Permission_0135000052__ReleasePaper_ValueMax__Type == GlobalConstVar.CV_PmsRes_0135000052__ReleasePaper_ValueMax__01_0255_IsY)
            {
                ReleasePaperMaxValue = 255;
            }

            int i = ReleasePaperMaxValue;
            // Key "0" gets a localized text rather than a number, so the first choice reads as a
            // word, unlike the numeric entries after it.
            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00210026_11);
            // Adds one pair per step from 1 to ReleasePaperMaxValue, each labelled with its own
            // number. With the maximum at 255 the list holds 256 pairs: "0" plus "1" to "255". A
            // maximum of 0 or less skips the loop and leaves only "0".
            for(int tmpfI = 1; tmpfI <= ReleasePaperMaxValue; ++tmpfI)
            {
                tmpfStrKey = tmpfI.ToString();
                tmpfStrVal = tmpfStrKey;
                tmpfDict1.Add(tmpfI.ToString(), tmpfStrVal);
            }
        }
        
        /// <summary>
        /// 获取 城市编号 信息。
        /// </summary>
        public void GetWfCityInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Ten fixed keys, "0" to "9", each paired with its own GlobalLangVar text; the strings
            // run consecutively from _00210045_11 to _00210054_11.
            tmpfDict1.Add("0", GlobalLangVar.SLang_All_00210045_11);
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210046_11);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210047_11);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210048_11);
            tmpfDict1.Add("4", GlobalLangVar.SLang_All_00210049_11);
            tmpfDict1.Add("5", GlobalLangVar.SLang_All_00210050_11);
            tmpfDict1.Add("6", GlobalLangVar.SLang_All_00210051_11);
            tmpfDict1.Add("7", GlobalLangVar.SLang_All_00210052_11);
            tmpfDict1.Add("8", GlobalLangVar.SLang_All_00210053_11);
            tmpfDict1.Add("9", GlobalLangVar.SLang_All_00210054_11);
        }

        /// <summary>
        /// 获取 信号强度等级 信息。
        /// </summary>
        public void GetWfWindRstLevelInfo(ref Dictionary<string, string> tmpfDict1)
        {
            String tmpfStrKey = "";
            String tmpfStrVal = "";
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }

            // Ten pairs from 0 to 9 inclusive. Each text is one shared GlobalLangVar prefix
            // followed by the digit, so key "4" shows that prefix plus "4".
            for(int tmpfI = 0; tmpfI <= 9; ++tmpfI)
            {
                tmpfStrKey = tmpfI.ToString();
                tmpfStrVal = GlobalLangVar.SLang_All_00210038_11 + tmpfI.ToString();
                tmpfDict1.Add(tmpfI.ToString(), tmpfStrVal);
            }

        }
        /// <summary>
        /// 获取 WIFI_STA 认证方式 信息。
        /// </summary>
        public void GetWifiStaWifiAuthInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Only key "0" comes from a helper; keys "1" to "8" are literals. If
            // GetWifiStaWifiAuthValue_OPEN returned any of those strings, the matching literal Add
            // would throw.
            tmpfDict1.Add(GetWifiStaWifiAuthValue_OPEN(), GetWifiStaWifiAuthTitle_OPEN());
            tmpfDict1.Add("1", GlobalLangVar.SLang_All_00210188_12);
            tmpfDict1.Add("2", GlobalLangVar.SLang_All_00210188_13);
            tmpfDict1.Add("3", GlobalLangVar.SLang_All_00210188_14);
            tmpfDict1.Add("4", GlobalLangVar.SLang_All_00210188_15);
            tmpfDict1.Add("5", GlobalLangVar.SLang_All_00210188_16);
            tmpfDict1.Add("6", GlobalLangVar.SLang_All_00210188_17);
            tmpfDict1.Add("7", GlobalLangVar.SLang_All_00210188_18);
            tmpfDict1.Add("8", GlobalLangVar.SLang_All_00210188_19);
        }
        /// <summary>
        /// 获取 WIFI Sta ... 信息。
        /// </summary>
        public string GetWifiStaWifiAuthValue_OPEN() { return "0"; }
        /// <summary>
        /// The _00210188_11 text also heads the AP list whenever that list is built in its
        /// nine-entry form.
        /// </summary>
        public string GetWifiStaWifiAuthTitle_OPEN() { return GlobalLangVar.SLang_All_00210188_11; }

        /// <summary>
        /// 获取 WIFI_AP 认证方式 信息。
        /// </summary>
        public void GetWifiApWifiAuthInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // The model check decides the whole list. When GlobalCmnVar.ContainsBritetoName
            // reports a match between TheModelName and FTN_WifiApWifiAuth__ValueDoStyle__01, only
            // two choices are offered; otherwise all nine are.
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                // The two choices keep their full-list keys, "0" and "3", so the keys in this form
                // are not consecutive.
                tmpfDict1.Add(GetWifiApWifiAuthValue_OPEN(), GetWifiApWifiAuthTitle_OPEN());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA__WPA2_PSK(), GetWifiApWifiAuthTitle_WPA__WPA2_PSK());
            }
            else 
            {
                // Nine pairs whose keys run from "0" through "8" in order, all taken from the
                // Value helpers below.
                tmpfDict1.Add(GetWifiApWifiAuthValue_OPEN(), GetWifiApWifiAuthTitle_OPEN());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WEP(), GetWifiApWifiAuthTitle_WEP());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA2_PSK(), GetWifiApWifiAuthTitle_WPA2_PSK());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA__WPA2_PSK(), GetWifiApWifiAuthTitle_WPA__WPA2_PSK());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA_PSK(), GetWifiApWifiAuthTitle_WPA_PSK());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA(), GetWifiApWifiAuthTitle_WPA());
                tmpfDict1.Add(GetWifiApWifiAuthValue_WPA2(), GetWifiApWifiAuthTitle_WPA2());
                tmpfDict1.Add(GetWifiApWifiAuthValue_SAE(), GetWifiApWifiAuthTitle_SAE());
                tmpfDict1.Add(GetWifiApWifiAuthValue_UNKNOW(), GetWifiApWifiAuthTitle_UNKNOW());
            }
        }
        /// <summary>
        /// 获取 WIFI AP ... 信息。
        /// </summary>

        public string GetWifiApWifiAuthValue_OPEN() { return "0"; }
        /// <summary>
        /// Each AP Title helper repeats the Info method's model check, so the texts also change
        /// with TheModelName. In the two-entry form, OPEN shows _00010005_11, the same text used
        /// for the Off choices of other options, and every other mode shows _00010004_11, the On
        /// text.
        /// </summary>
        public string GetWifiApWifiAuthTitle_OPEN()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010005_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_11;
            }
        }

        public string GetWifiApWifiAuthValue_WEP() { return "1"; }
        /// <summary>
        /// WEP is key "1". Like every AP title except OPEN, it returns the On text in the model
        /// case, even though the two-entry list does not include it.
        /// </summary>
        public string GetWifiApWifiAuthTitle_WEP()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                // Outside the model case, the AP titles reuse the STA texts _00210188_11 to _19 in
                // the same key order, so key "1" shows the same text in both lists.
                return GlobalLangVar.SLang_All_00210188_12;
            }
        }

        public string GetWifiApWifiAuthValue_WPA2_PSK() { return "2"; }
        public string GetWifiApWifiAuthTitle_WPA2_PSK()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_13;
            }
        }

        /// <summary>
        /// Key "3" is the only key besides "0" that appears in both forms of the AP list.
        /// </summary>
        public string GetWifiApWifiAuthValue_WPA__WPA2_PSK() { return "3"; }

        public string GetWifiApWifiAuthTitle_WPA__WPA2_PSK()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_14;
            }
        }

        public string GetWifiApWifiAuthValue_WPA_PSK() { return "4"; }
        public string GetWifiApWifiAuthTitle_WPA_PSK()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_15;
            }
        }

        public string GetWifiApWifiAuthValue_WPA() { return "5"; }
        public string GetWifiApWifiAuthTitle_WPA()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_16;
            }
        }

        public string GetWifiApWifiAuthValue_WPA2() { return "6"; }
        public string GetWifiApWifiAuthTitle_WPA2()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_17;
            }
        }

        public string GetWifiApWifiAuthValue_SAE() { return "7"; }
        public string GetWifiApWifiAuthTitle_SAE()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_18;
            }
        }
        
        /// <summary>
        /// The last AP key, "8", pairs with _00210188_19, which is also the text of key "8" in the
        /// STA list.
        /// </summary>
        public string GetWifiApWifiAuthValue_UNKNOW() { return "8"; }
        public string GetWifiApWifiAuthTitle_UNKNOW()
        {
            if(GlobalCmnVar.ContainsBritetoName(TheModelName, GlobalConst.FTN_WifiApWifiAuth__ValueDoStyle__01))
            {
                return GlobalLangVar.SLang_All_00010004_11;
            }
            else
            {
                return GlobalLangVar.SLang_All_00210188_19;
            }
        }

        /// <summary>
        /// 获取 打印速度 信息。
        /// </summary>
        public void GetPrintSpeedInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Ten pairs from "1" to "10", each key shown as its own text; there is no "0" entry.
            for(int tmpfI = 1; tmpfI <= 10; ++tmpfI)
            {
                tmpfDict1.Add(tmpfI.ToString(), tmpfI.ToString());
            }
        }

        /// <summary>
        /// 获取 关机时间 信息。
        /// </summary>
        public void GetShutdownTimeInfo(ref Dictionary<string, string> tmpfDict1)
        {
            // Delegates to GetPowerDownInfo, so the shutdown-time and power-down choices are
            // always the same list.
            GetPowerDownInfo(ref tmpfDict1);
        }

        /// <summary>
        /// 获取 关机时间 信息。
        /// </summary>
        public void GetPowerDownInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // The flag records that a list has been filled. It starts false, so the permission
            // check always runs, and the fallback runs only when that check did not fill the list.
            bool tmpfIsFlag = false;
            if(!tmpfIsFlag)
            {
				// Only an exact match between the permission field and this GlobalConstVar
				// constant gives the fixed seven-entry list below.
				if(Permission_0128000050__ShutdownTime_ValueDoStyle__Type == GlobalConstVar.CV_PmsRes_0128000050__ShutdownTime_ValueDoStyle__01_Other01)
				{
					tmpfIsFlag = true;
                    // The key and the shown number differ here: key "600" shows "10:" with the _13
                    // text, and key "3600" shows "1:" with the _14 text, so the displayed number
                    // is not the key.
                    tmpfDict1.Add((0).ToString(), (0).ToString() + ":" + GlobalLangVar.SLang_All_00210120_51);
                    tmpfDict1.Add((600).ToString(), (10).ToString() + ":" + GlobalLangVar.SLang_All_00210120_13);
                    tmpfDict1.Add((1800).ToString(), (30).ToString() + ":" + GlobalLangVar.SLang_All_00210120_13);
                    tmpfDict1.Add((3600).ToString(), (1).ToString() + ":" + GlobalLangVar.SLang_All_00210120_14);
                    tmpfDict1.Add((10800).ToString(), (3).ToString() + ":" + GlobalLangVar.SLang_All_00210120_14);
                    tmpfDict1.Add((18000).ToString(), (5).ToString() + ":" + GlobalLangVar.SLang_All_00210120_14);
                    tmpfDict1.Add((36000).ToString(), (10).ToString() + ":" + GlobalLangVar.SLang_All_00210120_14);
		        }
            }
            if(!tmpfIsFlag)
            {
                // The fallback steps by 60 from 0 to 360, giving seven pairs ("0", "60", "120" and
                // so on up to "360"), each key shown as its own text.
                for(int tmpfI = 0; tmpfI <= 360; tmpfI += 60)
                {
                    if(tmpfI == 0)
                    {
                        tmpfDict1.Add(tmpfI.ToString(), (tmpfI).ToString());
                    }
                    else
                    {
                        tmpfDict1.Add(tmpfI.ToString(), (tmpfI).ToString());
                    }
                }
                tmpfIsFlag = true;
            }
        }

        //省纸模式
        public string GetSavePaperBackValue_On() { return "1"; }
        /// <summary>
        /// Here On is "1" and Off is "0", and the Info method adds On first, so the first pair
        /// added does not have key "0".
        /// </summary>
        public string GetSavePaperBackValue_Off() { return "0"; }
        public string GetSavePaperBackTitle_On() { return GlobalLangVar.SLang_All_00010004_11; }
        public string GetSavePaperBackTitle_Off() { return GlobalLangVar.SLang_All_00010005_11; }
        /// <summary>
        /// 获取 省纸模式 信息。
        /// </summary>
        public void GetSavePaperBackInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            tmpfDict1.Add(GetSavePaperBackValue_On(), GetSavePaperBackTitle_On());
            tmpfDict1.Add(GetSavePaperBackValue_Off(), GetSavePaperBackTitle_Off());
        }
        //中文模式
        public string GetChineseModeValue_SimplifiedChinese() { return "0"; }
        public string GetChineseModeValue_TraditionalChinese() { return "1"; }
        public string GetChineseModeTitle_SimplifiedChinese() { return GlobalLangVar.SLang_All_00210092_15; }
        public string GetChineseModeTitle_TraditionalChinese() { return GlobalLangVar.SLang_All_00210092_16; }
        /// <summary>
        /// 获取 中文模式 信息。
        /// </summary>
        public void GetChineseModeInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Adds Simplified first with key "0", then Traditional with key "1", both through the
            // helpers above.
            tmpfDict1.Add(GetChineseModeValue_SimplifiedChinese(), GetChineseModeTitle_SimplifiedChinese());
            tmpfDict1.Add(GetChineseModeValue_TraditionalChinese(), GetChineseModeTitle_TraditionalChinese());
        }

        /// <summary>
        /// 获取 最大打印速度 信息。
        /// </summary>
        public void GetMaxPrintSpeedInfo(ref Dictionary<string, string> tmpfDict1)
        {
            String tmpfStrKey = "";
            String tmpfStrVal = "";
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Only 6 to 9 inclusive: four pairs, "6", "7", "8" and "9", each key shown as its own
            // text.
            for(int tmpfI = 6; tmpfI <= 9; ++tmpfI)
            {
                tmpfStrKey = tmpfI.ToString();
                tmpfStrVal = tmpfStrKey;
                tmpfDict1.Add(tmpfI.ToString(), tmpfStrVal);
            }
        }
        
        //"字符字体"
        public string GetCharacterFontValue_FontA() { return "0"; }
        public string GetCharacterFontValue_FontB() { return "1"; }
        public string GetCharacterFontTitle_FontA() { return GlobalLangVar.SLang_All_00210186_12; }
        public string GetCharacterFontTitle_FontB() { return GlobalLangVar.SLang_All_00210186_13; }
        /// <summary>
        /// 获取 字符字体 信息。
        /// </summary>
        public void GetCharacterFontInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Font A is key "0" and Font B is key "1", each with its own localized text.
            tmpfDict1.Add(GetCharacterFontValue_FontA(), GetCharacterFontTitle_FontA());
            tmpfDict1.Add(GetCharacterFontValue_FontB(), GetCharacterFontTitle_FontB());
        }
        //切刀后,走到标记
        public string GetFlashAfterCutValue_On() { return "1"; }
        /// <summary>
        /// Uses the same On "1" / Off "0" keys and the same two texts as the save-paper option, so
        /// the two lists show identical choices.
        /// </summary>
        public string GetFlashAfterCutValue_Off() { return "0"; }
        public string GetFlashAfterCutTitle_On() { return GlobalLangVar.SLang_All_00010004_11; }
        public string GetFlashAfterCutTitle_Off() { return GlobalLangVar.SLang_All_00010005_11; }
        /// <summary>
        /// 获取 切刀后,走到标记 信息。
        /// </summary>
        public void GetFlashAfterCutInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            tmpfDict1.Add(GetFlashAfterCutValue_On(), GetFlashAfterCutTitle_On());
            tmpfDict1.Add(GetFlashAfterCutValue_Off(), GetFlashAfterCutTitle_Off());
        }

        /// <summary>
        /// 获取 代码页 信息。
        /// </summary>
        public void GetCodepageInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // The keys are sparse codepage numbers, not a run: 1 to 5, then 8, 9, 12 and onward up
            // to 87, 43 pairs in all. Each text repeats its key before the name, as in "36 :
            // Latin2 : CP_1250".
            tmpfDict1.Add("1", "1 : U.S.A, Standard Europe : CP_437"); 
            tmpfDict1.Add("2", "2 : Katakana : CP_KATAKANA"); 
            tmpfDict1.Add("3", "3 : Arabic : CP_720"); 
            tmpfDict1.Add("4", "4 : Greek : CP_737"); 
            tmpfDict1.Add("5", "5 : 5 : P_755"); 
            tmpfDict1.Add("8", "8 : Baltic : CP_775"); 
            tmpfDict1.Add("9", "9 : Multilingual : P_850"); 
            tmpfDict1.Add("12", "12 : Turkish : CP_853"); 
            tmpfDict1.Add("14", "14 : Cyrillic : CP_855"); 
            tmpfDict1.Add("15", "15 : 15 : CP_856"); 
            tmpfDict1.Add("16", "16 : Turkish : CP_857"); 
            tmpfDict1.Add("17", "17 : Euro : CP_858"); 
            tmpfDict1.Add("19", "19 : PORTUGUESE : P_860"); 
            tmpfDict1.Add("21", "21 : Hebrew : CP_862"); 
            tmpfDict1.Add("22", "22 : Canadian/French : P_863"); 
            tmpfDict1.Add("23", "23 : Arabic : CP_864"); 
            tmpfDict1.Add("24", "24 : Nordic : P_865"); 
            tmpfDict1.Add("25", "25 : Cyrillic #2, Russian : P_866"); 
            tmpfDict1.Add("36", "36 : Latin2 : CP_1250"); 
            tmpfDict1.Add("37", "37 : Cyrillic : P_1251"); 
            tmpfDict1.Add("38", "38 : Latin : CP_1252"); 
            tmpfDict1.Add("39", "39 : Greek : CP_1253"); 
            tmpfDict1.Add("40", "40 : Turkish : CP_1254"); 
            tmpfDict1.Add("41", "41 : Hebrew : CP_1255"); 
            tmpfDict1.Add("42", "42 : Arabic : CP_1256"); 
            tmpfDict1.Add("43", "43 : Baltic Rim : CP_1257"); 
            tmpfDict1.Add("44", "44 : Vietnamese : CP_1258"); 
            tmpfDict1.Add("62", "62 : Latin 1 : CP_ISO8859_1"); 
            tmpfDict1.Add("63", "63 : Latin 2 : CP_ISO8859_2"); 
            tmpfDict1.Add("64", "64 : Latin 3 : CP_ISO8859_3"); 
            tmpfDict1.Add("65", "65 : Baltic : CP_ISO8859_4"); 
            tmpfDict1.Add("66", "66 : Cyrillic : CP_ISO8859_5"); 
            tmpfDict1.Add("67", "67 : Arabic : CP_ISO8859_6"); 
            tmpfDict1.Add("68", "68 : Greek : CP_ISO8859_7"); 
            tmpfDict1.Add("69", "69 : Hebrew : CP_ISO8859_8"); 
            tmpfDict1.Add("70", "70 : Turkish : CP_ISO8859_9"); 
            tmpfDict1.Add("73", "73 : Latin 9 : CP_ISO8859_15"); 
            tmpfDict1.Add("77", "77 : Thai Character Code 11,  TIS11 : CP_THAI11"); 
            tmpfDict1.Add("82", "82 : Thai Character Code 18,  TIS18 : CP_THAI18"); 
            tmpfDict1.Add("84", "84 : 84 : P_MIK"); 
            tmpfDict1.Add("85", "85 : 85 : CP_IRAN"); 
            tmpfDict1.Add("86", "86 : 86 : CP_IRANII"); 
            tmpfDict1.Add("87", "87 : 87 : CP_LATVIAN"); 
        }
        /// <summary>
        /// The VISCII value is a GlobalConstVar number converted with ToString, so it equals the
        /// number shown after the colon in GetCodepageTitle_VISCII.
        /// </summary>
        public string GetCodepageValue_VISCII() { return GlobalConstVar.CV_Codepage_Value_VISCII.ToString(); }
        /// <summary>
        /// These Title helpers return fixed English text with no GlobalLangVar lookup, so they read
        /// the same in every language.
        /// </summary>
        public string GetCodepageTitle_PC437__USA__Standard_Europe() { return "(Default)PC437(USA:Standard Europe)"; }
        public string GetCodepageTitle_Katakana() { return "Katakana"; }
        public string GetCodepageTitle_PC850__Multilingual() { return "PC850(Multilingual)"; }
        public string GetCodepageTitle_PC860__Portuguese() { return "PC860(Portuguese)"; }
        public string GetCodepageTitle_PC863__Canadian_French() { return "PC863(Canadian-French)"; }
        public string GetCodepageTitle_PC865__Nordic() { return "PC865(Nordic)"; }
        public string GetCodepageTitle_PC857__Turkish() { return "PC857(Turkish)"; }
        public string GetCodepageTitle_PC737__Greek() { return "PC737(Greek)"; }
        public string GetCodepageTitle_ISO8859_7__Greek() { return "ISO8859-7(Greek)"; }
        public string GetCodepageTitle_WPC1252() { return "WPC1252"; }
        public string GetCodepageTitle_PC866__Cyrillic_2() { return "PC866(Cyrillic #2)"; }
        public string GetCodepageTitle_PC852__Latin_2() { return "PC852(Latin 2)"; }
        public string GetCodepageTitle_PC858__Euro() { return "PC858(Euro)"; }
        public string GetCodepageTitle_KU42() { return "KU42"; }
        public string GetCodepageTitle_TIS11__Thai() { return "TIS11(Thai)"; }
        public string GetCodepageTitle_TIS18__Thai() { return "TIS18(Thai)"; }
        public string GetCodepageTitle_PC720() { return "PC720"; }
        public string GetCodepageTitle_WPC775() { return "WPC775"; }
        public string GetCodepageTitle_PC855__Cyrillic() { return "PC855(Cyrillic)"; }
        public string GetCodepageTitle_PC862__Hebrew() { return "PC862(Hebrew)"; }
        public string GetCodepageTitle_PC864__Arabic() { return "PC864(Arabic)"; }
        public string GetCodepageTitle_ISO8859_2__Latin2() { return "ISO8859-2(Latin2)"; }
        public string GetCodepageTitle_ISO8859_15__Latin9() { return "ISO8859-15(Latin9)"; }
        public string GetCodepageTitle_WPC1250() { return "WPC1250"; }
        public string GetCodepageTitle_WPC1251__Cyrillic() { return "WPC1251(Cyrillic)"; }
        public string GetCodepageTitle_WPC1253() { return "WPC1253"; }
        public string GetCodepageTitle_WPC1254() { return "WPC1254"; }
        public string GetCodepageTitle_WPC1255() { return "WPC1255"; }
        public string GetCodepageTitle_WPC1256() { return "WPC1256"; }
        public string GetCodepageTitle_WPC1257() { return "WPC1257"; }
        public string GetCodepageTitle_WPC1258() { return "WPC1258"; }
        public string GetCodepageTitle_MIK__Cyrillic_Bulgarian() { return "MIK(Cyrillic/Bulgarian)"; }
        public string GetCodepageTitle_CP755__East_Europe__Latvian_2() { return "CP755(East Europe,Latvian 2)"; }
        public string GetCodepageTitle_Iran() { return "Iran"; }
        public string GetCodepageTitle_Iran_II() { return "Iran II"; }
        public string GetCodepageTitle_Latvian() { return "Latvian"; }
        public string GetCodepageTitle_ISO_8859_1__West_Europe() { return "ISO-8859-1(West Europe)"; }
        public string GetCodepageTitle_ISO_8859_3__Latin_3() { return "ISO-8859-3(Latin 3)"; }
        public string GetCodepageTitle_ISO_8859_4_Baltic() { return "ISO-8859-4(Baltic)"; }
        public string GetCodepageTitle_ISO_8859_5__Cyrillic() { return "ISO-8859-5(Cyrillic)"; }
        public string GetCodepageTitle_ISO_8859_6__Arabic() { return "ISO-8859-6(Arabic)"; }
        public string GetCodepageTitle_ISO_8859_8__Hebrew() { return "ISO-8859-8(Hebrew)"; }
        public string GetCodepageTitle_ISO_8859_9__Turkish() { return "ISO-8859-9(Turkish)"; }
        public string GetCodepageTitle_PC856() { return "PC856"; }
        public string GetCodepageTitle_ABICOMP() { return "ABICOMP"; }
        /// <summary>
        /// Builds "title:value" from the two GlobalConstVar constants, so the text carries the
        /// numeric value after the name.
        /// </summary>
        public string GetCodepageTitle_VISCII() { return GlobalConstVar.CV_Codepage_Title_VISCII + ":" + GlobalConstVar.CV_Codepage_Value_VISCII.ToString(); }

        /// <summary>
        /// 获取 分辨力 信息。
        /// </summary>
        public void GetResolutionInfo(ref Dictionary<string, string> tmpfDict1)
        {
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Two pairs, "203" and "300", whose keys and texts are the same strings, returned by
            // the helpers below.
            tmpfDict1.Add(GetResolutionValue_203(), GetResolutionTitle_203());
            tmpfDict1.Add(GetResolutionValue_300(), GetResolutionTitle_300());
        }
        public string GetResolutionValue_203() { return "203"; }
        public string GetResolutionTitle_203() { return "203"; }
        public string GetResolutionValue_300() { return "300"; }
        public string GetResolutionTitle_300() { return "300"; }

        /// <summary>
        /// 获取 自检结果 信息。
        /// </summary>
        public void GetPrintResultInfo(ref Dictionary<string, string> tmpfDict1)
        {
            String tmpfStrKey = "";
            String tmpfStrVal = "";
            foreach(string tmpfKey in new List<string>(tmpfDict1.Keys))
            {
                tmpfDict1.Remove(tmpfKey);
            }
            // Three pairs: "0", "1" and "2". Each text is the key plus a colon, followed by its
            // GlobalLangVar string, so key "1" shows "1:" plus _00210349_12.
            tmpfDict1.Add("0", "0:" + GlobalLangVar.SLang_All_00210349_11);
            tmpfDict1.Add("1", "1:" + GlobalLangVar.SLang_All_00210349_12);
            tmpfDict1.Add("2", "2:" + GlobalLangVar.SLang_All_00210349_13);
        }
        
        #endregion******************************* 自动生成的代码 *******************************
    }
}
