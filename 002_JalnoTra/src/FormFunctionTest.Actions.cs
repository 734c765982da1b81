/*
 * Handles the clicks of many buttons on the function-test form through one handler, and tells the
 * buttons apart by comparing sender with each button field. Every click first checks the printer
 * selection and port. It then gives GlobalDevBriteto a printer if it has none, runs the model-list
 * connection and name checks, and calls Action_DoForAll; a failure there ends the click, except in
 * one parameter-setting case. The parameter-setting button walks an ordered chain of model lists
 * and opens exactly one settings dialog. The other function buttons first query the printer's
 * protocol and then open their own dialog or run a shared action. A finally block closes the ports
 * for every button except parameter setting, and it also runs after the early returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using JalnoTra.Properties;
using BRITETO.PrinterSetting;
using BRITETO.Printer;
using BRITETO.Printer.Settings;

namespace JalnoTra
{
    public partial class FormFunctionTest : Form
    {
        /// <summary>
        /// Shared click handler. The action is chosen only by reference equality between sender and
        /// a button field. A sender that matches none of the tested buttons falls into the last
        /// else, where it only has its protocol queried before the finally block runs. Every return
        /// inside the try still passes through that finally block, so an early exit on any button
        /// other than parameter setting still closes the printer port and currentPort.
        /// </summary>
        private void Do(object sender, EventArgs e)
        {
            String strModelName = "";
            int iWhichProtocol = 0;
            bool isSuc = false;
            bool boolIsPortClose = false;
            string strErrInfo = "";
            string strFuncName = "";
            bool boolIsGDS = false;
            bool boolSetEnglish = false;
            // These three flags stay false unless Action_DoForAll fails for the parameter-setting
            // button on a model in the machine-code list. Only the JamesB branch of the parameter
            // chain reads them. There they disable the write button, enable the machine-code
            // button and make it visible on FormSetting_A400. Any other branch ignores them.
            bool boolIsProceedToParaSet_NoTestForSucc = false;
            bool boolIsBtnWriteEnabled = false;
            bool boolIsNeedSetBritetoMachineCode = false;
            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }

            // The port-claim check is on by default. Only when GlobalUtilityVar.GIsDebug is set
            // can a yes on this prompt turn off the CanClaimPort test below. The click then goes
            // on even if the port cannot be claimed.
            bool boolIsCheckPortCanopen = true;
            if (GlobalUtilityVar.GIsDebug)
            {
                if (GlobalCmnVar.ShowDefQry("Set DevBritetoIsOk To False?"))
                {
                    boolIsCheckPortCanopen = false;
                }
            }

            try
            {   
                #region 打印机按键功能
                // Nothing can run without a chosen printer, so the click ends with the
                // choicePrinter message. This return sits inside the try, so the finally block
                // still runs and closes any open port for buttons other than parameter setting.
                if (!ucPrinterListWithConfigure1.SelectedPrinter())
                {
                    MessageBox.Show(choicePrinter);
                    return;
                }
                // SetCurrentPrinter runs only when portChanged is set. It runs before any of the
                // steps below use printer, so every later check and dialog works on whatever
                // printer that call leaves in place.
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                // ReadOldData is called once per click, before any check, command or dialog below
                // talks to the printer.
                if (printer != null)
                {
                    printer.ReadOldData();
                }
                GlobalUtilityVar.TempLog(printer.ReadTimeout.ToString());
                String strSelectedPrinter = ucPrinterListWithConfigure1.lstPrinter.SelectedValue.ToString().Trim();
                // The selected ID is trimmed, and each single quote is doubled before it goes into
                // the DataTable.Select filter. An ID such as O'K therefore becomes the literal
                // 'O''K' instead of ending the quoted value early. Indexing [0] assumes at least
                // one matching row. When there is none, the IndexOutOfRangeException goes to the
                // catch block below and on to the exception handler.
                DataRow dr = ucPrinterListWithConfigure1.dtPrinters.Select("ID='" + strSelectedPrinter.Replace("'", "''") + "'")[0];
                // isSupportBidi is a form field, not a local. It is captured here once per click,
                // and the image-management and font-download branches read it later to refuse a
                // printer whose SupportBidi was false.
                isSupportBidi = printer.SupportBidi;
                // When the check is on, a port that cannot be claimed ends the click with the
                // choiceCom message. This happens before any model check runs or any command is
                // sent.
                if (boolIsCheckPortCanopen)
                {
                    if (!printer.CanClaimPort)
                    {
                        MessageBox.Show(choiceCom);
                        return;
                    }
                }
                if (printer != null)
                {
                    // For one exact model name, the global Isi9Cut flag is set to the negation of
                    // CheckVersionESC with the version text 2.00.00. The flag is therefore true
                    // when that call returns false, and false when it returns true. Every other
                    // model leaves the flag as it was.
                    if (printer.ModelName == "ELGIN i9")
                    {
                        GlobalConst.Isi9Cut = !printer.CheckVersionESC("2.00.00");
                    }
                }
                // GlobalDevBriteto gets the printer only when it holds none, so a printer set on
                // an earlier click is not replaced here. The checks below read
                // GlobalDevBriteto.ModelName, not printer.ModelName.
                if (GlobalDevBriteto.MYPriObjIsNull())
                {
                    GlobalDevBriteto.MY_SetPrinter(printer);
                }

                // The model name is wrapped in commas before the lookup, so against
                // comma-delimited text only a whole entry matches. With the text ,A,AB, the model
                // A gives ,A, and matches. The model B gives ,B, and does not match, even though B
                // occurs inside AB.
                if (GlobalConst.FTN_CheckCnt.Contains("," + GlobalDevBriteto.ModelName + ","))
                {
                    // The connection test runs only when the global OEM settings have both
                    // IsSupportCntTest and CheckBritetoNameIs set to true. If either is false, the
                    // whole test is skipped and the click goes on.
                    if (GlobalCmnDalnerixVar.OemTC.IsSupportCntTest == true)
                    {
                        if (GlobalCmnDalnerixVar.OemTC.CheckBritetoNameIs == true)
                        {
                            bool isSuc1 = false;
                            string strCntErrInfo = "";
                            bool boolIsTestOnly = true;
                            // GetConnectTest runs in test-only mode and reports twice: through its
                            // return value and through error text filled via ref. Non-empty text
                            // is shown first. Outside debug, that text alone ends the click, even
                            // when the return value was true. In debug the click goes on to the
                            // return-value check below.
                            isSuc1 = GlobalDevBriteto.GetConnectTest(ref strCntErrInfo, boolIsTestOnly);
                            if(!string.IsNullOrEmpty(strCntErrInfo))
                            {
                                GlobalCmnVar.ShowDefMsg(strCntErrInfo);
                                if (GlobalUtilityVar.GIsDebug)
                                {

                                }
                                else
                                {
                                    return;
                                }
                            }
                            // A false result ends the click outside debug. In debug the prompt is
                            // shown instead: a true answer returns, and a false one lets the click
                            // go on to the name check and Action_DoForAll.
                            if(!isSuc1)
                            {
                                if (GlobalUtilityVar.GIsDebug)
                                {
                                    if (GlobalCmnVar.ShowDefQry("test - continue or return,return?"))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                // Models in this comma-delimited list must pass CheckDevBritetoName when the OEM
                // setting CheckBritetoNameIs is true. A failed check returns here without this
                // handler showing any message.
                if (GlobalConst.FTN_CheckDevBritetoName.Contains("," + GlobalDevBriteto.ModelName + ","))
                {
                    if(GlobalCmnDalnerixVar.OemTC.CheckBritetoNameIs == true)
                    {
                        if (!GlobalDevBriteto.CheckDevBritetoName())
                        {
                            return;
                        }
                    }
                }

                // strModelName is read before Action_DoForAll so that the failure path below can
                // still match it against the machine-code list. boolIsPortClose records whether
                // the port was closed before the call. The success flag and the error text come
                // back through ref parameters.
                strModelName = printer.ModelName;
                boolIsPortClose = !printer.IsPortOpen;
                Action_DoForAll(ref isSuc, printer, boolIsPortClose, ref strErrInfo, ref strFuncName, ref boolIsGDS, ref boolSetEnglish);
                // On failure, any error text is shown first. Only the parameter-setting button on
                // a model that ContainsBritetoName finds in the machine-code list may go on. That
                // case sets the three flags, which only the JamesB dialog reads. Every other
                // failure ends the click here and passes through the finally block.
                if (!isSuc)
                {
                    if (!string.IsNullOrEmpty(strErrInfo))
                    {
                        GlobalCmnVar.ShowDefMsg(strErrInfo);
                    }
                    if (sender == btnParameterSetting
                        && GlobalCmnVar.ContainsBritetoName(strModelName, GlobalConst.FTN_BritetoMachineCode_NotExiWhen__DoForAllSuccIsN_And_btnParameterSetting)
                        )
                    {
                        boolIsProceedToParaSet_NoTestForSucc = true;
                        boolIsBtnWriteEnabled = true;
                        boolIsNeedSetBritetoMachineCode = true;
                    }
                    else
                    {
                        return;
                    }
                }
                // These defaults matter only for the parameter-setting branch, which sets them
                // again before use. mbIsFinish stays unassigned here, because C# definite
                // assignment is satisfied by the assignment inside that branch, the only place it
                // is read.
                int iCheckParaSetType = GlobalConstVar.ParaSetType_000;
                bool mbIsFinish;
                String strChkPassName = "Test:ParaSetType=";
                // The printer-test and advanced-settings dialogs open before the protocol query
                // that the other buttons get. They receive the printer as the earlier checks left
                // it. The test dialog gets the four role flags, and the advanced dialog gets the
                // factory and dealer flags plus the current iWhichProtocol.
                if (sender == btnPrinterTest)
                {
                    new FormPrinterTest(printer, strPrinterName)
                        {
                            IsFactory = this.isFactory,
                            IsCustomer = this.isCustomer,
                            IsRAD = this.isRAD,
                            IsTechnical = this.isTechnical
                        }
                        .ShowDialog();

                }
                else if (sender == btnAdvancedSettings)
                {
                    // Passes printer.iWhichProtocol as it stands after Action_DoForAll. Unlike the
                    // last else branch, this button triggers no QueryProtocol call first.
                    new FormAdvancedSettings(
                            printer, 
                            strPrinterName, 
		                    printer.iWhichProtocol)
                    {
                        IsFactory = this.isFactory,
                        IsDealer = this.isDealer
                    }.ShowDialog();
                }
                else if (sender == btnParameterSetting)
                {
                    // Each branch below sets iCheckParaSetType to its own constant. It then calls
                    // ShowMsg_Type with ref mbIsFinish and ShowMsg_Contains with its list before
                    // opening its dialog. The debug block after the chain reports a branch whose
                    // call left mbIsFinish false, as the text Test:ParaSetType= followed by that
                    // branch's constant.
                    iCheckParaSetType = GlobalConstVar.ParaSetType_000;
                    mbIsFinish = false;
                    strChkPassName = "Test:ParaSetType=";

                    // The first six lists are checked with separate if statements, and each
                    // returns once its dialog closes. Their names therefore never reach the
                    // protocol query, the read-timeout change or the debug check further down.
                    // Because the first match wins, moving a check changes which form a name
                    // listed in two places gets.
                    if (GlobalConst.HT_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_001;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HT_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        // ShowDialog is modal, so this method resumes only after the dialog
                        // closes. Some forms take the printer through SetPrinter after
                        // construction, and others take it in their constructor.
                        FormSetting_HT frm1 = new FormSetting_HT();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    // Same pattern as the branch above: report the type, open the form, then
                    // return before the protocol query.
                    if (GlobalConst.HD100_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_002;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HD100_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_HD100 frm1 = new FormSetting_HD100();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    // Forms of this kind get a fixed BasePrinter.TSPL_PROTOCOL and the factory
                    // flag before SetPrinter. They get no protocol read from the printer, and the
                    // query below has not run yet at this point.
                    if (GlobalConst.HLP106B_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_003;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HLP106B_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_106B_Seagull frm1 = new FormSetting_106B_Seagull();
                        frm1.WhichProtocol = BasePrinter.TSPL_PROTOCOL;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    // The printer goes straight into the constructor, and the branch returns once
                    // the dialog closes. This is why the later literal-name check for the same
                    // model is reached only by names missing from this list.
                    if (GlobalConst.ParameteSett_N31.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_004;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameteSett_N31, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_N31 frm1 = new FormSetting_N31(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    // Listed models open their own form and return, so they skip the debug check
                    // after the chain.
                    if (GlobalConst.ParameteSett_N31BT.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_005;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameteSett_N31BT, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_N31BT frm1 = new FormSetting_N31BT(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    // Last of the early-return lists. Every name that falls past this point has
                    // its protocol queried before any later branch runs.
                    if (GlobalConst.HLP106B_SF_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_006;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HLP106B_SF_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_106B_SF frm1 = new FormSetting_106B_SF();
                        frm1.WhichProtocol = BasePrinter.TSPL_PROTOCOL;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }

                    if (GlobalUtilityVar.GIsDebug)
                    {
                        if (printer != null)
                        {
                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                        }
                    }

                    // The protocol returned by QueryProtocol is passed to
                    // Set_iWhichProtocol_02_ParameterSetting before any branch below reads
                    // printer.iWhichProtocol. The other function buttons assign the query result
                    // straight to iWhichProtocol instead.
                    printer.Set_iWhichProtocol_02_ParameterSetting(printer.QueryProtocol());
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        if (printer != null)
                        {
                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                        }
                    }

                    // Non-network ports get a read timeout of 500 for the parameter dialogs, and a
                    // TCPIP port keeps its current value. The finally block logs ReadTimeout
                    // again, so the change shows up in the log. The font-download branch uses 1000
                    // under the same condition.
                    if (printer.PortType != "TCPIP") printer.ReadTimeout = 500;

                    // For names in this list, the dialog is wrapped by two four-byte writes. The
                    // sequence ending in 0 goes before the dialog and the one ending in 1 after
                    // it. Each is sent only when the name is also in StarProtocol and
                    // iWhichProtocol equals STAR_PROTOCOL at that moment.
                    if (GlobalConst.EII_ParameterSetting.Contains(strPrinterName))
                    {
                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (printer.iWhichProtocol == BasePrinter.STAR_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] bbShow
                                    = new byte[]
                                        { 
                                            27, 
                                            27,
                                            128,
                                            0
                                        };

                                // The count passed to WriteData is 4, the length of the array, so
                                // the whole sequence is written.
                                printer.WriteData(bbShow, 4);
                            }
                        }


                        iCheckParaSetType = GlobalConstVar.ParaSetType_007;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.EII_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        // This form takes the protocol in its constructor, and the customer flag
                        // and printer afterwards. It does not return, so the debug check after the
                        // chain applies.
                        FormSetting_MPT_EII frm1 = new FormSetting_MPT_EII(printer.iWhichProtocol);
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();

                        // The StarProtocol and STAR_PROTOCOL tests are repeated after the dialog
                        // rather than reused. Whether the closing write is sent therefore depends
                        // on the protocol as it stands once the dialog has closed.
                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (printer.iWhichProtocol == BasePrinter.STAR_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] bbShow = { 27, 27, 128, 1 };
                                printer.WriteData(bbShow, 4);
                            }
                        }
                    }
                    else if (GlobalConst.SM_L300_ParameterSetting.Contains(strPrinterName))
                    {
                        // Same wrapping as the branch above, for names in the L300 list: the
                        // sequence ending in 0 before the dialog and the one ending in 1 after it.
                        // Both are gated on StarProtocol membership and a current STAR_PROTOCOL
                        // value.
                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (printer.iWhichProtocol == BasePrinter.STAR_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] bbShow
                                    = new byte[] 
                                    { 
                                        27, 
                                        27,
                                        128,
                                        0
                                    };

                                printer.WriteData(bbShow, 4);
                            }
                        }
                        iCheckParaSetType = GlobalConstVar.ParaSetType_008;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.SM_L300_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        // The protocol passed in here is the value left after the earlier write.
                        // That write does not change iWhichProtocol itself.
                        FormSetting_SM_L300 frm2 = new FormSetting_SM_L300(printer.iWhichProtocol);
                        frm2.IsCustomer = this.isCustomer;
                        frm2.SetPrinter(printer);
                        frm2.ShowDialog();

                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (printer.iWhichProtocol == BasePrinter.STAR_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();
                                byte[] bbShow = { 27, 27, 128, 1 };
                                printer.WriteData(bbShow, 4);
                            }
                        }
                    }
                    else if (GlobalConst.ParameterSettingTP80AB.Contains(strPrinterName))
                    {
                        // The TP80AB list is checked before TP80A. Both branches return, so their
                        // models skip the debug check that follows the chain.
                        iCheckParaSetType = GlobalConstVar.ParaSetType_009;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameterSettingTP80AB, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetingDIP_TP80AB frm1 = new FormSetingDIP_TP80AB();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    else if (GlobalConst.ParameterSettingTP80A.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_010;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameterSettingTP80A, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetingDIP_TP80A frm1 = new FormSetingDIP_TP80A();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    else if (strPrinterName.Contains("SMP-M250,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_011;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("SMP-M250", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_M240 frm1 = new FormSetting_M240();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("MPD2,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_012;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("MPD2,", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPD2 frm1 = new FormSetting_MPD2();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("MPT-II(BT4.0),"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_013;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("MPT-II(BT4.0),", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPT2BT4 frm1 = new FormSetting_MPT2BT4();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("MPT-II,") || strPrinterName.Contains("MPT-III,") || strPrinterName.Contains("M-2,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_014;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("MPT-II,MPT-III,M-2,", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPT23 frm1 = new FormSetting_MPT23();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("MPTII-LV,") || strPrinterName.Contains("M-1,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_015;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("MPTII-LV,M-1,", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPT2_LV frm1 = new FormSetting_MPT2_LV();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("SMP-M240L,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_016;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("SMP-M240L,", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_SMP_240L frm1 = new FormSetting_SMP_240L();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (strPrinterName.Contains("MLP2,") || strPrinterName.Contains("M-5,") || strPrinterName.Contains("MLP58A,"))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_017;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("MLP2,M-5,MLP58A,", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MLP2 frm1 = new FormSetting_MLP2();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.MPT8_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_018;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.MPT8_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPT8 frm1 = new FormSetting_MPT8();
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.MPT8C_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_019;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.MPT8C_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        // Like the other forms built with the printer in their constructor, this
                        // one gets no SetPrinter call.
                        FormSetting_MPT8C frm1 = new FormSetting_MPT8C(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.E200_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_020;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.E200_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_E200 frm1 = new FormSetting_E200();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.FTN_ParameterSettingT220C.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_021;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_ParameterSettingT220C, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_T220C frm1 = new FormSetting_T220C();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.A300_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_022;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.A300_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_A300 frm1 = new FormSetting_A300();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.BangDesi.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_023;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.BangDesi, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_BBJ frm1 = new FormSetting_BBJ();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (printer.ModelName == "N31")
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_024;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("N31", GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_N31 frm1 = new FormSetting_N31(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.DuteTrainA300S.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_025;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DuteTrainA300S, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        // FormSetting_A300S is built with the model name and also gets the printer
                        // through SetPrinter.
                        FormSetting_A300S frm1 = new FormSetting_A300S(printer.ModelName);
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_R300.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_026;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameterSetting_R300, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_R300 frm1 = new FormSetting_R300(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.JamesB.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_027;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.JamesB, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_A400 frm1 = new FormSetting_A400(printer);
                        // The three flags from the failure path are applied before the dialog
                        // opens. After a normal success all three stay false, so the form keeps
                        // its own button defaults.
                        if (boolIsProceedToParaSet_NoTestForSucc == true)
                        {
                            frm1.SetBtnWriteEnabled(false);
                        }
                        if (boolIsBtnWriteEnabled == true)
                        {
                            frm1.SetBtnSetBritetoMachineCodeEnabled(true);
                        }
                        if (boolIsNeedSetBritetoMachineCode == true)
                        {
                            frm1.SetBtnSetBritetoMachineCodeVisible(true);
                        }
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.M601_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_028;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.M601_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_M601 frm1 = new FormSetting_M601();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.T300_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_029;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.T300_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_T300 frm1 = new FormSetting_T300();
                        frm1.SetPrinter(printer);
                        frm1.IsCustomer = this.isCustomer;
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.T300PRO_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_030;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.T300PRO_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_T300PRO frm1 = new FormSetting_T300PRO(printer);
                        frm1.ShowDialog();
                    }
                    else if (
                            GlobalConst.LPG4_ParameterSetting.Contains(strPrinterName)
                        )
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_031;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.LPG4_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_118_Seagull frm1 = new FormSetting_118_Seagull();
                        frm1.WhichProtocol = BasePrinter.TSPL_PROTOCOL;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.KM108_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_032;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.KM108_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_KM108 frm1 = new FormSetting_KM108();
                        // This form, and some later ones, take printer.TSPL_Protocol, an instance
                        // member, instead of the BasePrinter.TSPL_PROTOCOL constant that other
                        // TSPL forms in this chain use.
                        frm1.WhichProtocol = printer.TSPL_Protocol;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.HC_L388_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_033;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HC_L388_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormParaSet_HC_L388 frm1 = new FormParaSet_HC_L388(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.KM108_HasBT.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_034;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.KM108_HasBT, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_KM108BT frm1 = new FormSetting_KM108BT();
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (
                        GlobalConst.LPG4_NoEthernet_ParameterSetting.Contains(strPrinterName) == true
                        )
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_035;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.LPG4_NoEthernet_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_LPG4NoNet frm1 = new FormSetting_LPG4NoNet();
                        frm1.WhichProtocol = printer.TSPL_Protocol;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.R42_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_036;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.R42_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_R42_Seagull frm1 = new FormSetting_R42_Seagull();
                        frm1.WhichProtocol = BasePrinter.TSPL_PROTOCOL;
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.R42P_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_037;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.R42P_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_R42P frm1 = new FormSetting_R42P(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.N41_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_038;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.N41_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_N41 frm1 = new FormSetting_N41();
                        frm1.WhichProtocol = BasePrinter.TSPL_PROTOCOL;
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameteSett_Q21.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_039;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameteSett_Q21, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Q21 frm1 = new FormSetting_Q21();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameteSett_EW300B.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_040;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameteSett_EW300B, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_EW300B frm1 = new FormSetting_EW300B(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.D21_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_041;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.D21_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_D21 frm1 = new FormSetting_D21();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.D31SBuyCarden.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_042;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.D31SBuyCarden, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_D31S frm1 = new FormSetting_D31S();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.DL886_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_043;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DL886_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_DL886 frm1 = new FormSetting_DL886();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.DL886W_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_044;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DL886W_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_DL886W frm1 = new FormSetting_DL886W();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.HD_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_045;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HD_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_HD frm1 = new FormSetting_HD();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        // This branch returns after its dialog, so it skips the debug check,
                        // unlike most of its neighbours in the else-if chain.
                        return;
                    }
                    else if (GlobalConst.HLP106S_UE_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_046;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HLP106S_UE_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_SF106S frm1 = new FormSetting_SF106S();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.SM_S.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_047;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.SM_S, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_ShangMi frm1 = new FormSetting_ShangMi();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.DL_801_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_048;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DL_801_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Deli_801 frm1 = new FormSetting_Deli_801(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.TP80BE_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_049;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.TP80BE_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_TP80BE frm1 = new FormSetting_TP80BE(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_A5.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_050;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameterSetting_A5, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_A5 frm1 = new FormSetting_A5(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.TP585_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_051;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.TP585_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_TP585 frm1 = new FormSetting_TP585(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.TP582S_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_078;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.TP582S_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_TP582S frm1 = new FormSetting_TP582S(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.FTN_ParameterSetting_PM382_K.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_052;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_ParameterSetting_PM382_K, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_PM382_K frm1 = new FormSetting_PM382_K(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.FTN_ParameterSetting_ELGIN_i8.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_053;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_ParameterSetting_ELGIN_i8, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_ELGIN_i8 frm1 = new FormSetting_ELGIN_i8(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.Printer1400_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_054;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.Printer1400_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Printer1400 frm1 = new FormSetting_Printer1400(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.DL_581_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_055;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DL_581_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Deli_581 frm1 = new FormSetting_Deli_581(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.PAT_POS.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_056;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.PAT_POS, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_PAT frm1 = new FormSetting_PAT();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.AnQing.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_057;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.AnQing, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_VL frm1 = new FormSetting_VL();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.Protech_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_058;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.Protech_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Protech frm1 = new FormSetting_Protech();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }

                    else if (GlobalConst.DL_888CParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_059;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.DL_888CParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_DL888C frm1 = new FormSetting_DL888C();
                        frm1.WhichProtocol = printer.TSPL_Protocol;
                        frm1.IsFactory = this.isFactory;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.PPTII_Serial.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_060;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.PPTII_Serial, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormDIPSettingPPTII_A frm1 = new FormDIPSettingPPTII_A();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.HD5880_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_061;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HD5880_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_HD5880 frm1 = new FormSetting_HD5880();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.TP80_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_062;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.TP80_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        Form1 frm1 = new Form1(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.SPL900_ParaSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_063;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.SPL900_ParaSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_SPL900 frm1 = new FormSetting_SPL900(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.OS486_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_064;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.OS486_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_OS486 frm1 = new FormSetting_OS486(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.HS_B_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_065;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HS_B_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_PM271 frm1 = new FormSetting_PM271();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.HS_B_381_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_066;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.HS_B_381_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_PM381 frm1 = new FormSetting_PM381();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.WT567_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_067;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.WT567_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_WT567 frm1 = new FormSetting_WT567(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.TP808i_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_068;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.TP808i_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_TP808i frm1 = new FormSetting_TP808i(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.PT566_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_069;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.PT566_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_PT566 frm1 = new FormSetting_PT566(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.FJ_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_070;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FJ_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_FJ frm1 = new FormSetting_FJ(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.IsbtnMPT725ParaSet.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_071;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.IsbtnMPT725ParaSet, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_MPT725 frm1 = new FormSetting_MPT725();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.KM218BT_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_072;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.KM218BT_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_KM218BT frm1 = new FormSetting_KM218BT();
                        frm1.WhichProtocol = printer.TSPL_Protocol;
                        frm1.IsCustomer = this.isCustomer;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        // This branch and the next one also return early, so neither reaches the
                        // debug check after the chain.
                        return;
                    }
                    else if (GlobalConst.FTN_ParameterSetting_L5.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_074;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_ParameterSetting_L5, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_L5 frm1 = new FormSetting_L5();
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        return;
                    }
                    else if (GlobalConst.FT800_ParameterSetting.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_075;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FT800_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_Mobile_IntKey_FT800 frm1 = new FormSetting_Mobile_IntKey_FT800(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_T260.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_077_T260;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.T300PRO_ParameterSetting, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_T260 frm1 = new FormSetting_T260(printer);
                        frm1.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_X3.Contains(strPrinterName))
                    {
                        iCheckParaSetType = GlobalConstVar.ParaSetType_076;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.ParameterSetting_X3, GlobalConstVar.CV_ShowMsgContainsType_01_Briteto);
                        FormSetting_X3 frm1 = new FormSetting_X3(printer);
                        frm1.ShowDialog();
                    }
                    else
                    {
                        // Any name that no list above matches lands here. ShowMsg_Contains gets an
                        // empty text and the other-type constant, and the generic dialog is given
                        // the current iWhichProtocol.
                        iCheckParaSetType = GlobalConstVar.ParaSetType_073;
                        GlobalCmnDalnerixVar.ShowMsg_Type(strChkPassName, iCheckParaSetType, ref mbIsFinish);
                        GlobalCmnDalnerixVar.ShowMsg_Contains("", GlobalConstVar.CV_ShowMsgContainsType_02_OtherBriteto);
                        FormSetting_Seagull frm1 = new FormSetting_Seagull();
                        frm1.WhichProtocol = printer.iWhichProtocol;
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                        // The dialog's WhichProtocol is copied back after it closes. A protocol
                        // chosen in the dialog therefore stays on the printer object after this
                        // click.
                        printer.iWhichProtocol = frm1.WhichProtocol;
                    }
                    // In debug, a branch whose ShowMsg_Type call left mbIsFinish false is reported
                    // once, as strChkPassName followed by its type number, and the flag is then
                    // set to true.
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        if (!mbIsFinish)
                        {
                            GlobalCmnVar.ShowDefMsg(strChkPassName + iCheckParaSetType.ToString());
                            mbIsFinish = true;
                        }
                    }
                }
                else
                {
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        if (printer != null)
                        {
                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                        }
                    }
                    // Every remaining button assigns the result of QueryProtocol directly, so each
                    // branch below sees the protocol the printer reports now, not a value from an
                    // earlier click.
                    printer.iWhichProtocol = printer.QueryProtocol();
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        if (printer != null)
                        {
                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                        }
                    }

                    if(sender == btnComplexTest)
                    {
                        // Program.isBRITETOPrinterTest is cleared before the text-print form
                        // opens, and the form is built with Program.isUS.
                        Program.isBRITETOPrinterTest = false;
                        FormPrintText2 frm1 = new FormPrintText2(Program.isUS);
                        frm1.SetPrinter(printer);
                        frm1.ShowDialog();
                    }
                    else if(sender == btnManageImage)
                    {
                        // Image management needs the SupportBidi value captured at the start of
                        // the click and a protocol other than TSPL. Either failure shows a message
                        // and returns through the finally block, which closes the port.
                        if (!isSupportBidi)
                        {
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
                        if (printer.iWhichProtocol == BasePrinter.TSPL_PROTOCOL)
                        {
                            MessageBox.Show(MyResources.NoTSPLFunction);
                            return;
                        }

                        // The protocol is saved before any switch. For names in StarProtocol that
                        // run ESC_PROTOCOL, iWhichProtocol becomes STAR_PROTOCOL and the sequence
                        // ending in 1 is written. A printer already on STAR is left as it is both
                        // before and after the dialog.
                        int iIWhichProtocol_BACK_FOR_DOWNLOADIMAGE = printer.iWhichProtocol;
                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (printer.iWhichProtocol == BasePrinter.ESC_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();

                                if (GlobalUtilityVar.GIsDebug)
                                {
                                    if (printer != null)
                                    {
                                        iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                    }
                                }
                                printer.iWhichProtocol = BasePrinter.STAR_PROTOCOL;

                                if (GlobalUtilityVar.GIsDebug)
                                {
                                    if (printer != null)
                                    {
                                        iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                    }
                                }
                                byte[] bbShow
                                    = new byte[] 
                                    { 
                                        27, 
                                        27,
                                        128,
                                        1
                                    };

                                printer.WriteData(bbShow, 4);
                            }
                        }

                        
                        // The form receives the protocol after any switch above, with false as the
                        // second SetPrinter argument.
                        FormManageImages frmMgImgWndInst = new FormManageImages();

                        string strPrintImage = ucPrinterListWithConfigure1.lstPrinter.SelectedValue.ToString().Trim();
                        frmMgImgWndInst.SetPrinter(printer, false, printer.iWhichProtocol);
                        frmMgImgWndInst.ShowDialog();

                        // The restore is keyed on the saved value, not the current one. It sets
                        // ESC_PROTOCOL back and writes the sequence ending in 0 only when the
                        // switch to STAR happened before the dialog.
                        if (GlobalConst.StarProtocol.Contains(strPrinterName))
                        {
                            if (iIWhichProtocol_BACK_FOR_DOWNLOADIMAGE == BasePrinter.ESC_PROTOCOL)
                            {
                                if (printer.IsPortOpen)
                                    printer.OpenPort();

                                if (GlobalUtilityVar.GIsDebug)
                                {
                                    if (printer != null)
                                    {
                                        iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                    }
                                }
                                printer.iWhichProtocol = BasePrinter.ESC_PROTOCOL;

                                if (GlobalUtilityVar.GIsDebug)
                                {
                                    if (printer != null)
                                    {
                                        iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                    }
                                }
                                byte[] bbShow
                                    = new byte[] 
                                    { 
                                        27, 
                                        27,
                                        128,
                                        0
                                    };

                                printer.WriteData(bbShow, 4);
                            }
                        }
                    }
                    else if(sender == btnDownloadImageFMode)
                    {
                        // Downloading in this mode is limited to ESC_PROTOCOL, with true as the
                        // form's second argument.
                        if (printer.iWhichProtocol == BasePrinter.ESC_PROTOCOL)
                        {
                            FormDownloadImages frm1 = new FormDownloadImages(printer,
                                                                                true,
                                                                                printer.iWhichProtocol);
                            frm1.ShowDialog();

                        }
                        else
                        {
                            // TSPL gets the NoTSPLFunction text. Every other protocol that is not
                            // ESC gets NoSTARFunction, and the click ends.
                            MessageBox.Show(printer.iWhichProtocol == BasePrinter.TSPL_PROTOCOL ? MyResources.NoTSPLFunction : MyResources.NoSTARFunction);
                            return;
                        }
                    }
                    else if(sender == btnFontDownload)
                    {
                        // The branches are tried in order, and the first match decides the form:
                        // GDS names, the YivMox2 list, the COM-port 115200 refusal, the
                        // SupportBidi refusal, and last the protocol-based choice.
                        // ContainsSet_FontDownloadType_000 is called with the model name and false
                        // before any of them.
                        int iFontDownloadType = GlobalConstVar.FontDownloadType_000;
                        BRITETO.Printer.GlobalCmnDalnerixVar.CurrBriteto.ContainsSet_FontDownloadType_000(printer.ModelName, false);
                        // GDS names open the port explicitly and pass DownloadGDSFont to the form.
                        // Because they come first, they never face the 115200 or SupportBidi
                        // checks further down.
                        if (GlobalConst.IsGDS.Contains(strPrinterName)
                            )
                        {
                            iFontDownloadType = GlobalConstVar.FontDownloadType_001;
                            if (printer != null)
                            {
                                printer.OpenPort();
                            }

                            FormDownloadFonts frm1 = new FormDownloadFonts(printer, "DownloadGDSFont");
                            frm1.ShowDialog();
                        }
                        else if (GlobalConst.YivMox2.Contains(strPrinterName)
                                || GlobalConst.YivMox2.Contains("," + BRITETO.Printer.GlobalCmnDalnerixVar.CurrBriteto.ThePrinterDefNameForDifferenceFunction + ",")
                            )
                        {
                            iFontDownloadType = GlobalConstVar.FontDownloadType_002;
                            if (printer != null)
                            {
                                printer.OpenPort();
                            }
                            // GlobalConst.Idlft is set to true before the form opens, and this
                            // method never resets it, so the value carries over to later code that
                            // reads it.
                            GlobalConst.Idlft = true;


                            FormDownloadFonts frm1 = new FormDownloadFonts(printer, "ghtybn");
                            frm1.ShowDialog();
                        }
                        else if(
                                    printer.PortType == "COM"
                                    && (GlobalConst.COMDownloadFontOnly115200.Contains(strPrinterName)
                                    && Act_LtT_Contains115200() == false)
                        )
                        {
                            iFontDownloadType = GlobalConstVar.FontDownloadType_101;
                            MessageBox.Show(MyResources.Set115200);
                            return;
                        }
                        else if (!isSupportBidi)
                        {
                            iFontDownloadType = GlobalConstVar.FontDownloadType_102;
                            MessageBox.Show(MyResources.JustSupportComPort);
                            return;
                        }
         
                        else
                        {
                            // Non-network ports get a read timeout of 1000 here, while TCPIP keeps
                            // its own value.
                            if (printer.PortType != "TCPIP")
                            {
                                printer.ReadTimeout = 1000;
                            }


                            // ESC and CPCL share the plain form. STAR needs the temporary switch
                            // below. Any other protocol value uses the three-argument form after
                            // ContainsSet_FontDownloadType_005.
                            if (printer.iWhichProtocol == BasePrinter.ESC_PROTOCOL
                                || printer.iWhichProtocol == BasePrinter.CPCL_PROTOCOL
                                )
                            {
                                iFontDownloadType = GlobalConstVar.FontDownloadType_003;

                                FormDownloadFonts frm1 = new FormDownloadFonts(printer);
                                frm1.ShowDialog();
                            }
                            else if (printer.iWhichProtocol == BasePrinter.STAR_PROTOCOL)
                            {
                                iFontDownloadType = GlobalConstVar.FontDownloadType_004;
                                // This switch runs the other way from image management. A
                                // StarProtocol name on STAR is moved to ESC_PROTOCOL, with the
                                // sequence ending in 0, for the download. A STAR printer whose
                                // name is not in StarProtocol downloads without switching.
                                int iIWhichProtocol_BACK_FOR_DOWNLOADIMAGE = printer.iWhichProtocol;
                                if (GlobalConst.StarProtocol.Contains(strPrinterName))
                                {
                                    if (printer.IsPortOpen)
                                    {
                                        printer.OpenPort();
                                    }
                                    if (GlobalUtilityVar.GIsDebug)
                                    {
                                        if (printer != null)
                                        {
                                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                        }
                                    }
                                    printer.iWhichProtocol = BasePrinter.ESC_PROTOCOL;

                                    if (GlobalUtilityVar.GIsDebug)
                                    {
                                        if (printer != null)
                                        {
                                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                        }
                                    }
                                    byte[] bbShow
                                        = new byte[] 
                                        { 
                                            27, 
                                            27,
                                            128,
                                            0
                                        };

                                    printer.WriteData(bbShow, 4);
                                }

                                // The download form is built only after the switch above, so it
                                // sees iWhichProtocol as ESC_PROTOCOL for names in StarProtocol.
                                FormDownloadFonts frm1 = new FormDownloadFonts(printer);

                                frm1.ShowDialog();

                                // The restore is not gated on StarProtocol membership. It tests
                                // only the saved value against GlobalConstVar.STAR_PROTOCOL, then
                                // sets STAR_PROTOCOL back and writes the sequence ending in 1.
                                if (iIWhichProtocol_BACK_FOR_DOWNLOADIMAGE == GlobalConstVar.STAR_PROTOCOL)
                                {
                                    if (printer.IsPortOpen)
                                        printer.OpenPort();

                                    if (GlobalUtilityVar.GIsDebug)
                                    {
                                        if (printer != null)
                                        {
                                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                        }
                                    }
                                    printer.iWhichProtocol = BasePrinter.STAR_PROTOCOL;

                                    if (GlobalUtilityVar.GIsDebug)
                                    {
                                        if (printer != null)
                                        {
                                            iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                                        }
                                    }
                                    byte[] bbShow
                                        = new byte[] 
                                        { 
                                            27, 
                                            27,
                                            128,
                                            1
                                        };

                                    printer.WriteData(bbShow, 4);
                                }
                            }
                            else
                            {
                                // The fallback form's third argument is true and its name argument
                                // is empty.
                                iFontDownloadType = GlobalConstVar.FontDownloadType_005;
                                BRITETO.Printer.GlobalCmnDalnerixVar.CurrBriteto.ContainsSet_FontDownloadType_005(printer.ModelName, false);
                                FormDownloadFonts frm1 = new FormDownloadFonts(printer, "", true);
                                frm1.ShowDialog();
                            }
                        }
                    }
                    else if (sender == btnCodePageSetting)
                    {
                        // Code-page setting refuses only TSPL. The form gets the protocol through
                        // WhichProtocol after SetPrinter.
                        if (printer.iWhichProtocol == BasePrinter.TSPL_PROTOCOL)
                        {
                            MessageBox.Show(MyResources.NoTSPLFunction);
                            return;
                        }
                        FormCodeTableSetting frm1 = new FormCodeTableSetting();
                        frm1.SetPrinter(printer);
                        frm1.WhichProtocol = printer.iWhichProtocol;
                        frm1.ShowDialog();

                    }
                    else if (sender == btnOpFwUpdate)
                    {
                        // FileType is set before ShowDialog, so the dialog opens already holding
                        // the file type from GlobalConstVar.
                        FormDownOpFirmware WndInstOpFirmware = new FormDownOpFirmware(printer);
                        WndInstOpFirmware.FileType = GlobalConstVar.CV_DownFileType_Dfu_WithDoOtaInPacket;
                        WndInstOpFirmware.ShowDialog();
                    }
                    else if (sender == btnOfMainFm_PrintConfigInfo)
                    {
                        // These main-form shortcuts call static actions of other forms instead of
                        // opening those forms. A PrinterGDS is built from the printer, and the
                        // model name and its GDS status are passed along with fixed true and false
                        // switches.
                        PrinterGDS TempPrinterGDS = FormPrinterTest_OrSubFormMainA.CreatePrinterGDS(printer);
                        FormPrinterTest_OrSubFormMainA.Action_Do_btnPrintConfigInfo(true,
                                                                                    printer, TempPrinterGDS,
                                                                                    printer.ModelName,
                                                                                    FormPrinterTest_OrSubFormMainA.GetIsGDS(printer.ModelName),
                                                                                    false, false);
                    }
                    else if (sender == btnOfMainFm_PrintText)
                    {
                        FormPrinterTest_OrSubFormMainA.Action_Do_btnPrintConfigInfo(printer);
                    }
                    else if (sender == btnOfMainFm_btnStartLearn)
                    {
                        // Start-learn passes the model name wrapped in commas, the same form the
                        // comma-delimited list lookups use, together with a PrinterGDS built on
                        // the spot.
                        FormAdvancedSettings_OrSubFormMainA.Action_Do_btnStartLearn(false,
                                                                                    printer, FormPrinterTest_OrSubFormMainA.CreatePrinterGDS(printer),
                                                                                    "," + printer.ModelName + ",",
                                                                                    FormPrinterTest_OrSubFormMainA.GetIsGDS(printer.ModelName),
                                                                                    false, false, true);
                    }
                    else if (sender == btnOfMainFm_btnFrontLearn)
                    {
                        bool boolIsSuccess = false;
                        bool boolIsGDSFrontLearn = false;
                        string strLearnErrInfo = "";
                        // Front learn reports through its return value and ref outputs. This
                        // branch shows CodePageOK only when the result is true.
                        boolIsSuccess = GlobalDevBriteto.DoFrontLearn(ref boolIsGDSFrontLearn, printer, null, null, ref strLearnErrInfo);
                        if (boolIsSuccess == true)
                        {
                            MessageBox.Show(MyResources.CodePageOK);
                        }
                    }
                    else if (sender == btnOfMainFm_btnFactorySetting)
                    {
                        // Factory setting mirrors start-learn, but takes its PrinterGDS and GDS
                        // status from the advanced-settings helpers and passes false as the last
                        // switch.
                        FormAdvancedSettings_OrSubFormMainA.Action_Do_btnFactorySetting(
                                                                false,
                                                                printer, FormAdvancedSettings_OrSubFormMainA.CreatePrinterGDS(printer),
                                                                "," + printer.ModelName + ",",
                                                                FormAdvancedSettings_OrSubFormMainA.GetIsGDS(printer.ModelName),
                                                                false, false, false);
                    }
                    else if (sender == btnOfMainFm_btnHeadLength)
                    {
                        bool boolIsSuccess = false;
                        decimal dHeadLength = 0;
                        string strHeadErrInfo = "";
                        string strModelName_IsCheck = "," + printer.ModelName + ",";

                        // The head length is requested with the comma-wrapped model name and the
                        // current definition name. Only a non-empty error text leads to a message
                        // box.
                        boolIsSuccess = GlobalDevBriteto.GetHeadLength(ref dHeadLength, ref strHeadErrInfo,
                                                                            strModelName_IsCheck, BRITETO.Printer.GlobalCmnDalnerixVar.CurrBriteto.GetPrinterDefNameForDifferenceFunction());
                        if (string.IsNullOrEmpty(strHeadErrInfo) == false)
                        {
                            MessageBox.Show(strHeadErrInfo);
                        }
                    }
                }
                #endregion
            }
            catch (Exception exc)
            {
                // Any exception thrown in the try, such as the IndexOutOfRangeException from a
                // missing DataTable row, is passed to the provider's handler with this form as
                // context. The finally block then still runs.
                CurrentProvider.ExceptionHandler.ProcessException(this, exc);
            }
            finally
            {
                // ReadTimeout is logged through a null-conditional access. A null printer
                // therefore logs a null string instead of throwing inside finally.
                GlobalUtilityVar.TempLog(printer?.ReadTimeout.ToString());
                // The parameter-setting button leaves both ports open after its dialog. Every
                // other button, including one that returned early, closes the printer port and
                // currentPort when they are open, and sets ReceiveDataAsync to false on
                // currentPort.
                if (sender != btnParameterSetting)
                {
                    if (printer != null)
                        if (printer.IsPortOpen)
                            printer.ClosePort();
                    if (currentPort != null)
                    {
                        if (currentPort.IsOpen)
                            currentPort.ClosePort();
                        currentPort.ReceiveDataAsync = false;
                    }
                }
            }
            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    iWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }
        }
    }
}
