/*
 * Runs two printer maintenance actions, label or sensor auto-learn and restore to factory
 * settings, as static helpers that receive a printer, its PrinterGDS wrapper, a model name and
 * option flags. Each public action calls Action_Do_Start, then its worker, then Action_Do_Stop in
 * a finally block. So buffer clearing, protocol query and port opening happen first, and the port
 * can be closed even when the worker throws. Each worker first offers the request to
 * GlobalDevBriteto through a ref flag. Only when that flag stays false does the worker pick a
 * command from model-name lists, the GDS flag and the printer's protocol number. It then writes
 * raw bytes or triggers a PrinterGDS action.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Every member is static and no field is declared, so all state comes in through parameters or
    /// the global lists and variables the methods read.
    /// </summary>
    public class FormAdvancedSettings_OrSubFormMainA
    { 
        #region 創建必要物
        /// <summary>
        /// Builds a new PrinterGDS around the given printer on each call; nothing is cached here,
        /// so the caller keeps the instance and passes it as tmpf_P_GDS to the action methods.
        /// </summary>
        public static PrinterGDS CreatePrinterGDS(BasePrinter tmpf_print)
        {
            return new PrinterGDS(tmpf_print);
        }
        #endregion

        #region Get,IsShowControl
        /// <summary>
        /// The result is what callers supply as tmpf_IsGDS; it is true only when the name is found
        /// in GlobalConst.IsGDS.
        /// </summary>
        public static bool GetIsGDS(string tmpf_PrinterName)
        {

            return GlobalConst.IsGDS.Contains(tmpf_PrinterName);
        }
          


        #endregion

        #region var

        #endregion
        #region Do:Self

        /// <summary>
        /// Prepares the printer in a fixed order: clear stale read data, query and store the
        /// protocol, read SupportBidi, and last open the port. Each step runs only when its own
        /// flag is true, so any mix of flags is allowed.
        /// </summary>
        public static void Action_Do_Start(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , PrinterGDS tmpf_P_GDS
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            , bool tmpf_ToSupportBidi
                                                            )
        {
            // Only this step checks for a null printer; with a null printer and the flag set,
            // clearing is simply skipped.
            if (tmpf_ToClearReadBuf)
            {
                if (tmpf_printer != null)
                {
                    tmpf_printer.ReadOldData();
                }
            }
            if (tmpf_ToSet_iWhichProtocol)
            {
                // The queried protocol number is stored on the printer. Both workers below read
                // iWhichProtocol to choose their commands, so with this flag false they use
                // whatever value the printer already held.
                tmpf_printer.iWhichProtocol = tmpf_printer.QueryProtocol();

                BRITETO.Printer.GlobalDevBriteto.Get_iWhichProtocol_IsGet();

                // Marks in the shared device layer that the protocol has been obtained, after the
                // value is stored on the printer.
                BRITETO.Printer.GlobalDevBriteto.Set_iWhichProtocol_IsGet(true);

            }
            if (tmpf_ToSupportBidi)  //舊code都是用在提升速度
            {
                bool tmpMy = false;
                tmpMy = tmpf_printer.SupportBidi;
            }
            // OpenPort is called only when the port is not already open, so a port opened earlier
            // is reused as it is.
            if (tmpf_ToOpenPort)
            {
                if (!tmpf_printer.IsPortOpen) { tmpf_printer.OpenPort(); }
            }
        }
        /// <summary>
        /// Closes an open port on a non-null printer, only when the flag is set.
        /// </summary>
        public static void Action_Do_Stop(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            )
        {
            // Pass the same tmpf_ToOpenPort used for Action_Do_Start. With false, a port that a
            // worker opened itself in the raw-byte branches stays open after the action.
            if (tmpf_ToOpenPort)
            {
                if (tmpf_printer != null)
                {
                    if (tmpf_printer.IsPortOpen) { tmpf_printer.ClosePort(); }
                }
            }
        }


        #endregion

        #region btnStartLearn_Click

        #region OKCancel
        /// <summary>
        /// Entry point for auto-learn. Example: with tmpf_ToOpenPort true, the port is opened
        /// before the worker and closed in the finally block, even if WriteData throws.
        /// </summary>
        public static void Action_Do_btnStartLearn(bool tmpf_ToOpenPort
                                                    , BasePrinter tmpf_printer
                                                    , PrinterGDS tmpf_P_GDS
                                                    , string tmpf_PrinterName
                                                    , bool tmpf_IsGDS
                                                    , bool tmpf_ToSet_iWhichProtocol
                                                    , bool tmpf_ToClearReadBuf
                                                    , bool tmpf_ToSupportBidi
                                                    )
        {
            try
            {
                Action_Do_Start(tmpf_ToOpenPort, tmpf_printer, tmpf_P_GDS, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf, tmpf_ToSupportBidi);
                Action_Do_btnStartLearn_1(tmpf_ToOpenPort, tmpf_printer, tmpf_P_GDS, tmpf_PrinterName, tmpf_IsGDS, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf, tmpf_ToSupportBidi);
            }
            finally
            {
                Action_Do_Stop(tmpf_ToOpenPort, tmpf_printer);
            }
        }
        #endregion

        #region 執行Action_Do_btnStartLearn_1
        /// <summary>
        /// Chooses one of five learn kinds, then performs it. GlobalDevBriteto.DoStartLearn gets
        /// the first attempt and can take over the whole request by setting the ref flag.
        /// tmpf_ToOpenPort, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf and tmpf_ToSupportBidi
        /// are accepted here but not read.
        /// </summary>
        public static void Action_Do_btnStartLearn_1(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , PrinterGDS tmpf_P_GDS
                                                            , string tmpf_PrinterName
                                                            , bool tmpf_IsGDS
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            , bool tmpf_ToSupportBidi
                                                            )
        {




            // tmpB starts false so the device layer always runs; if it sets tmpB to true, the
            // fallback selection and the send step below are skipped entirely.
            bool tmpB = false;
            string tmpAppendZplDots = "";

            if (tmpB == false)
            {

                BRITETO.Printer.GlobalDevBriteto.DoStartLearn(ref tmpB, tmpf_printer, ref tmpAppendZplDots);

            }

            if (tmpB == false)
            {
                // Every branch below assigns one of the five handled kinds; only a debug override
                // to another value reaches the send step with nothing to do.
                int tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_000_Unknown;
                // Checks run in order: N31 list, paper-learn list, GDS flag, then protocol. A name
                // on several lists takes the first match, so a GDS model on the paper-learn list
                // gets LabelAutoLearn_005, not 001.
                if (GlobalConst.FTN_IsbtnStartLearn_N31.Contains(tmpf_PrinterName))
                {
                        tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_001;
                        // The message helper receives the whole list plus a message type, not the
                        // printer name.
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_IsbtnStartLearn_N31
                                                        , GlobalConstVar.CV_ShowMsgContainsType_01_Briteto
                        );
                }
                else if (GlobalConst.FTN_IsbtnStartLearn__Do_PaperLearn.Contains(tmpf_PrinterName))
                {
                        tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_005;
                        GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.FTN_IsbtnStartLearn__Do_PaperLearn
                                                        , GlobalConstVar.CV_ShowMsgContainsType_01_Briteto
                        );
                }
                else if (tmpf_IsGDS == true)
                {
                    // GDS printers that are on neither list get the calibrate-sensor action,
                    // without a message.
                    tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_001;
                }
                else
                {
                    // Only this non-GDS branch opens the port inside the worker. Its raw WriteData
                    // commands follow, and the port stays open unless Action_Do_Stop closes it.
                    if (!tmpf_printer.IsPortOpen) { tmpf_printer.OpenPort(); }

                    // The 1202 list is checked before the protocol number, so a listed model gets
                    // LabelAutoLearn_002 whatever its protocol.
                    if (GlobalConst.IsbtnStartLearn_1202.Contains(tmpf_PrinterName))
                    {
                            tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_002;
                            GlobalCmnDalnerixVar.ShowMsg_Contains(GlobalConst.IsbtnStartLearn_1202
                                                            , GlobalConstVar.CV_ShowMsgContainsType_01_Briteto
                            );
                    }
                    else
                    {

                        // Protocol 1 and any value other than 4 both map to LabelAutoLearn_003;
                        // only the message text differs, and it is empty in the fallback. Example:
                        // protocol 0 gives 003.
                        if (tmpf_printer.iWhichProtocol == 1)
                        {
                            tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_003;
                            GlobalCmnDalnerixVar.ShowMsg_Contains("tmpf_printer.iWhichProtocol == TSPL_PROTOCOL ,,1"
                                                            , GlobalConstVar.CV_ShowMsgContainsType_02_OtherBriteto
                                                            );
                        }
                        else if (tmpf_printer.iWhichProtocol == 4)
                        {
                            tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_004;
                            GlobalCmnDalnerixVar.ShowMsg_Contains("tmpf_printer.iWhichProtocol == 4"
                                                            , GlobalConstVar.CV_ShowMsgContainsType_02_OtherBriteto
                                                            );
                        }
                        else
                        {
                            tmpLabelAutoLearn = GlobalConstVar.LabelAutoLearn_003;
                            GlobalCmnDalnerixVar.ShowMsg_Contains(""
                                                            , GlobalConstVar.CV_ShowMsgContainsType_02_OtherBriteto
                                                            );
                        }
                    }
                }
               
                // In debug mode an input box, pre-filled with the current kind, lets a tester
                // replace the chosen value before anything is sent.
                if (GlobalUtilityVar.GIsDebug == true)
                {
                    tmpLabelAutoLearn = (int)GlobalUtilityVar.Test_MyInputBox_GetTypeAsInt("LabelAutoLearnType:", "Title:Test - LabelAutoLearnType", tmpLabelAutoLearn.ToString());
                }


                // Kinds 001 and 005 go through PrinterGDS actions. Kinds 002 to 004 write fixed
                // byte sequences through WriteData on the printer.
                if (tmpLabelAutoLearn == GlobalConstVar.LabelAutoLearn_001)
                {
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_calibrate_sensor);
                }
                else if (tmpLabelAutoLearn == GlobalConstVar.LabelAutoLearn_002)
                {
                    Byte[] tmpData = new Byte[] { 0x12, 0x02 };
                    tmpf_printer.WriteData(tmpData, tmpData.Length);
                }
                else if (tmpLabelAutoLearn == GlobalConstVar.LabelAutoLearn_003)
                {
                    Byte[] tmpData = new Byte[] { 0x5A, 0x5A, 0x5A, 0x4C, 0x45, 0x41, 0x52, 0x4E, 0x0D, 0x0A };   // "ZZZLEARN" CR LF
                    tmpf_printer.WriteData(tmpData, tmpData.Length);
                }
                else if (tmpLabelAutoLearn == GlobalConstVar.LabelAutoLearn_004)
                {
                    Byte[] tmpData = new Byte[] { 0x7E, 0x4A, 0x43, 0x0D, 0x0A }; // "~JC" CR LF
                    tmpf_printer.WriteData(tmpData, tmpData.Length);
                }
                else if (tmpLabelAutoLearn == GlobalConstVar.LabelAutoLearn_005)
                {
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_paper_learn);
                }
            }
        }
        #endregion

        #endregion

        #region btnFactorySetting_Click

        /// <summary>
        /// Entry point for factory reset, with the same Start, worker, and Stop-in-finally sequence
        /// as auto-learn.
        /// </summary>
        public static void Action_Do_btnFactorySetting(bool tmpf_ToOpenPort
                                                        , BasePrinter tmpf_printer
                                                        , PrinterGDS tmpf_P_GDS
                                                        , string tmpf_PrinterName
                                                        , bool tmpf_IsGDS
                                                        , bool tmpf_ToSet_iWhichProtocol
                                                        , bool tmpf_ToClearReadBuf
                                                        , bool tmpf_ToSupportBidi
                                                        )
        {
            try
            {
                Action_Do_Start(tmpf_ToOpenPort, tmpf_printer, tmpf_P_GDS, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf, tmpf_ToSupportBidi);
                Action_Do_btnFactorySetting_1(tmpf_ToOpenPort, tmpf_printer, tmpf_P_GDS, tmpf_PrinterName, tmpf_IsGDS, tmpf_ToSet_iWhichProtocol, tmpf_ToClearReadBuf, tmpf_ToSupportBidi);
            }
            finally
            {
                Action_Do_Stop(tmpf_ToOpenPort, tmpf_printer);
            }
        }

        /// <summary>
        /// Asks for confirmation, then tries GlobalDevBriteto, then the Type1 and Type2 model
        /// lists, then the GDS and protocol fallback, and finally shows a restart or success
        /// message.
        /// </summary>
        public static void Action_Do_btnFactorySetting_1(bool tmpf_ToOpenPort
                                                            , BasePrinter tmpf_printer
                                                            , PrinterGDS tmpf_P_GDS
                                                            , string tmpf_PrinterName
                                                            , bool tmpf_IsGDS
                                                            , bool tmpf_ToSet_iWhichProtocol
                                                            , bool tmpf_ToClearReadBuf
                                                            , bool tmpf_ToSupportBidi
                                                            )
        {

            DialogResult tDlgR;
            // The dialog appears after Action_Do_Start has already run. If the user answers No,
            // nothing is sent, but a port opened by Start is still closed by Action_Do_Stop.
            tDlgR = MessageBox.Show(MyResources.RestoreFactorySetting, MyResources.note, MessageBoxButtons.YesNo);



            if (tDlgR == DialogResult.Yes)
            {
                bool tmpB = false;
                string tmpStr = "";

                // The device layer again gets the first attempt; a true tmpB skips both list
                // checks and the protocol fallback.
                if (tmpB == false)
                {
                    BRITETO.Printer.GlobalDevBriteto.DoRestoreFactorySetting(ref tmpB, tmpf_printer, ref tmpStr);
                }
                byte[] data;
                if (tmpB == false)
                {
                    // The Type1 and Type2 lists take priority over the GDS flag and the protocol.
                    // Both set tmpB, so the fallback block does not also send a reset.
                    if (GlobalConst.FTN_Factory_default_Type1.Contains(tmpf_PrinterName))
                    {
                        if (tmpf_printer.IsPortOpen==false)
                        {
                            tmpf_printer.OpenPort();
                        }
                        //1B 21 52 SetFactoryDefault
                        data = new byte[] { 0x1B, 0x21, 0x52 };
                        tmpf_printer.WriteData(data, data.Length);
                        tmpB = true;
                    }
                    else if (GlobalConst.FTN_Factory_default_Type2.Contains(tmpf_PrinterName))
                    {
                        // This path uses tmpf_P_GDS even when tmpf_IsGDS is false, so listed
                        // models need a non-null wrapper.
                        tmpf_P_GDS.DoActive(PrinterGDS.DO_factory_default);
                        tmpB = true;
                    }
                }
                // When the printer is not GDS and its protocol is neither 0 nor 1, nothing is sent
                // here, and the messages below do not appear.
                if (tmpB == false)
                {
                    // Fallback order: GDS flag first, then protocol 0 with model-specific bytes,
                    // then protocol 1. Each raw-byte path opens the port itself when it is closed.
                    if (tmpf_IsGDS)
                    {

                        tmpf_P_GDS.DoActive(PrinterGDS.DO_factory_default);
                    }
                    else if (tmpf_printer.iWhichProtocol == 0)
                    {
                        if (tmpf_printer.IsPortOpen == false)
                        {
                            tmpf_printer.OpenPort();
                        }
                        // A name on several of these lists gets the first matching sequence.
                        // Example: a protocol-0 model on none of them gets the default two bytes
                        // on the else branch.
                        if (GlobalConst.IsbtnMPT725ParaSet.Contains(tmpf_PrinterName))
                        {
                            {
                                data = new byte[] { 0x1B, 0x1B, 0x82 };
                            }
                        }


                        else if (GlobalConst.IsbtnFactorySetting_1265.Contains(tmpf_PrinterName))
                        {
                            data = new byte[] { 0x12, 0x65 };
                        }
                        else if (GlobalConst.RestoreFactory_PPTIIA.Contains(tmpf_PrinterName))
                        {
                            data = new byte[] { 0x12, 0x72 };
                        }
                        else
                        {
                            data = new byte[] { 0x12, 0x52 };
                        }
                        tmpf_printer.WriteData(data, data.Length);
                    }

                    else if (tmpf_printer.iWhichProtocol == 1)
                    {
                        if (tmpf_printer.IsPortOpen == false)
                        {
                            tmpf_printer.OpenPort();
                        }
                        data = new byte[] { 0x1B, 0x21, 0x52 };
                        tmpf_printer.WriteData(data, data.Length);
                    }
                    else
                    {
                        return;
                    }
                }

                // Runs after every path that sent the reset. Models on the restart
                // list are reset and the user is told to wait. Names on the no-message list get no
                // confirmation.
                if (GlobalConst.FactoryRestart.Contains(tmpf_PrinterName))
                {
                    // The restart action goes through tmpf_P_GDS regardless of tmpf_IsGDS, so a
                    // null wrapper would throw for any name on FactoryRestart.
                    tmpf_P_GDS.DoActive(PrinterGDS.DO_reset_printer);
                    MessageBox.Show(MyResources.WaitForRestart);
                }
                else if (!GlobalConst.RestoreFacNoMsg.Contains(tmpf_PrinterName))
                {
                    // A name on both FactoryRestart and RestoreFacNoMsg gets the restart and the
                    // wait message, because FactoryRestart is checked first.
                    MessageBox.Show(MyResources.SavingSettingOK);
                }
            }
        }
        #endregion


    }

}
