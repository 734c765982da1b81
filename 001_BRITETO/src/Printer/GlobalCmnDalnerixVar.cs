using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITETO.Printer
{
    /// <summary>
    /// The brand object, the current printer's permission object and the shared dialog helpers.
    /// </summary>
    public static class GlobalCmnDalnerixVar
    {
        public static CoBritetoJalnoTra OemTC = new CoBritetoJalnoTra();
        public static BritetoBase CurrBriteto = new BritetoBase();

        /// <summary>
        /// The last extra text a download thread reported; "" when there is none.
        /// </summary>
        public static string M_DownThdEvent_OtherInfo_S1 = "";

        /// <summary>
        /// Debug menu hooks. The library has no such windows; the main program sets these to open
        /// its own, and until then they do nothing.
        /// </summary>
        public static void ShowFrmCommands(BasePrinter tmpfPrinter)
        {
            BRITETO.Utility.FormCommands tmpvFrm = new BRITETO.Utility.FormCommands();
            tmpvFrm.SetPrinter(tmpfPrinter);
            tmpvFrm.ShowDialog();
        }
        public static Action<BasePrinter> ShowFrmTestMain = delegate { };

        /// <summary>
        /// A model name as the lists spell it: the comma wrapping of ",name," is removed.
        /// </summary>
        public static string ModelName2ModelName(string tmpfModelName)
        {
            return (tmpfModelName ?? "").Trim().Trim(',').Trim();
        }

        #region 字典与下拉框
        /// <summary>
        /// The dictionaries map a value to its caption. tmpfCount receives the number of entries
        /// with this caption; the value of the first one is returned, "" when there is none.
        /// </summary>
        public static string DictCaption2Value(string tmpfCaption, Dictionary<string, string> tmpfDict, ref int tmpfCount)
        {
            string tmpvValue = "";
            tmpfCount = 0;
            foreach (KeyValuePair<string, string> tmpvKv in tmpfDict)
            {
                if (tmpvKv.Value == tmpfCaption)
                {
                    if (tmpfCount == 0)
                    {
                        tmpvValue = tmpvKv.Key;
                    }
                    tmpfCount++;
                }
            }
            return tmpvValue;
        }
        /// <summary>
        /// The caption of a value; tmpfCount is 1 when the value is in the dictionary, else 0.
        /// </summary>
        public static string DictValue2Caption(string tmpfValue, Dictionary<string, string> tmpfDict, ref int tmpfCount)
        {
            string tmpvCaption = "";
            tmpfCount = 0;
            if (tmpfValue != null && tmpfDict.TryGetValue(tmpfValue, out tmpvCaption))
            {
                tmpfCount = 1;
                return tmpvCaption;
            }
            return "";
        }
        public static void SetComboBoxItemsByDict(Dictionary<string, string> tmpfDict, ComboBox tmpfCmb)
        {
            tmpfCmb.Items.Clear();
            foreach (string tmpvCaption in tmpfDict.Values)
            {
                tmpfCmb.Items.Add(tmpvCaption);
            }
        }
        /// <summary>
        /// Selects the item with exactly this text; no selection when there is none.
        /// </summary>
        public static void SetComboBoxItemByText(ComboBox tmpfCmb, string tmpfText)
        {
            tmpfCmb.SelectedIndex = tmpfCmb.Items.IndexOf(tmpfText);
        }
        #endregion

        #region 提示
        /// <summary>
        /// Shows an exception with its error number; true when it was shown.
        /// </summary>
        public static bool ShowMsg_EctData(string tmpfErrNo, Exception tmpfEx)
        {
            GlobalCmnVar.ShowDefMsg(GlobalLang_ResourceMine.errorMessage + GlobalCmnVar.GetErrNoStr(tmpfErrNo, tmpfEx.Message));
            return true;
        }
        /// <summary>
        /// Debug trace of which model list chose a dialog; silent in a release start.
        /// </summary>
        public static void ShowMsg_Contains(string tmpfBritetoNameList, int tmpfShowMsgContainsType)
        {
            if (GlobalUtilityVar.GIsDebug)
            {
                GlobalCmnVar.ShowDefMsg("Test:Contains(" + tmpfShowMsgContainsType.ToString() + ")=" + tmpfBritetoNameList);
            }
        }
        /// <summary>
        /// Debug trace of the chosen type, shown once per tmpfIsFinish flag; silent in a release
        /// start. The flag is set either way.
        /// </summary>
        public static void ShowMsg_Type(string tmpfPreTitle, int tmpfType, ref bool tmpfIsFinish)
        {
            if (!tmpfIsFinish)
            {
                if (GlobalUtilityVar.GIsDebug)
                {
                    GlobalCmnVar.ShowDefMsg(tmpfPreTitle + tmpfType.ToString());
                }
                tmpfIsFinish = true;
            }
        }
        #endregion
    }
}
