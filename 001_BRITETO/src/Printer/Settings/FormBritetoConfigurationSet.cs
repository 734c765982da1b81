/*
 * Shows and edits a printer's Bluetooth and WiFi configuration values, plus a serial-port value
 * that only follows the Bluetooth choice. SetPrinter must run before the form loads, because the
 * load path compares M_ModelName against comma-separated model lists and reads through the printer
 * objects it stores. On load, InitLanguage fills the three combos from dictionaries and sets
 * per-setting get and set flags, SetShow1 turns those flags into button states, and Action_DoRead
 * fetches the current values. Combo captions and device values are translated through the same
 * dictionaries in both directions, and a write ends with an optional save and a printer reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
//
using BRITETO.Printer;
using BRITETO.GlobalCmnDalnerix;
using BRITETO.GlobalDevDalnerix;
//
using BRITETO.GlobalMain;
using BRITETO.GlobalUtility;

namespace BRITETO.Printer.Settings
{
    //界面：FormBritetoConfigurationSet

   /// <summary>
    ///跨平台函数库: 釸-E 打印机 - 打印机配置设置
   /// </summary>
    public partial class FormBritetoConfigurationSet : Form
    {


      #region 成员： 对象参数
   
      /// <summary>
      /// Printer this form talks to. It stays null until SetPrinter runs; in that case
      /// Action_DoRead returns at once and Action_DoWrite returns false with an empty tip, so
      /// nothing is shown.
      /// </summary>
      private BasePrinter M_BritetoObj;
      /// <summary>
      /// Built by SetPrinter around the same printer as M_BritetoObj; passed to the read helpers
      /// and used for the reset at the end of Action_DoWrite.
      /// </summary>
      private PrinterGDS M_BritetoGdsObj;
      /// <summary>
      /// Also built around that printer; carries the unlock, the SetVal writes, the save command
      /// and the result reads.
      /// </summary>
      private Command_Key M_BritetoCmkObj;

      /// <summary>
      /// Matched as ",name," inside comma-separated model lists, so a model "A1" does not match
      /// inside ",A12,". Stays empty until SetPrinter.
      /// </summary>
      private string M_ModelName = "";
      /// <summary>
      /// Both area fields are taken once, when the form is constructed. Later changes to
      /// GlobalDalnerixVar.Area do not reach this form.
      /// </summary>
      private int M_Area = GlobalDalnerixVar.Area; //GlobalConstVar.Area_0_Factory 或 GlobalConstVar.Area_1_User
      /// <summary>
      /// Passed to SetVal as the area byte; the unchecked cast keeps only the low eight bits of the
      /// int.
      /// </summary>
      private byte M_Area_AsByte = (byte)GlobalDalnerixVar.Area;

      /// <summary>
      /// Caption and value tables filled in InitLanguage. The same table serves DictValue2Caption
      /// after a read and DictCaption2Value before a write, so combo text only maps back when it is
      /// one of the table's captions.
      /// </summary>
      private Dictionary<string, string> M_DictBritetoCfgBt = new Dictionary<string, string>();
      /// <summary>
      /// Only read to find which caption to select in the serial combo when the Bluetooth choice
      /// changes.
      /// </summary>
      private Dictionary<string, string> M_DictBritetoCfgCom = new Dictionary<string, string>();
      private Dictionary<string, string> M_DictBritetoCfgWifi = new Dictionary<string, string>();

      /// <summary>
      /// Get and set permissions, recomputed per model by InitLanguage. SetShow1 derives the button
      /// states from them, and the read and write paths skip any setting whose flag is false.
      /// </summary>
      private bool M_ToGet_BritetoCfgBt = false;
      private bool M_ToSet_BritetoCfgBt = false;
      private bool M_ToGet_BritetoCfgWifi = false;
      private bool M_ToSet_BritetoCfgWifi = false;

      /// <summary>
      /// Parameter keys passed to SetVal when each setting is written.
      /// </summary>
      private short M_IKey_BritetoCfgBt = Command_Key.PARA_bt_mode;
      private short M_IKey_BritetoCfgWifi = Command_Key.PARA_WifiSwitch;

      /// <summary>
      /// While false, the SelectedIndexChanged handler skips its work; Action_DoRead clears it only
      /// around its own explicit call.
      /// </summary>
      private bool M_cmbBritetoCfgBt_SelectedIndexChanged_Flag = true;

      #endregion


      #region 函数：构造或析构
      /// <summary>
      /// Builds the controls and narrows the form; the printer objects arrive later through
      /// SetPrinter.
      /// </summary>
      public FormBritetoConfigurationSet()
        {
         InitializeComponent();

         SetShow_FormWidthOrOther();
      }


      #endregion


      #region 函数：程序动作 - Form 或 基本操作
      /// <summary>
        ///窗体设定
        /// </summary>
        public void SetPrinter(BasePrinter tmpfPrint)
        {
         // All three objects wrap the same printer, so reads, writes and the reset all go through
         // one port.
         M_BritetoObj = tmpfPrint;
         M_BritetoGdsObj = new PrinterGDS(tmpfPrint);
         M_BritetoCmkObj = new Command_Key(tmpfPrint);

         // Taken once here; InitLanguage, Action_DoWrite and
         // Act_cmbBritetoCfgBt_SelectedIndexChanged all read this copy.
         M_ModelName = M_BritetoObj.ModelName;
      }

      /// <summary>
      /// Outside debug mode the form is cut to tabcA's width, hiding tabControl1. With tabcA at
      /// Left 5 and Width 413, the width becomes 5 * 2 + 413 = 423, which ends before tabControl1
      /// at x 463. In debug mode the designer width stays.
      /// </summary>
      private void SetShow_FormWidthOrOther()
      {
         int tmpWidth = 0;
         if (!GlobalUtilityVar.GIsDebug)
         {
            tmpWidth = tabcA.Left * 2 + tabcA.Width;
            this.Width = tmpWidth;
         }
      }

        /// <summary>
        /// Disables both buttons first so SetShow1 can enable only what the flags allow.
        /// </summary>
        private void SetShow1_SetAllEnabledToN()
        {
         //控制项
         btnGet.Enabled = false;
         btnSet.Enabled = false;
      }

      /// <summary>
      /// Must run after InitLanguage, which sets the four flags read here. Read is enabled if
      /// either setting is readable, write if either is writable; with neither, both buttons stay
      /// disabled.
      /// </summary>
      private void SetShow1()
        { 
         SetShow1_SetAllEnabledToN();


         //[00]
         if (M_ToGet_BritetoCfgBt || M_ToGet_BritetoCfgWifi)
         {
            btnGet.Enabled = true;
         }
         //
         if (M_ToSet_BritetoCfgBt || M_ToSet_BritetoCfgWifi)
         {
            btnSet.Enabled = true;
         }
         //[99]
      }

      private void Init1()
        { 
      } 

      /// <summary>
      /// Sets the texts and decides, per model, which settings are readable and writable. Each
      /// setting starts as unsupported and is switched by looking M_ModelName up in its model list.
      /// The support texts are filled only in debug or programmer mode and otherwise end up empty.
      /// </summary>
      public void InitLanguage()
      {
         string tmpS1 = "";

          //
         this.Text = GlobalLangVar.SLang_All_00210193_14;
         tabpUserParaA.Text = GlobalLangVar.SLang_All_00210193_14;


         //[Start] Block

         //[00] Bt
         txtTip_BritetoCfgBt.Text = "";
         txtTip_BritetoCfgCom.Text = "";
         //
         txtLbl_BritetoCfgBt.Text = GlobalLangVar.SLang_All_00210129_25;

         tmpS1 = "";
         if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
         {
            tmpS1 += GlobalLangVar.SLang_All_00210129_25 + GlobalLangVar.SLang_All_00010002_11;
            tmpS1 += GlobalLangVar.SLang_Pos_00010003_11;
         }
         txtSupport_BritetoCfgBt.Text = tmpS1;
         cmbBritetoCfgBt.Enabled = false;
         //
         M_ToGet_BritetoCfgBt = false;
         M_ToSet_BritetoCfgBt = false;

         //作用：以文本形式呈现支持情况
         GlobalCmnDalnerixVar.CurrBriteto.Get_Bt_BritetoCfgBt_Info(ref M_DictBritetoCfgBt);
         // The combo items come from GlobalCmnDalnerixVar.CurrBriteto. The support checks below use
         // M_ModelName from the printer given to SetPrinter.
         GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictBritetoCfgBt, cmbBritetoCfgBt);

         // Models in this list can both read and write the Bluetooth value.
         if (GlobalConst.FTN_Bt_BritetoCfgBt_GetAndSetStyle__01_RIsY_WIsY.Contains("," + M_ModelName + ","))
         {
            tmpS1 = "";
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
               tmpS1 += GlobalLangVar.SLang_All_00210129_25 + GlobalLangVar.SLang_All_00010002_11;
               tmpS1 += GlobalLangVar.SLang_Pos_00010004_11;
            }
            txtSupport_BritetoCfgBt.Text = tmpS1;
            cmbBritetoCfgBt.Enabled = true;
            //
            M_ToGet_BritetoCfgBt = true;
            M_ToSet_BritetoCfgBt = true;
         }
         else
         {
            tmpS1 = "";
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
               tmpS1 += GlobalLangVar.SLang_All_00210129_25 + GlobalLangVar.SLang_All_00010002_11;
               tmpS1 += GlobalLangVar.SLang_Pos_00010003_11;
            }
            txtSupport_BritetoCfgBt.Text = tmpS1;
            cmbBritetoCfgBt.Enabled = false;
            // Runs after the items were filled, so unsupported models are left with no selection.
            cmbBritetoCfgBt.SelectedIndex = -1;
            //
            M_ToGet_BritetoCfgBt = false;
            M_ToSet_BritetoCfgBt = false;
         }

         //[01]
         txtLbl_BritetoCfgCom.Text = GlobalLangVar.SLang_All_00210190_11;


         tmpS1 = "";
         if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
         {
            tmpS1 += GlobalLangVar.SLang_All_00210190_11 + GlobalLangVar.SLang_All_00010002_11;
            tmpS1 += GlobalLangVar.SLang_Pos_00010003_11;
         }
         txtSupport_BritetoCfgCom.Text = tmpS1;
         // The serial-port combo is never enabled and never written by Action_DoWrite. It only
         // follows the Bluetooth choice through Act_cmbBritetoCfgBt_SelectedIndexChanged.
         cmbBritetoCfgCom.Enabled = false;


         //作用：以文本形式呈现支持情况
         GlobalCmnDalnerixVar.CurrBriteto.Get_Com_BritetoCfgCom_Info(ref M_DictBritetoCfgCom);
         // Filled even though the combo stays disabled, because
         // Act_cmbBritetoCfgBt_SelectedIndexChanged selects one of these captions.
         GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictBritetoCfgCom, cmbBritetoCfgCom);




         //[02] 
         txtLbl_BritetoCfgWifi.Text = GlobalLangVar.SLang_All_00210128_16;

         tmpS1 = "";
         if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
         {
            tmpS1 += GlobalLangVar.SLang_All_00210128_16 + GlobalLangVar.SLang_All_00010002_11;
            tmpS1 += GlobalLangVar.SLang_Pos_00010003_11;
         }
         txtSupport_BritetoCfgWifi.Text = tmpS1;
         cmbBritetoCfgWifi.Enabled = false;
         //
         M_ToGet_BritetoCfgWifi = false;
         M_ToSet_BritetoCfgWifi = false;

         //作用：以文本形式呈现支持情况
         GlobalCmnDalnerixVar.CurrBriteto.Get_Wifi_BritetoCfgWifi_Info(ref M_DictBritetoCfgWifi);
         GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictBritetoCfgWifi, cmbBritetoCfgWifi);
         // For supported models, WiFi can be written only when GlobalDalnerixVar.IsFactory is set.
         // Otherwise it stays readable, with the combo disabled.
         if (GlobalConst.FTN_Wifi_BritetoCfgWifi_GetAndSetStyle__01_RIsY_WIsY.Contains("," + M_ModelName + ","))
         {
            tmpS1 = "";
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
               tmpS1 += GlobalLangVar.SLang_All_00210128_16 + GlobalLangVar.SLang_All_00010002_11;
               tmpS1 += GlobalLangVar.SLang_Pos_00010004_11;
            }
            txtSupport_BritetoCfgWifi.Text = tmpS1;
            cmbBritetoCfgWifi.Enabled = true;
            //
            M_ToGet_BritetoCfgWifi = true;
            M_ToSet_BritetoCfgWifi = true;
            //
            if (GlobalDalnerixVar.IsFactory)
            {
               tmpS1 = "";
               if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
               {
                  tmpS1 += GlobalLangVar.SLang_All_00210128_16 + GlobalLangVar.SLang_All_00010002_11;
                  tmpS1 += GlobalLangVar.SLang_Pos_00010004_11;
               }
               txtSupport_BritetoCfgWifi.Text = tmpS1;
               cmbBritetoCfgWifi.Enabled = true;
               //
               M_ToGet_BritetoCfgWifi = true;
               M_ToSet_BritetoCfgWifi = true;
            }
            else
            {
               tmpS1 = "";
               if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
               {
                  tmpS1 += GlobalLangVar.SLang_All_00210128_16 + GlobalLangVar.SLang_All_00010002_11;
                  tmpS1 += GlobalLangVar.SLang_All_00010026_32;
               }
               txtSupport_BritetoCfgWifi.Text = tmpS1;
               cmbBritetoCfgWifi.Enabled = false;
               //
               M_ToGet_BritetoCfgWifi = true;
               M_ToSet_BritetoCfgWifi = false;
            }

      }
         else
         {
            tmpS1 = "";
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
               tmpS1 += GlobalLangVar.SLang_All_00210128_16 + GlobalLangVar.SLang_All_00010002_11;
               tmpS1 += GlobalLangVar.SLang_Pos_00010003_11;
            }
            txtSupport_BritetoCfgWifi.Text = tmpS1;
            cmbBritetoCfgWifi.Enabled = false;
            // As for Bluetooth, the selection is cleared after the items are filled.
            cmbBritetoCfgWifi.SelectedIndex = -1;
            //
            M_ToGet_BritetoCfgWifi = false;
            M_ToSet_BritetoCfgWifi = false;
         }


         
         //
         btnGet.Text = GlobalLangVar.SLang_Pos_00030002_11;
         btnSet.Text = GlobalLangVar.SLang_Pos_00010024_11;
        //[End] Block
    }


#endregion

        #region 函数：语句操作与辅助处理
        /// <summary>
        /// Order matters: InitLanguage sets the items and flags, SetShow1 reads the flags, and only
        /// then does Action_DoRead select items in the filled combos.
        /// </summary>
        private void FormBritetoConfigurationSet_Load(object sender, EventArgs e)
        {
         Init1();
         InitLanguage();
         SetShow1();
         //
         Action_DoRead(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);
      }

      /// <summary>
      /// Reads each readable setting from the device, turns the raw value into a caption through
      /// its dictionary, and selects that caption in the combo. Bluetooth is read before WiFi.
      /// </summary>
      private void Action_DoRead(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj)
      {
         string tmpS1 = "";
         bool tmpB1 = false;
         bool tmpCDoClose = false;
         int tmpCountNeedCheck = 0;
         //
         string tmpModeA = "";
         string tmpModeA_Caption = "";
         string tmpModeB = "";
         string tmpModeB_Caption = "";
         //
         string tmpVS1 = "";
         string tmpVS3 = "";
         string tmpVS4 = "";
         //
         bool tmpB2 = false;
         //
         if (tmpfBritetoObj == null)
         {
            return;
         }
         // The port is opened only if it was closed, and in that case closed again in the finally
         // block, so a port the caller left open stays open.
         tmpB1 = tmpfBritetoObj.IsPortOpen;
         //
         try
         {
            try
            {
               //
               if (tmpB1 == false)
               {
                  tmpCDoClose = true;
                  tmpfBritetoObj.OpenPort();
               }
               //

               if (M_ToGet_BritetoCfgBt) //蓝牙
               {
                  // tmpVS3 receives the raw value; when tmpB2 is false the combo is left
                  // untouched.
                  tmpB2 = GlobalDevBriteto.GetBritetoCfgBt(GlobalConstVar.CV_NumKey_Int08, ref tmpVS3, M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj, ref tmpVS1);
                  if (tmpB2)
                  {
                     tmpModeA = tmpVS3;
                     //
                     tmpModeA_Caption = GlobalCmnDalnerixVar.DictValue2Caption(tmpModeA, M_DictBritetoCfgBt, ref tmpCountNeedCheck);
                     // The combo changes only when the lookup reports a count of exactly 1; any
                     // other count keeps the previous selection.
                     if (tmpCountNeedCheck == 1)
                     {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbBritetoCfgBt, tmpModeA_Caption);
                        //
                        try
                        {
                           // The explicit call updates the tips and the serial combo even when the
                           // selection did not change and no event fired. The cleared flag keeps
                           // the event handler from repeating that work during the call, and
                           // finally restores it even if the call throws.
                           M_cmbBritetoCfgBt_SelectedIndexChanged_Flag = false;
                           Act_cmbBritetoCfgBt_SelectedIndexChanged();
                        }
                        finally
                        {
                           M_cmbBritetoCfgBt_SelectedIndexChanged_Flag = true;
                        }
                     }
                  }
               }
               //[01]
               //
               if (M_ToGet_BritetoCfgWifi) //W i F i
               {
                  tmpB2 = GlobalDevBriteto.GetBritetoCfgWifi(GlobalConstVar.CV_NumKey_Int08, ref tmpVS4, M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj, ref tmpVS1);
                  if (tmpB2)
                  {
                     tmpModeB = tmpVS4;
                     //
                     tmpModeB_Caption = GlobalCmnDalnerixVar.DictValue2Caption(tmpModeB, M_DictBritetoCfgWifi, ref tmpCountNeedCheck);
                     // Same rule as for Bluetooth; WiFi has no dependent combo.
                     if (tmpCountNeedCheck == 1)
                     {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbBritetoCfgWifi, tmpModeB_Caption);
                     }
                  }
               }
            }
            finally
            {
               if (tmpCDoClose)
               {
                  tmpfBritetoObj.ClosePort();
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception in opening, reading or closing lands here, so a Bluetooth failure also
            // skips the WiFi read. The template loses its "{0}" and gets the error text appended.
            tmpS1 = GlobalLangVar.SLang_All_00010011_11;
            tmpS1 = GlobalCmnVar.StringFullReplace(tmpS1, "{0}", "");
            GlobalCmnVar.ShowDefMsg(tmpS1 + GlobalCmnVar.GetErrNoStr("20200811_114101", ex.Message));
         }
      }

      /// <summary>
      /// Rereads the device, replacing unsaved combo choices with the current values wherever a
      /// read and lookup succeed.
      /// </summary>
      private void btnGet_Click(object sender, EventArgs e)
      {
         Action_DoRead(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj);
      }


      /// <summary>
      /// Clears the tip and returns true; btnSet_Click writes only when this returns true and
      /// otherwise shows the tip if it is not empty.
      /// </summary>
      private bool Action_CheckData(ref string tmpfTip1)
      {
         bool tmpB1 = false;
         bool tmpB2 = false;


         tmpfTip1 = "";

        //[03]
        if (!tmpB2)
         {
            tmpB1 = true;
         } 
         //
         return tmpB1;
      }

      /// <summary>
      /// Writes each writable setting, then saves and resets the printer, opening and closing the
      /// port as Action_DoRead does. Returns true only when every step up to the reset ran without
      /// an exception, leaving tmpfTip1 empty; on an exception it returns false with tmpfTip1
      /// holding the message.
      /// </summary>
      private bool Action_DoWrite(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1)
      {
         bool tmpB1 = false;
         string tmpS1 = ""; 


         tmpfTip1 = "";
         //
         if (tmpfBritetoObj == null)
         {
            return false;
         }
         //
         //
         bool tmpB2 = tmpfBritetoObj.IsPortOpen;
         bool tmpCDoClose = false;
         bool tmpNeedCheckErrStk = true;
         bool tmpNeedCheckResult = false;
         bool tmpB4 = false;
         int tmpRStateR = GlobalConstVar.CSKRState_Fail;
         //
         bool tmpNeedDoActiveResult = false;
         bool tmpB3 = false;
         int tmpSCheckOk2 = 0;
         //
         int tmpCountNeedCheck = 0;
         //
         //
         //
         string tmpModeA = "";
         string tmpModeA_Caption = ""; 
         Int16 tmpIK1 = 0;
         byte tmpV1 = 0;
         //
         string tmpModeB = "";
         string tmpModeB_Caption = ""; 
         Int16 tmpIK2 = 0;
         byte tmpV2 = 0;

         try
         {
            try
            {
               //
               if (tmpB2 == false)
               {
                  tmpCDoClose = true;
                  tmpfBritetoObj.OpenPort();
               }
               //
               //[00a]
               //解锁 
               if (M_Area == GlobalConstVar.Area_0_Factory)
               {
                  // The unlock is sent only in the factory area and only for listed models, and
                  // always before any value is written.
                  if (GlobalConst.FTN_DOUnlockPara.Contains("," + M_ModelName + ","))
                  {
                     tmpfBritetoCommandKeyObj.DoActive(PrinterGDS.PARA_unlock_para);
                  }
               }
               //[00]
               //
               if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + M_ModelName + ","))
               {
                  // Model lists decide whether the answers to the set and save commands are read
                  // back.
                  tmpNeedCheckResult = true;
               }
               if (GlobalConst.FTN_DevReadDoActiveRes.Contains("," + M_ModelName + ","))
               {
                  tmpNeedDoActiveResult = true;
               }
               //[01]
               //
               //
               if (M_ToSet_BritetoCfgBt)
               {
                  tmpModeA_Caption = cmbBritetoCfgBt.Text;
                  // Turns the shown caption back into the device value; when the count is not 1
                  // this setting is skipped without error.
                  tmpModeA = GlobalCmnDalnerixVar.DictCaption2Value(cmbBritetoCfgBt.Text, M_DictBritetoCfgBt, ref tmpCountNeedCheck);
                  if (tmpCountNeedCheck == 1)
                  {
                     tmpIK1 = M_IKey_BritetoCfgBt;
                     // The value must parse as a byte, 0 to 255, for example "1" gives 1.
                     // Otherwise Byte.Parse throws, the later steps are skipped and the outer
                     // catch returns false with a tip.
                     tmpV1 = Byte.Parse(tmpModeA);
                     //[00]
                     tmpfBritetoCommandKeyObj.SetVal(M_Area_AsByte, tmpIK1, tmpV1);
                     //[01]
                     if (tmpNeedCheckResult)
                     {
                        tmpB4 = tmpfBritetoCommandKeyObj.DevReadSetKeyRes(tmpIK1, tmpNeedCheckErrStk, ref tmpRStateR);
                     }
                  }
               }

               //[02] W i F i
               //
               if (M_ToSet_BritetoCfgWifi)
               {
                  // Same lookup, parse and read-back steps as Bluetooth, with the WiFi key.
                  tmpModeB_Caption = cmbBritetoCfgWifi.Text;
                  tmpModeB = GlobalCmnDalnerixVar.DictCaption2Value(cmbBritetoCfgWifi.Text, M_DictBritetoCfgWifi, ref tmpCountNeedCheck);
                  if (tmpCountNeedCheck == 1)
                  {
                     tmpIK2 = M_IKey_BritetoCfgWifi;
                     tmpV2 = Byte.Parse(tmpModeB);
                     //[00]
                     tmpfBritetoCommandKeyObj.SetVal(M_Area_AsByte, tmpIK2, tmpV2);
                     //[01]
                     if (tmpNeedCheckResult)
                     {
                        tmpB4 = tmpfBritetoCommandKeyObj.DevReadSetKeyRes(tmpIK2, tmpNeedCheckErrStk, ref tmpRStateR);
                     }
                  }
               }


               //[07] 保存到非易失性存储器
               if (GlobalConst.FTN_DevDOSaveParamZone.Contains("," + M_ModelName + ","))
               {
                  // The read buffer is emptied first so the answer to the save command is not
                  // mixed with earlier bytes.
                  GlobalDalnerixVar.ClearReadBuffer(tmpfBritetoObj);
                  tmpfBritetoCommandKeyObj.DoActive(PrinterGDS.DO_save_param_zone);

                  if (tmpNeedDoActiveResult)
                  {
                     tmpB3 = tmpfBritetoCommandKeyObj.DevReadDoActiveRes_DoSaveParamZone(ref tmpSCheckOk2);
                  }
               }
               //
               try
               {
                   //[07a]
                   //强制睡眠，不然有机型会处理不过来 会卡死
                   System.Threading.Thread.Sleep(100);

                   //[08]
                   tmpfBritetoObj.ReadOldData();

                   //[09]
                   tmpfBritetoGdsObj.DoActive(PrinterGDS.DO_reset_printer);
               }
               catch
               {
               }
               

               // Failures in the sleep, ReadOldData or the reset are swallowed by the empty catch
               // above, so they do not change this result.
               tmpB1 = true;
            }
            finally
            {
               if (tmpCDoClose)
               {
                  tmpfBritetoObj.ClosePort();
               }
            }
         }
         catch (Exception ex)
         {
            // Same message build as in Action_DoRead, but returned through tmpfTip1 for
            // btnSet_Click to show.
            tmpS1 = GlobalLangVar.SLang_All_00010013_11;
            tmpS1 = GlobalCmnVar.StringFullReplace(tmpS1, "{0}", "");
            tmpS1 = tmpS1 + GlobalCmnVar.GetErrNoStr("20200811_134401", ex.Message);
            tmpfTip1 = tmpS1;
         }

         return tmpB1;
      }
      /// <summary>
      /// Checks, writes, then shows either the returned tip or a success message; a failure with an
      /// empty tip, as with a null printer, shows nothing.
      /// </summary>
      private void btnSet_Click(object sender, EventArgs e)
      {
         bool tmpCBool1 = false;
         string tmpS1 = "";
         string tmpS2 = "";

         tmpCBool1 = Action_CheckData(ref tmpS1);
         if (tmpCBool1 == false)
         {
            if (tmpS1 != "")
            {
               GlobalCmnVar.ShowDefMsg(tmpS1);
            }
         }
         else
         {
            tmpCBool1 = Action_DoWrite(M_BritetoObj, M_BritetoGdsObj, M_BritetoCmkObj, ref tmpS1);
            if (tmpCBool1 == false)
            {
               if (tmpS1 != "")
               {
                  GlobalCmnVar.ShowDefMsg(tmpS1);
               }
            }
            else
            {
               // The success template has "[{0}]" removed before it is shown.
               tmpS2 = GlobalLangVar.SLang_All_00210097_11;
               tmpS2 = GlobalCmnVar.StringFullReplace(tmpS2, "[{0}]", "");
               GlobalCmnVar.ShowDefMsg(tmpS2);
            }
         }
      }

      /// <summary>
      /// Only for models in the TipA list: when the Bluetooth caption equals the On title, both
      /// tips get one text and the serial combo moves to the caption of the serial Off value; when
      /// it equals the Off title, the other text and the serial On value. Any other caption leaves
      /// the serial combo unchanged.
      /// </summary>
      private void Act_cmbBritetoCfgBt_SelectedIndexChanged()
      { 
         //
         int tmpCountNeedCheck = 0;
         //
         string tmpModeA = "";
         string tmpModeA_Caption = "";
         string tmpModeB = "";
         string tmpModeB_Caption = "";

         //[00]
         txtTip_BritetoCfgBt.Text = "";
         // Tips are cleared first, so a model outside the list or an unmatched caption ends with
         // both tips empty.
         txtTip_BritetoCfgCom.Text = "";
         //[01]
         if (GlobalConst.FTN_Bt_BritetoCfgBt_TipA__01_DL_888TW.Contains("," + M_ModelName + ","))
         {
            tmpModeA_Caption = cmbBritetoCfgBt.Text;
            tmpModeA = GlobalCmnDalnerixVar.DictCaption2Value(cmbBritetoCfgBt.Text, M_DictBritetoCfgBt, ref tmpCountNeedCheck);
            if (tmpCountNeedCheck == 1)
            {
               if (tmpModeA_Caption == GlobalCmnDalnerixVar.CurrBriteto.Get_Bt_BritetoCfgBt_TitleOn())
               {
                  txtTip_BritetoCfgBt.Text = GlobalLangVar.SLang_All_00210194_11;
                  //
                  txtTip_BritetoCfgCom.Text = GlobalLangVar.SLang_All_00210194_11;
                  //
                  tmpModeB = GlobalCmnDalnerixVar.CurrBriteto.Get_Com_BritetoCfgCom_ValueOff();
                  // tmpCountNeedCheck is reused from the Bluetooth lookup and overwritten here;
                  // the serial combo changes only on a count of 1.
                  tmpModeB_Caption = GlobalCmnDalnerixVar.DictValue2Caption(tmpModeB, M_DictBritetoCfgCom, ref tmpCountNeedCheck);
                  if (tmpCountNeedCheck == 1)
                  {
                     GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbBritetoCfgCom, tmpModeB_Caption);
                  }
               }
               else if (tmpModeA_Caption == GlobalCmnDalnerixVar.CurrBriteto.Get_Bt_BritetoCfgBt_TitleOff())
               {
                  txtTip_BritetoCfgBt.Text = GlobalLangVar.SLang_All_00210194_12;
                  //
                  txtTip_BritetoCfgCom.Text = GlobalLangVar.SLang_All_00210194_12;
                  //
                  tmpModeB = GlobalCmnDalnerixVar.CurrBriteto.Get_Com_BritetoCfgCom_ValueOn();
                  tmpModeB_Caption = GlobalCmnDalnerixVar.DictValue2Caption(tmpModeB, M_DictBritetoCfgCom, ref tmpCountNeedCheck);
                  if (tmpCountNeedCheck == 1)
                  {
                     GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbBritetoCfgCom, tmpModeB_Caption);
                  }
               }
            }
         }
      }

        private void cmbBritetoCfgBt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while Action_DoRead makes its own explicit call.
            if (M_cmbBritetoCfgBt_SelectedIndexChanged_Flag)
            {
               Act_cmbBritetoCfgBt_SelectedIndexChanged();
            }
        }



        #endregion

    }
}
