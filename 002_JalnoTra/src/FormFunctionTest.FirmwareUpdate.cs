/*
 * Decides whether a printer model gets the advanced-settings entry and runs the firmware update
 * for the selected printer. Action_FWUpdate first makes sure the shared GlobalDevBriteto holds a
 * printer. For listed models it also runs a connection test and a name check. It then walks a
 * fixed-priority chain of model lists and port types to pick one update type, and opens the dialog
 * or sends the command for that type. The Act_ helpers split the printer list text into '|' fields
 * (name, port type, port setting) and push the model name, factory flag and port type into
 * GlobalDalnerixVar, GlobalDevBriteto, CurrBriteto and OemTC, where the order of setter calls
 * matters. The remaining members are menu handlers, a close handler that starts companion servers
 * found under the registry Run key, and small text-box helpers.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using System.Threading;
using BRITETO;
using BRITETO.Printer.FTN;
using BRITETO.Utility;
using BRITETO.Printer.FuncClass;

namespace JalnoTra
{
    public partial class FormFunctionTest : Form
    {
        #region other control

        /// <summary>
        /// Returns true as soon as any one of the checks below matches, and no check sets the
        /// result back to false, so their order does not change the answer. Most checks test
        /// whether strPrinterName is in a GlobalConst model list, and many also need a program
        /// mode. In -Factory, -RAD or -DQA mode the result is true for every model through the
        /// model-free check further down. In any other mode, only the lists with no mode condition,
        /// the -Technical check, the -Dealer check and the Wi-Fi check can make it true.
        /// </summary>
        private bool IsAdvancedSettings_Part1()
        {
            // Starts false. A model that matches none of the checks, in a mode that matches none
            // of them, gets false.
            bool v = false;
            // This is a negative list: a model that is absent from NIsbtnHardwareInfo counts, but
            // only in -Factory, -RAD, -Technical or -DQA mode. -Technical appears in no other
            // check here.
            if (!GlobalConst.NIsbtnHardwareInfo.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-Technical" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-Technical" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            // This list and the plain ones that follow need no program mode. Being in the list
            // alone makes the result true.
            if (GlobalConst.IsbtnSetingAD.Contains(strPrinterName))
            {
                v = true;
            }
            if (GlobalConst.IsbtnRFID.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnSellPrint.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnLabelStyleSetting.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnDIPSetting.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnSetPaperWidth.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnEthernetSetting.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnStartLearn.Contains(strPrinterName))
                v = true;

            // From here on, several lists count only in -Factory, -RAD or -DQA mode. Being in them
            // while in any other mode has no effect.
            if (GlobalConst.IsbtnCLSLearnFlag.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
                      
            if (GlobalConst.IsbtnMaintenanceCounter.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
			}
            if (GlobalConst.IsbtnDownloadWebPage.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            // Another negative list: models that are absent from NIsButtonIDSN count in the
            // factory-type modes.
            if (!GlobalConst.NIsButtonIDSN.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            // Models absent from NIsbtnIDSN count in -Dealer mode. This is the only check in the
            // method that looks at -Dealer.
            if (!GlobalConst.NIsbtnIDSN.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Dealer")
                {
                    v = true;
                }
            }
            if (GlobalConst.IsbtnUSBSetting.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnTempletManage.Contains(strPrinterName))
                v = true;

            #region 2016-1-30 ADD
            if (GlobalConst.IsbtnFactorySetting_NoFact.Contains(strPrinterName))
            {
                v = true;
            }
            // IsbtnFactorySetting is tested with a negation, so models not in it count in the
            // factory-type modes.
            if (!GlobalConst.IsbtnFactorySetting.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            // BoardDesi is also negative, and it counts only in -Factory or -DQA mode, not in
            // -RAD.
            if (!GlobalConst.BoardDesi.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnBlackMarkSetting.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnSetManufactureID.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnSetSecretKey.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnSetManufactureDate.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }

            #endregion
                        
            if (GlobalConst.IsbtnU.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }

            if (GlobalConst.IsbtnStandby.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnPrintBTName.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnChangeTO.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnDLDefaultPrint.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnDLEV.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnGeneralDL.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
			}
            if (GlobalConst.IsbtnMPT725ParaSet.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnSetTPBT.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnSetArabic.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnSetEthernetMAC.Contains(strPrinterName))
            {
                if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if(Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
            }
            if (GlobalConst.IsbtnHeadLength.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnSetPrintDirection.Contains(strPrinterName))
                v = true;

            // This check ignores the model. In -Factory, -RAD or -DQA mode the result is true for
            // every printer, whatever the lists above and below say.
            if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                v = true;
            if (GlobalConst.IsbtnDFUByBT.Contains(strPrinterName))
                v = true;
            if (GlobalConst.IsbtnSetLineDot.Contains(strPrinterName))
                v = true;

            if (GlobalConst.IsbtnSetBTFunction.Contains(strPrinterName))
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA")//Only show in factory mode
                {
                    v = true;
                }//if (Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA") 				
            }

            // The result is also true when CurrBriteto reports the Wi-Fi firmware update button as
            // visible for this model.
            if (GlobalCmnDalnerixVar.CurrBriteto.GetFTN_btnWifiFwUpdate_VisibleIsY(strPrinterName, false))
            {
                v = true;
            }

            return v;
        }

        /// <summary>
        /// Returns the result of IsAdvancedSettings_Part1 as it is.
        /// </summary>
        private bool IsAdvancedSettings()
        {
            bool v = IsAdvancedSettings_Part1();

            return v;
        }
        #endregion
        #region Form event

        /// <summary>
        /// Click handler. All of the work happens in Action_FWUpdate.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            Action_FWUpdate();
        }

        /// <summary>
        /// Runs one firmware update for the selected printer in three stages: confirmation and
        /// pre-checks, selection of an update type, and dispatch to the dialog or command for that
        /// type. Every exit after the try block begins, including the early returns from the
        /// pre-checks and the catch paths, still runs finally. Finally logs the read timeout and
        /// closes the port.
        /// </summary>
        private void Action_FWUpdate()
        {
            // t_Data_GetStateIsY records whether an update type has been chosen, and t_Data_int1
            // holds that type. The starting value FirmwareUpdateType_000 matches no dispatch
            // branch, but the selection chain always replaces it, because its last step sets 013
            // unconditionally.
            bool t_Data_GetStateIsY = false;
            int t_Data_int1 = GlobalConstVar.FirmwareUpdateType_000;
            // Models in IsbtnWriteMachineCode must first confirm with Yes. Answering No returns
            // before the try block, so finally does not run and the port is left as it was.
            if (GlobalConst.IsbtnWriteMachineCode.Contains(strPrinterName))
            {
                if (MessageBox.Show(MyResources.ms1 + Environment.NewLine + MyResources.ms2, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            try
            {
                byte[] cmd = null;
                // SetCurrentPrinter is called first when portChanged is set. btnFWUpt_Click and
                // mitemCommandsTest_Click take the same step before they use printer.
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                #region
                // GlobalDevBriteto receives this form's printer only when it holds none. An existing
                // object is left as it is.
                if (GlobalDevBriteto.MYPriObjIsNull())
                {
                    GlobalDevBriteto.MY_SetPrinter(printer);
                }
                // The model name is wrapped in commas before the lookup. In a comma-delimited
                // string such as ",A,AB,", this finds "A" only as its own entry and never inside
                // "AB". FTN_CheckDevBritetoName is searched the same way below.
                if (GlobalConst.FTN_CheckCnt.Contains(@"," + GlobalDevBriteto.ModelName + @","))
                {
                    if (GlobalCmnDalnerixVar.OemTC.IsSupportCntTest)
                    {
                        if (GlobalCmnDalnerixVar.OemTC.CheckBritetoNameIs)
                        {
                            bool t_bufbool1 = false;
                            string t_bufstr57 = "";
                            bool t_bufbool57 = true;
                            // GetConnectTest reports through two channels. A non-empty message in
                            // t_bufstr57 is shown and ends the update; otherwise a false return
                            // ends it without a message. The message is checked first, so it ends
                            // the update even when the call returned true.
                            t_bufbool1 = GlobalDevBriteto.GetConnectTest(ref t_bufstr57, t_bufbool57);
                            if (!string.IsNullOrEmpty(t_bufstr57))
                            {
                                GlobalCmnVar.ShowDefMsg(t_bufstr57);
                                return;
                            }
                            else if (!t_bufbool1)
                            {
                                return;
                            }
                        }
                    }
                }
                // This name check is skipped while CheckBritetoNameIs is off. mitemCheckBriteto toggles
                // that flag, and the flag also gates the connection test above.
                if (GlobalConst.FTN_CheckDevBritetoName.Contains(@"," + GlobalDevBriteto.ModelName + @","))
                {
                    if (GlobalCmnDalnerixVar.OemTC.CheckBritetoNameIs)
                    {
                        if (!GlobalDevBriteto.CheckDevBritetoName())
                        {
                            return;
                        }
                    }
                }
                #endregion
                #region
                // Before a type is chosen, ReadOldData is called and the ReadTimeout is logged.
                // Finally logs the timeout again, so the two log lines bracket the update.
                if (printer != null)
                {
                    printer.ReadOldData();
                    GlobalUtilityVar.TempLog(printer.ReadTimeout.ToString());
                }
                #endregion

                #region
                // Selection chain. Each step runs only while no type has been chosen, so the first
                // match in this order wins and later lists are never consulted. Several steps also
                // require a specific printer.PortType, and a listed model on another port falls
                // through to later steps. For example, a DFU_YModemUSB model on COM skips 001 and
                // may reach 002 if it is also in DFU_YModemCOM.
                t_Data_GetStateIsY = false;
                if (t_Data_GetStateIsY == false)
                {
                    if (t_Data_GetStateIsY == false)
                    {
                        // This first step needs three things: a marker file at a fixed local path,
                        // a COM port, and strPrinterName occurring within the literal one-entry
                        // list string. With all three it takes FirmwareUpdateType_001.
                        if (System.IO.File.Exists(@"C:\xx20190807083000__20201110_142501.txt")
                            && printer.PortType == "COM"
                            && @",HM-A300S,".Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_001;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #region
                    if (t_Data_GetStateIsY == false)
                    {
                        // Models in this COM list also get 001, but only on a COM port.
                        if (GlobalConst.FTN_FirmwareUpdateType_001_WithDoOtaInPacket__01_COM.Contains(strPrinterName)
                            && printer.PortType == "COM")
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_001;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_YModemUSB models reach 001 only over USB. On any other port they
                        // continue down the chain.
                        if (GlobalConst.DFU_YModemUSB.Contains(strPrinterName)
                            && printer.PortType == "USB")
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_001;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion
                    #region
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_YModemCOM on a COM port gives 002, the YModem dialog that also
                        // receives the printer object.
                        if (GlobalConst.DFU_YModemCOM.Contains(strPrinterName)
                            && printer.PortType == "COM")
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_002;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion
                    #region
                    if (t_Data_GetStateIsY == false)
                    {
                        // IsbtnGeneralDL gives 003 on any port type. The same list also appears in
                        // IsAdvancedSettings_Part1.
                        if (GlobalConst.IsbtnGeneralDL.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_003;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion
                    #region GlobalConstVar.FirmwareUpdateType_004
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_HT100Mode gives 004 on any port.
                        if (GlobalConst.DFU_HT100Mode.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_004;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_005
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_MPT725 needs a COM port for 005. On other ports these models
                        // continue to the later lists.
                        if (GlobalConst.DFU_MPT725.Contains(strPrinterName)
                            && printer.PortType == "COM")
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_005;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_006
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_YModem gives 006 on any port.
                        if (GlobalConst.DFU_YModem.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_006;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_007
                    if (t_Data_GetStateIsY == false)
                    {
                        // DFU_Command_NoCall is checked before DFU_Command, so a model that is in
                        // both gets 007, not 008.
                        if (GlobalConst.DFU_Command_NoCall.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_007;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_008
                    if (t_Data_GetStateIsY == false)
                    {
                        if (GlobalConst.DFU_Command.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_008;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_009
                    if (t_Data_GetStateIsY == false)
                    {
                        // PPTII_Serial counts only on an LPT port.
                        if (GlobalConst.PPTII_Serial.Contains(strPrinterName) && printer.PortType == "LPT")
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_009;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_101
                    if (t_Data_GetStateIsY == false)
                    {
                        // 101 is checked before 012, so a model in both UpdateFirmwareDfuBin and
                        // UpdateFirmwareBin gets 101. That path can still end in the BIN dialog
                        // that 012 uses.
                        if (GlobalConst.UpdateFirmwareDfuBin.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_101;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_012
                    if (t_Data_GetStateIsY == false)
                    {
                        if (GlobalConst.UpdateFirmwareBin.Contains(strPrinterName))
                        {
                            t_Data_int1 = GlobalConstVar.FirmwareUpdateType_012;
                            t_Data_GetStateIsY = true;
                        }
                    }
                    #endregion

                    #region GlobalConstVar.FirmwareUpdateType_013
                    // Fallback: any model still unmatched gets 013, so a type is always set when
                    // the chain ends.
                    if (t_Data_GetStateIsY == false)
                    {
                        t_Data_int1 = GlobalConstVar.FirmwareUpdateType_013;
                        t_Data_GetStateIsY = true;
                    }
                    #endregion

                    // In debug mode an input box shows the chosen type as its default text, and
                    // the value it returns replaces the type. A value that matches no dispatch
                    // branch opens nothing, and finally still closes the port.
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        #region SetFirmwareUpdateType
                        t_Data_int1 = GlobalUtilityVar.Test_MyInputBox_GetTypeAsInt("SetFirmwareUpdateType:", @"Title:Test - SetFirmwareUpdateType", t_Data_int1.ToString());
                        #endregion
                    }
                    #region
                    // Dispatch. At most one branch runs, chosen by t_Data_int1.
                    if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_001)
                    {
                        BRITETO.Printer.Settings.FormDFUUpdata t_Data_frmDFU1 = new BRITETO.Printer.Settings.FormDFUUpdata(printer);
                        // For 001, the file type is CV_DownFileType_Dfu_WithDoOtaInPacket for
                        // YivDFUMox2 models and CV_DownFileType__01_YMode for all others.
                        if (GlobalConst.YivDFUMox2.Contains(strPrinterName))
                        {
                            t_Data_frmDFU1.FileType = GlobalConstVar.CV_DownFileType_Dfu_WithDoOtaInPacket;
                        }
                        else
                        {
                            t_Data_frmDFU1.FileType = GlobalConstVar.CV_DownFileType__01_YMode;
                        }
                        t_Data_frmDFU1.ShowDialog();
                    }
                    #endregion
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_002)
                    {
                        // For 002, the YModem dialog receives both the printer and the port
                        // setting. The port setting is the third '|' field of the untrimmed list
                        // text, trimmed, so the list text must hold at least three fields.
                        FormDFUByYModem t_Data_frmDFU = new FormDFUByYModem();
                        t_Data_frmDFU.SetPrinter(printer);
                        t_Data_frmDFU.ComSetting = Act_LtT_GetBritetoPortSetting(Act_Get_lstPrinter_Text_TrimIsN(), true);
                        t_Data_frmDFU.ShowDialog();
                    }
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_003)
                    {
                        bool t_Data_Bool1 = false;
                        #region
                        // For 003, the code notes whether the port was already open and opens it
                        // if not. After the dialog it closes the port only if this code opened it.
                        // Finally then calls ClosePort again in either case.
                        t_Data_Bool1 = printer.IsPortOpen;
                        if (!t_Data_Bool1)
                        {
                            printer.OpenPort();
                        }
                        #endregion
                        FormGDL frm = new FormGDL(printer);
                        frm.ShowDialog();
                        #region
                        if (!t_Data_Bool1 && printer.IsPortOpen) printer.ClosePort();
                        #endregion
                    }
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_004)
                    {
                        // For 004, the code opens the port and shows the font download dialog with
                        // the "HeadFile" argument. The port is closed in finally.
                        printer.OpenPort();
                        FormDownloadFonts frm = new FormDownloadFonts(printer, "HeadFile");
                        frm.ShowDialog();
                    }
                    #region
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_005)
                    {
                        // 005 and 006 show the same YModem dialog as 002, but pass only the port
                        // setting and not the printer object.
                        FormDFUByYModem t_Data_frmDFU = new FormDFUByYModem();
                        t_Data_frmDFU.ComSetting = Act_LtT_GetBritetoPortSetting(Act_Get_lstPrinter_Text_TrimIsN(), true);
                        t_Data_frmDFU.ShowDialog();
                    }
                    #endregion

                    #region
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_006)
                    {
                        // Same setup as 005.
                        FormDFUByYModem t_Data_frmDFU = new FormDFUByYModem();
                        t_Data_frmDFU.ComSetting = Act_LtT_GetBritetoPortSetting(Act_Get_lstPrinter_Text_TrimIsN(), true);
                        t_Data_frmDFU.ShowDialog();
                    }
                    #endregion

                    #region
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_007)
                    {
                        // For 007, the code opens the port and writes a fixed four-byte command
                        // without showing a dialog. Finally closes the port right after the write.
                        cmd = new byte[] { 0x1d, 0x75, 0x55, 0xaa };
                        printer.OpenPort();
                        printer.WriteData(cmd, cmd.Length);
                    }
                    #endregion

                    #region
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_008)
                    {
                        // For 008, FormDFU is shown without touching bSendCMD, unlike 013 and the
                        // TP_Serial error path, which both set it to false.
                        FormDFU mf = new FormDFU(printer);
                        mf.ShowDialog();
                    }
                    #endregion

                    #region
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_009)
                    {
                        // For 009, FormDFUUpdata is shown without setting FileType, so the form
                        // keeps whatever FileType it starts with.
                        BRITETO.Printer.Settings.FormDFUUpdata t_Data_frmDFU = new BRITETO.Printer.Settings.FormDFUUpdata(printer);
                        t_Data_frmDFU.ShowDialog();
                    }
                    #endregion
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_101
                        || t_Data_int1 == GlobalConstVar.FirmwareUpdateType_010
                        || t_Data_int1 == GlobalConstVar.FirmwareUpdateType_011)
                    {
                        // The selection chain can only produce 101 for this branch. 010 and 011
                        // can come only from the debug input box, and they go straight to FormDFU.
                        if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_101)
                        {
                            #region
                            // The printer's update_method parameter decides between DFU and BIN.
                            // If reading it throws, the value counts as empty.
                            PrinterGDS t_Data_prtgds = new PrinterGDS(printer);
                            string t_Data_str1 = "";
                            try
                            {
                                t_Data_str1 = t_Data_prtgds.GetVal(PrinterGDS.PARA_update_method);
                            }
                            catch
                            {
                                t_Data_str1 = "";
                            }

                            // The comparison ignores case, so "dfu" or "Bin" also count. Any other
                            // value, including empty, asks the user to choose. If that dialog ends
                            // with Res_StateIsY false, the value stays unrecognised and the else
                            // branch below opens FormDFU. An unknown Res_DownFirmwareType also
                            // falls back to DFU.
                            if (t_Data_str1.ToUpper() != "DFU"
                                && t_Data_str1.ToUpper() != "BIN")
                            {
                                FormDownFirmwareSelType t_Data_frmDST = new FormDownFirmwareSelType();
                                t_Data_frmDST.ShowDialog();
                                if (t_Data_frmDST.Res_StateIsY)
                                {
                                    if (t_Data_frmDST.Res_DownFirmwareType == GlobalConstVar.CV_DownFirmware_001_DFU01)
                                    {
                                        t_Data_str1 = "DFU";
                                    }
                                    else if (t_Data_frmDST.Res_DownFirmwareType == GlobalConstVar.CV_DownFirmware_002_BIN01)
                                    {
                                        t_Data_str1 = "BIN";
                                    }
                                    else
                                    {
                                        t_Data_str1 = "DFU";
                                    }
                                }
                            }
                            // BIN uses FormDFUUpdata with the head-and-packet OTA file type, which
                            // is the same setup as type 012. Every other value uses FormDFU.
                            if (t_Data_str1.ToUpper() == "BIN")
                            {
                                BRITETO.Printer.Settings.FormDFUUpdata t_Data_frmDFU = new BRITETO.Printer.Settings.FormDFUUpdata(printer);
                                t_Data_frmDFU.FileType = GlobalConstVar.CV_DownFileType_Bin_WithDoEnterOtaInHead_WithDoOtaInPacket;
                                t_Data_frmDFU.ShowDialog();
                            }
                            else
                            {
                                FormDFU mf = new FormDFU(printer);
                                mf.ShowDialog();
                            }
                            #endregion
                        }
                        else
                        {
                            #region
                            FormDFU mf = new FormDFU(printer);
                            mf.ShowDialog();
                            #endregion
                        }
                    }
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_012)
                    {
                        #region
                        BRITETO.Printer.Settings.FormDFUUpdata t_Data_frmDFU = new BRITETO.Printer.Settings.FormDFUUpdata(printer);
                        t_Data_frmDFU.FileType = GlobalConstVar.CV_DownFileType_Bin_WithDoEnterOtaInHead_WithDoOtaInPacket;
                        t_Data_frmDFU.ShowDialog();
                        #endregion
                    }
                    else if (t_Data_int1 == GlobalConstVar.FirmwareUpdateType_013)
                    {
                        #region
                        // For 013, the code waits 500 ms and then shows FormDFU with bSendCMD set
                        // to false before the dialog opens.
                        Thread.Sleep(500);
                        FormDFU mf = new FormDFU(printer);
                        mf.bSendCMD = false;
                        mf.ShowDialog();
                        #endregion

                    }
                }//if (t_Data_GetStateIsY == false)
                #endregion
            }
            catch (Exception ex)
            {
                // What happens on an error depends on the model. DFU_YModemUSB models get the
                // exception message, and TP_Serial models get FormDFU with bSendCMD off as a
                // second path. For any other model the error is reported as the window's other
                // actions report theirs.
                if (GlobalConst.DFU_YModemUSB.Contains(strPrinterName))
                {
                    MessageBox.Show(ex.Message);
                }
                else if (GlobalConst.DFU_YModemUSB.Contains(strPrinterName))
                {
                    MessageBox.Show(ex.Message);
                }
                else if (GlobalConst.TP_Serial.Contains(strPrinterName))
                {
                    // This fallback dialog opens from inside the catch block, so finally runs only
                    // after the dialog has closed.
                    FormDFU mf = new FormDFU(printer);
                    mf.bSendCMD = false;
                    mf.ShowDialog();

                }
                else
                {
                    CurrentProvider.ExceptionHandler.ProcessException(this, ex);
                }
            }
            finally
            {
                // This block runs after every path inside the try, including early returns and the
                // catch. It logs the read timeout again and calls ClosePort even when this method
                // never opened the port.
                if (printer != null)
                {
                    GlobalUtilityVar.TempLog(printer.ReadTimeout.ToString());
                    printer.ClosePort();
                }
            }
        }

        /// <summary>
        /// A separate update entry that skips the confirmation, the pre-checks and the type
        /// selection. It always opens FormDFUUpdata with FileType "YMode". The port is opened first
        /// only when printer is set.
        /// </summary>
        private void btnFWUpt_Click(object sender, EventArgs e)
        {
            if (portChanged)
            {
                SetCurrentPrinter();
            }
            if (printer != null)
                printer.OpenPort();
            new BRITETO.Printer.Settings.FormDFUUpdata(printer) { FileType = "YMode" }.ShowDialog();
        }

        /// <summary>
        /// When the form closes, this runs only if _IsDALNERIX or _IsKM is set. It reads the
        /// machine-wide Run key and, for each flag that is set, takes the path stored under that
        /// flag's value name. If that file exists, ShellExecute opens "DALNERIXServer" or
        /// "KMServer" with the file's folder as the working directory. A missing Run key ends the
        /// handler at once.
        /// </summary>
        private void FormFunctionTest_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!_IsDALNERIX && !_IsKM) return;
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey run = rk.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            if (null == run) return;

            if (_IsDALNERIX)
            {
                // A missing value yields null, which Convert.ToString turns into an empty string.
                // File.Exists of that is false, so nothing is started.
                string path = Convert.ToString(run.GetValue("HPRTYDYZSServer"));
                if (System.IO.File.Exists(path))
                {
                    // The working directory is the registered file's folder plus a trailing
                    // backslash. The program that is opened is named separately and is not the
                    // registered file itself.
                    path = System.IO.Path.GetDirectoryName(path) + "\\";
                    ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("DALNERIXServer"), new StringBuilder(""), new StringBuilder(path), 0);
                }
            }
            if (_IsKM)
            {
                string path = Convert.ToString(run.GetValue("KMCustomerServer"));
                if (System.IO.File.Exists(path))
                {
                    path = System.IO.Path.GetDirectoryName(path) + "\\";
                    ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("KMServer"), new StringBuilder(""), new StringBuilder(path), 0);
                }
            }
        }
        #endregion

        #region
        private string Act_Get_lstPrinter_Text_TrimIsY()
        {
            return Act_Get_lstPrinter_Text(true);
        }
        private string Act_Get_lstPrinter_Text_TrimIsN()
        {
            return Act_Get_lstPrinter_Text(false);
        }
        /// <summary>
        /// Returns the printer list text exactly as shown, trimmed only on request. The _TrimIsY
        /// and _TrimIsN wrappers above fix that choice.
        /// </summary>
        private string Act_Get_lstPrinter_Text(bool tmpfToTrimIs)
        {
            string v = "";
            v = ucPrinterListWithConfigure1.lstPrinter.Text;
            if (tmpfToTrimIs)
            {
                v = v.Trim();
            }
            return v;
        }
        private bool Act_LtT_Contains115200()
        {
            // True when the untrimmed list text contains "115200" anywhere, in any field.
            return Act_Get_lstPrinter_Text(false).Contains("115200");
        }
        /// <summary>
        /// Returns the first '|' field after TransformBritetoName. tmpfPrinterDefName receives the
        /// field as it was before that transform.
        /// </summary>
        private string Act_LtT_GetBritetoName(string tmpvSel, bool tmpfToTrimIs, ref string tmpfPrinterDefName)
        {
            string v = "";
            string t_str1log = "";
            // Field 0 always exists, even for empty text, because Split returns at least one
            // element. For example, "M1 | USB | x" with trim gives "M1" before the transform.
            v = tmpvSel.Split('|')[0];
            if (tmpfToTrimIs)
            {
                v = v.Trim();
            }

            tmpfPrinterDefName = v;
            // The log text is built on every call but is shown only in debug mode.
            t_str1log = "TransformBritetoName____x before, BritetoName:" + v + ", PrinterDefName____x:" + tmpfPrinterDefName;
            v = GlobalDalnerixFuncFTN.TransformBritetoName(v, GlobalConstVar.CV_TransBritetoNType_001);
            if (GlobalUtilityVar.GIsDebug)
            {
                t_str1log = t_str1log + "    ,,TransformBritetoName____x after, BritetoName:" + v + ", ID:20200814_103001";
                AddALineToRichTextBoxA(t_str1log);
            }
            return v;
        }
        private string Act_LtT_GetBritetoPortType(string tmpvSel, bool tmpfToTrimIs)
        {
            string v = "";
            // Split('|')[1] throws IndexOutOfRangeException when the text holds no '|', so callers
            // need at least two fields. For example, "M1 | USB | x" with trim gives "USB".
            v = tmpvSel.Split('|')[1];
            if (tmpfToTrimIs)
            {
                v = v.Trim();
            }
            return v;
        }
        private string Act_LtT_GetBritetoPortSetting(string tmpvSel, bool tmpfToTrimIs)
        {
            string v = "";
            // Needs at least three '|' fields. "M1 | USB | x" with trim gives "x".
            v = tmpvSel.Split('|')[2];
            if (tmpfToTrimIs)
            {
                v = v.Trim();
            }
            return v;
        }
        /// <summary>
        /// Pushes the selected model into the shared holders in a fixed order: GlobalCmdsVar first,
        /// then GlobalDalnerixVar, GlobalDevBriteto, CurrBriteto and finally OemTC. The name is
        /// read from the list twice with the same text and arguments, so tmpObjItem1 and
        /// bufPrinterBasName carry the same transformed name, and buf_PrinterDefName1 keeps the raw
        /// one.
        /// </summary>
        private void Act_SetModelName()
        {
            string tmpObjItem1 = "";
            string buf_PrinterDefName1 = "";
            string bufPrinterBasName = "";

            tmpObjItem1 = Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref buf_PrinterDefName1);
            if (GlobalUtilityVar.GIsDebug)
            {
            }


            #region 20200924
            GlobalCmdsVar.Cmds_SetPrinterDefName(buf_PrinterDefName1);
            // The base name here is TransformBritetoName applied a second time, to a name that
            // Act_LtT_GetBritetoName has already transformed.
            GlobalCmdsVar.Cmds_SetPrinterBasName(GlobalDalnerixFuncFTN.TransformBritetoName(tmpObjItem1, GlobalConstVar.CV_TransBritetoNType_001));
            // DoAfterInitPara_SetPermission runs only after both the def and base names are stored
            // in GlobalCmdsVar.
            GlobalCmdsVar.Cmds_DoAfterInitPara_SetPermission();
            if (GlobalUtilityVar.GIsDebug)
            {
                #region
                // Debug only: the status tip is set for PMN_HM_T230 and cleared for any other
                // model, then shown at once.
                if (buf_PrinterDefName1 == GlobalPrintConst.PMN_HM_T230)
                {
                    toolStripStatusTip1 = GlobalLangVar.SLang_All_00210060_11;
                    Action_SetToolStripStatusTip();
                }
                else
                {
                    toolStripStatusTip1 = "";
                    Action_SetToolStripStatusTip();
                }
                #endregion
            }
            #endregion
            bufPrinterBasName = Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref buf_PrinterDefName1);
            // ModelName and both base-name fields receive the transformed name, and PrinterDefName
            // receives the raw one. SetParaByPrintModelName then runs with the model name that was
            // just stored.
            GlobalDalnerixVar.ModelName = bufPrinterBasName;
            GlobalDalnerixVar.PrinterDefName = buf_PrinterDefName1;
            GlobalDalnerixVar.PrinterBasName = bufPrinterBasName;//此赋值的位置不可改变
            GlobalDalnerixVar.PrinterBasName__01 = bufPrinterBasName;//此赋值的位置不可改变
            GlobalDalnerixVar.SetParaByPrintModelName(GlobalDalnerixVar.ModelName);

            // GlobalDevBriteto receives the name before DoAfterInitPara_ModelName runs. This is
            // the same set-then-init order that CurrBriteto follows below.
            GlobalDevBriteto.ModelName = tmpObjItem1;
            GlobalDevBriteto.DoAfterInitPara_ModelName();

            GlobalCmnDalnerixVar.CurrBriteto.TheModelName = tmpObjItem1;
            GlobalCmnDalnerixVar.CurrBriteto.SetPrinterDefNameForDifferenceFunction(buf_PrinterDefName1);
            // Keep this call after the two CurrBriteto setters above.
            GlobalCmnDalnerixVar.CurrBriteto.DoAfterInitPara_TheModelName();

            GlobalCmnDalnerixVar.OemTC.SetParaByBritetoName(tmpObjItem1);
        }
        /// <summary>
        /// Unlike Act_SetIsFactory, this reads the program mode, and only "-Factory" counts, not
        /// -RAD or -DQA.
        /// </summary>
        private bool Act_GetIsFactory()
        {
            return (Program.ProgramType == "-Factory");
        }
        /// <summary>
        /// This is driven by GlobalConst.IsFactory, not by the program mode. The same flag sets the
        /// factory or customer area in both holders and in CurrBriteto.
        /// </summary>
        private void Act_SetIsFactory()
        {
            // Both holders get the same pair: Area_0_Factory when the flag is set and
            // Area_1_Customer otherwise. CurrBriteto receives only the flag, through IsFactory_1.
            GlobalDalnerixVar.IsFactory = GlobalConst.IsFactory;
            if (GlobalConst.IsFactory)
            {
                GlobalDalnerixVar.Area = GlobalConstVar.Area_0_Factory;
            }
            else
            {
                GlobalDalnerixVar.Area = GlobalConstVar.Area_1_Customer;
            }

            GlobalDevBriteto.IsFactory = GlobalConst.IsFactory;
            if (GlobalConst.IsFactory)
            {
                GlobalDevBriteto.Area = GlobalConstVar.Area_0_Factory;
            }
            else
            {
                GlobalDevBriteto.Area = GlobalConstVar.Area_1_Customer;
            }

            GlobalCmnDalnerixVar.CurrBriteto.IsFactory_1 = GlobalConst.IsFactory;
        }
        /// <summary>
        /// Takes the port type from the second list field. An empty or blank selection gives an
        /// empty type. Any type other than USB or COM clears GlobalDalnerixVar.PortType but leaves
        /// GlobalDevBriteto.PortType at its previous value.
        /// </summary>
        private void Act_SetPortType()
        {
            string t_PortType = "";
            // The length test uses the trimmed text, so a blank selection skips the split
            // entirely. A non-blank text with no '|' would make the field lookup throw.
            if (Act_Get_lstPrinter_Text_TrimIsY().Length > 0)
                t_PortType = Act_LtT_GetBritetoPortType(Act_Get_lstPrinter_Text_TrimIsN(), true);
            if (t_PortType == GlobalConstVar.PortTypeUSB)
            {
                GlobalDalnerixVar.PortType = GlobalConstVar.PortTypeUSB;
                GlobalDevBriteto.PortType = GlobalConstVar.PortTypeUSB;
            }
            else if (t_PortType == GlobalConstVar.PortTypeCOM)
            {
                GlobalDalnerixVar.PortType = GlobalConstVar.PortTypeCOM;
                GlobalDevBriteto.PortType = GlobalConstVar.PortTypeCOM;
            }
            else
            {
                GlobalDalnerixVar.PortType = "";
            }
        }

        #endregion

        /// <summary>
        /// Runs the name check for its side effects only. The result changes nothing here.
        /// </summary>
        private void mitemGetBritetoName_Click(object sender, EventArgs e)
        {
            if (!GlobalDevBriteto.CheckDevBritetoName())
            {
            }
        }

        private void mitemCheckBriteto_Click(object sender, EventArgs e)
        {
            // Mirrors the menu check into CheckBritetoNameIs, which turns the printer name checks
            // during firmware update on or off.
            mitemCheckBriteto.Checked = !mitemCheckBriteto.Checked;
            GlobalCmnDalnerixVar.OemTC.CheckBritetoNameIs = mitemCheckBriteto.Checked;
        }

        private void PMenuMore_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }


        #region
        public bool IsInDesighMode()
        {
            // Returns DesignMode as it is: true inside the designer and false at run time.
            bool v = true;

            if (DesignMode)
            {
                
            }
            else
            {
                v = false;
            }
            return v;
        }
        #endregion

        #region
        public void AddALineToRichTextBoxA(string tmpvALineStr)
        {
            // Each line gets a space and the local time in yyyy-MM-dd HH:mm:ss.fff format, so
            // entries can be ordered to the millisecond.
            richTextBoxA.AppendText(tmpvALineStr + " " 
                + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + Environment.NewLine);
        }

        /// <summary>
        /// Clear and append helpers for rtxtMain_Info. Unlike AddALineToRichTextBoxA, these lines
        /// get no timestamp.
        /// </summary>
        public void rtxtMain_Info_Init()
        {
            rtxtMain_Info.Clear();
        }
        public void rtxtMain_Info_AddALine(string tmpvALineStr)
        {
            rtxtMain_Info.AppendText(tmpvALineStr + Environment.NewLine);
        }
        #endregion

        private void mitemShowFrmTestMain_Click(object sender, EventArgs e)
        {
            // Action_CheckSetCurrentPrinter(false) runs before printer is handed to the shared
            // test window. The commands window below follows the same order.
            Action_CheckSetCurrentPrinter(false);

            GlobalCmnDalnerixVar.ShowFrmTestMain(printer);
        }

        private void mitemShowGFrmCommands_Click(object sender, EventArgs e)
        {
            Action_CheckSetCurrentPrinter(false);

            GlobalCmnDalnerixVar.ShowFrmCommands(printer);
        }

        private void timerA_Tick(object sender, EventArgs e)
        {
            // The status label is refreshed from toolStripStatusTip1 on each tick, but only in
            // debug mode. Outside debug this timer changes nothing.
            if (GlobalUtilityVar.GIsDebug)
            {
                Action_SetToolStripStatusTip();
            }
        }
        private void Action_SetToolStripStatusTip()
        {
            toolStripStatusLabelA.Text = toolStripStatusTip1;
        }
        /// <summary>
        /// Opens the commands window on printer after the same portChanged refresh that the
        /// firmware handlers use.
        /// </summary>
        private void mitemCommandsTest_Click(object sender, EventArgs e)
        {
            if (portChanged)
            {
                SetCurrentPrinter();
            }
            FormCommands t_frmCmds1 = new FormCommands();
            t_frmCmds1.SetPrinter(printer);
            t_frmCmds1.ShowDialog();
        }

        private void mitemGetBritetoBasName_Click(object sender, EventArgs e)
        {
            string buf_bn1 = "";
            string buf_dn1 = "";
            // Debug only: shows the raw and the transformed name from the current list text.
            // Outside debug the handler does nothing.
            if (GlobalUtilityVar.GIsDebug)
            {
                buf_bn1 = Act_LtT_GetBritetoName(Act_Get_lstPrinter_Text_TrimIsN(), true, ref buf_dn1);
                GlobalCmnVar.ShowDefMsg("Test - BritetoDefName:" + buf_dn1 + ",BritetoBasName:" + buf_bn1);
            }
        }

    }
}
