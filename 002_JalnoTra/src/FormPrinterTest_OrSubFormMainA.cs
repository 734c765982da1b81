/*
 * Prints a printer's self-test or configuration page, and opens a text print test dialog, through
 * static helpers. The config action wraps its worker in Action_Do_Start and Action_Do_Stop with
 * try/finally. The worker tries strategies in a fixed order, each guarded by tmpIsDo. First a
 * numbered command run through GlobalCmdsVar, then a hex command chosen by the current device's
 * permission value, then two FTN model-feature lookups. Last comes a choice by model lists and
 * protocol number. tmpPrintConfigInfoType records which path ran; it is shown through ShowMsg_Type
 * only in the final raw-byte branch.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BRITETO.Printer;
using System.Collections.Concurrent;

namespace JalnoTra
{
    /// <summary>
    /// All members are static and there are no fields; callers supply the printer, its PrinterGDS
    /// wrapper and the model name on each call.
    /// </summary>
    public class FormPrinterTest_OrSubFormMainA
    {

        #region 創建必要物
        /// <summary>
        /// Returns a new wrapper each time; the same instance should be passed as tmpf_P_GDS so the
        /// GDS actions in the worker have a target.
        /// </summary>
        public static PrinterGDS CreatePrinterGDS(BasePrinter tmpf_print)
        {
            return new PrinterGDS(tmpf_print);
        }
        #endregion



        #region var
        #endregion
        #region func

        /// <summary>
        /// Same membership test on GlobalConst.IsGDS as the advanced-settings helper; callers pass
        /// its result as tmpf_IsGDS.
        /// </summary>
        public static bool GetIsGDS(string tmpf_PrinterName)
        {
            
            return GlobalConst.IsGDS.Contains(tmpf_PrinterName);
        }

        /// <summary>
        /// This order differs from the advanced-settings version: the port is opened first, then
        /// the protocol is queried, then old read data is cleared. The protocol is handed to a
        /// dedicated setter rather than assigned directly.
        /// </summary>
        public static void Action_Do_Start(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            )
        {
            if (tmpf_ToOpenPort)
            {
                if (!tmpf_printer.IsPortOpen) { tmpf_printer.OpenPort(); }
            }
            if (tmpf_ToSet_iWhichProtocol)
            {
                int tmpSet = 0;
                tmpSet = tmpf_printer.iWhichProtocol;
                // The queried value goes to Set_iWhichProtocol_01_PrinterTest_PrintText; the
                // worker's final switch reads iWhichProtocol, so the protocol branch taken there
                // depends on the printer's stored value.
                tmpf_printer.Set_iWhichProtocol_01_PrinterTest_PrintText(tmpf_printer.QueryProtocol());
            }
            if (tmpf_ToClearReadBuf)
            {
                tmpf_printer.ReadOldData();
            }
        }
        /// <summary>
        /// Closes the port only when the flag is set, the printer is not null and the port is open;
        /// any other combination leaves the port as it is.
        /// </summary>
        public static void Action_Do_Stop(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            )
        {
            if (tmpf_ToOpenPort)
            {
                if (tmpf_printer != null)
                {
                    if (tmpf_printer.IsPortOpen) { tmpf_printer.ClosePort(); }
                }
            }
        }


        /// <summary>
        /// Entry point for printing the configuration page. Start runs inside the try, so a failure
        /// while opening the port still reaches Action_Do_Stop.
        /// </summary>
        public static void Action_Do_btnPrintConfigInfo(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , PrinterGDS tmpf_P_GDS
                                                            , string tmpf_PrinterName
                                                            , bool tmpf_IsGDS
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            )
        {
            try
            {
                Action_Do_Start(tmpf_ToOpenPort, tmpf_printer, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf);
                // The worker receives false for tmpf_ToOpenPort; it never reads that parameter,
                // and closing the port stays with Action_Do_Stop in the finally block.
                Action_Do_btnPrintConfigInfo_1(false, tmpf_printer, tmpf_P_GDS, tmpf_PrinterName, tmpf_IsGDS, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf);
            }
            finally
            {
                Action_Do_Stop(tmpf_ToOpenPort, tmpf_printer);
            }
        }
        /// <summary>
        /// Each section runs only while tmpIsDo is false, so the first strategy that marks itself
        /// done skips all later ones. tmpPrintConfigInfoType is overwritten by whichever path runs
        /// and starts as CV_PrintConfigInfoType_000.
        /// </summary>
        public static void Action_Do_btnPrintConfigInfo_1(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , PrinterGDS tmpf_P_GDS
                                                            , string tmpf_PrinterName
                                                            , bool tmpf_IsGDS
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            )
        {
            int tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_000;
            bool tmpShowMsg = false;
            string tmpShowMsgPreTitle = "Test:PrintConfigInfoType=";
            bool tmpB = false;
            string tmpFTNVal = "";
            string tmpStr = "";
            bool tmpIsDo = false;

            tmpIsDo = false;
            #region PrintTextData
            if (tmpIsDo == false)
            {
                // The numbered-command strategy is skipped for models on
                // FTN_N_SelfTest_CodeStyle__02_Db, which go straight to the later sections.
                if (!GlobalConst.FTN_N_SelfTest_CodeStyle__02_Db.Contains(tmpf_PrinterName))
                {
                    bool tmpExecute = false;
                    string tmpCmdNo = GlobalConstVar.CV_CmdNo_CMD9999030101;

                    #region ##Cmds_BritetoExecuteCmdByNo 使用到的變數

                    int xInInt1 = 0;
                    string xInStr1 = "";
                    int xInInt2 = 0;
                    string xInStr2 = "";
                    int xInInt3 = 0;
                    string xInStr3 = "";
                    int xInInt4 = 0;
                    string xInStr4 = "";
                    int xInInt5 = 0;
                    string xInStr5 = "";
                    int xInInt6 = 0;

                    int xRetInt1 = 0;
                    string xRetStr1 = "";
                    int xRetInt2 = 0;
                    string xRetStr2 = "";
                    int xRetInt3 = 0;
                    string xRetStr3 = "";
                    int xRetInt4 = 0;
                    string xRetStr4 = "";
                    int xRetInt5 = 0;
                    string xRetStr5 = "";
                    int xRetInt6 = 0;

                    #endregion

                    // tmpIsOpenPort is the inverse of IsPortOpen: true exactly when the port is
                    // currently closed. It is the second argument the command runner receives.
                    bool tmpIsOpenPort = false;

                    if (tmpf_printer.IsPortOpen) { tmpIsOpenPort = false; }
                    else { tmpIsOpenPort = true; }

                    // The runner reports through ref tmpIsDo whether the command was carried out;
                    // the input values passed here are all zero or empty strings.
                    tmpExecute = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(tmpCmdNo, tmpIsOpenPort
                                                                    , ref tmpIsDo

                                                                    , xInInt1
                                                                    , xInStr1
                                                                    , xInInt2
                                                                    , xInStr2
                                                                    , xInInt3
                                                                    , xInStr3
                                                                    , xInInt4
                                                                    , xInStr4
                                                                    , xInInt5
                                                                    , xInStr5
                                                                    , xInInt6

                                                                    , ref xRetInt1
                                                                    , ref xRetStr1
                                                                    , ref xRetInt2
                                                                    , ref xRetStr2
                                                                    , ref xRetInt3
                                                                    , ref xRetStr3
                                                                    , ref xRetInt4
                                                                    , ref xRetStr4
                                                                    , ref xRetInt5
                                                                    , ref xRetStr5
                                                                    , ref xRetInt6
                                                                     );
                    // Only tmpIsDo decides success here. When it is true, the type becomes 001 and
                    // every later section is skipped.
                    if (tmpIsDo == true)
                    {
                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_001;
                    }

                      
                    
                }
            
            }
            #endregion
            #region 新增的插斷 大部份是UTILITIES指令

            if (tmpIsDo == false)
            {
                // Chosen by the permission value of GlobalCmnDalnerixVar.CurrBriteto. For the
                // 1B1B00 kind, the hex string from GetCommandHexStr_PrintConfigInfo_L5 is
                // converted to bytes and sent with DirectIO.
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0301000001_PrintConfigInfo_Type == GlobalConstVar.CV_PmsRes_PrintConfigInfo_Type_03_1B1B00)
                {
                    //此部份為舊code
                    string tmpStr01 = "";
                    int tmpLen01 = 0;
                    byte[] tmpData = null;
                
                    tmpStr01 = GlobalCommands.GetCommandHexStr_PrintConfigInfo_L5();
                    // The byte count is taken from the hex string itself, so the converted array
                    // matches the command's length.
                    tmpLen01 = GlobalCmnVar.GetHexadecimalStrNum(tmpStr01);
                    tmpData = GlobalCmnVar.HexadecimalStr2Bytes(tmpStr01, tmpLen01);
                    tmpf_printer.DirectIO(tmpData, 0, tmpData.Length);
                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_002;
                    tmpIsDo = true;
                }
                else if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0301000001_PrintConfigInfo_Type == GlobalConstVar.CV_PmsRes_PrintConfigInfo_Type_01_UTILITIES__R_SELFPRINT)
                {
                }

            }
            #endregion
            #region isftn"C_SELF" 部份 
            if (tmpIsDo == false)
            {
                // The model name is mapped through ModelName2ModelName before the FTN lookup. Only
                // the bool result is checked here, not the value returned in tmpFTNVal.
                tmpB = GlobalDalnerixFuncFTN.GetFTNIsByModelName(
                                     GlobalCmnDalnerixVar.ModelName2ModelName(tmpf_PrinterName)
                                     , GlobalConstVar.CFTNNo_IsbtnPrintConfigInfo_Type01, ref tmpFTNVal);
                if (tmpB == true)
                {
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_configguration_page);

                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_003;
                    tmpIsDo = true;
                }
            }
            #endregion
            #region isftn"L_MLOQ" 部份
            if (tmpIsDo == false)
            {
                tmpB = GlobalDalnerixFuncFTN.GetFTNIsByModelName(
                                                        GlobalCmnDalnerixVar.ModelName2ModelName(tmpf_PrinterName)
                                                        , GlobalConstVar.CFTNNo_IsbtnPrintConfigInfo_Type02
                                                        , ref tmpFTNVal);
                if (tmpB == true)
                {
                    // Reads the protocol parameter from the printer through Command_Key, using
                    // slot 0 when GlobalConst.IsFactory is true and slot 1 otherwise.
                    Command_Key cmdKey = new Command_Key(tmpf_printer);
                    byte No = 1, Value = 0;
                    No = (byte)(GlobalConst.IsFactory ? 0 : 1);
                    cmdKey.GetVal(No, Command_Key.PARA_protocol, ref Value);
                    // The command is sent only when the read value is 1. For any other value
                    // tmpIsDo stays false, so the final section still runs for this model.
                    if (Value == 1)
                    {
                        byte[] data = new byte[] { 29, 40, 65, 0X02, 0x00, 0, 2 };
                        tmpf_printer.DirectIO(data, 0, data.Length);
                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_004;
                        tmpIsDo = true;
                    }
                }
            }
            #endregion
            #region 由調查IsbtnPrintConfigInfo()得知
            if (tmpIsDo == false)
            {
                // Final strategy, tried in order: T300PRO list, GDS flag, ZPL list, then raw bytes
                // chosen by the serial lists and the protocol. These branches leave tmpIsDo
                // unchanged, since nothing runs after them.
                if (GlobalConst.SelfTest_T300PRO.Contains(tmpf_PrinterName))
                {
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_configguration_page);
                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_005;
                }
                else if (tmpf_IsGDS)
                {
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_configguration_page);
                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_006;
                }
                else if (GlobalConst.ZPL_PrinterList.Contains(tmpf_PrinterName))
                {
                        // ZPL models get a text command encoded as ASCII and sent with WriteData;
                        // the raw-byte branches below use DirectIO instead.
                        tmpStr = "~WC\r\n";
                        byte[] data = System.Text.Encoding.GetEncoding("ASCII").GetBytes(tmpStr);

                        tmpf_printer.WriteData(data, data.Length);
                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_007;
                }
                else
                {
                    byte[] data;
                    // The PPTII_Serial and PrintSelf_T260 lists are checked before the protocol,
                    // so listed models get their fixed bytes whatever iWhichProtocol holds.
                    if (GlobalConst.PPTII_Serial.Contains(tmpf_PrinterName))
                    {
                        data = new byte[] { 0x12, 0x57 };

                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_008;

                    }
                    else if (GlobalConst.PrintSelf_T260.Contains(tmpf_PrinterName))
                    {
                         data = new byte[]{ 0x1B, 0x1B,0x00};

                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_009;
                    }
                    else
                    {

                        // Unrecognised protocol values go to default, which sends the same bytes
                        // as the protocol-0 fallback. Example: protocol 5 sends those seven bytes
                        // and records type 018 instead of 016.
                        switch (tmpf_printer.iWhichProtocol)
                        {
                            case 1:
                                {
                                    data = new byte[] { 0x53, 0x45, 0x4c, 0x46, 0x54, 0x45, 0x53, 0x54, 0x0d, 0x0a };

                                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_010;
                                    break;
                                }
                            case 3:
                                {
                                    // Both protocol-3 variants are three text lines, each ended by
                                    // CR LF and encoded as ASCII; only the middle keyword and the
                                    // recorded type differ.
                                    if (GlobalConst.PrintSelf_N31.Contains(tmpf_PrinterName))
                                    {
                                        tmpStr = "! UTILITIES" + "\r" + "\n" + "SELFTEST" + "\r" + "\n" + "PRINT" + "\r" + "\n";
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_011;
                                        
                                    }
                                    else
                                    {
                                        tmpStr = "! UTILITIES" + "\r" + "\n" + "R-SELFPRINT" + "\r" + "\n" + "PRINT" + "\r" + "\n";
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_012;
                                    }
                                    data = System.Text.Encoding.GetEncoding("ASCII").GetBytes(tmpStr);
                                    break;
                                }
                            case 0:
                                {
                                    if (GlobalConst.ZPL_PrinterList.Contains(tmpf_PrinterName))
                                    {
                                        data = new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_013;
                                    }
                                    else if (GlobalConst.IsbtnMPT725ParaSet.Contains(tmpf_PrinterName))
                                    {
                                        data = new byte[] { 0x1B, 0x1B, 0x08 };
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_014;
                                    }
                                    else if (GlobalConst.CBVVPrintBC.Contains(tmpf_PrinterName))
                                    {
                                        data = new byte[] { 0x1B, 0x1B, 0x07 };
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_015;
                                    }
                                    else
                                    {
                                        data = new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };
                                        tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_016;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    data = new byte[] { 0X1B, 0X1E, 0X7B, 0X7D, 0x00 };
                                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_017;
                                    
                                    break;
                                }
                            default:
                                {
                                    data = new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };
                                    tmpPrintConfigInfoType = GlobalConstVar.CV_PrintConfigInfoType_018;
                                    break;
                                }
                        }
                    }
                    // Every branch of this else block assigns data before this point. The message
                    // with the recorded type is shown only here, so the earlier strategies show
                    // none.
                    tmpf_printer.DirectIO(data, 0, data.Length);
                    GlobalCmnDalnerixVar.ShowMsg_Type(tmpShowMsgPreTitle, tmpPrintConfigInfoType, ref tmpShowMsg);
                }
            }

            #endregion

        }

        /// <summary>
        /// Overload taking only the printer: it opens FormPrintTextTest as a modal dialog, passing
        /// the printer's protocol number through SetIsESC and then the printer itself. It neither
        /// opens nor closes the port.
        /// </summary>
        public static void Action_Do_btnPrintConfigInfo(BasePrinter tmpf_printer)
        {

            FormPrintTextTest frm = new FormPrintTextTest();
            frm.SetIsESC(tmpf_printer.iWhichProtocol);
            frm.SetPrinter(tmpf_printer);
            frm.ShowDialog();
        }


        #endregion

    }


}
