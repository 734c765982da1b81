/*
 * Builds a dialog of seventeen rows (protocol, serial port, RJ45 serial port, three print
 * behaviours and three Bluetooth settings), each a label plus a combo bound to a getter and a
 * setter. Loading runs Action_DoRead: the Bluetooth block is fetched first into a shared buffer,
 * then each getter fills its combo, enabling it only on success, and the shown text becomes the
 * row's baseline. Action_DoWrite unlocks the parameters, sends enabled rows whose text left the
 * baseline until one fails, saves the parameter zone, then sends the Bluetooth buffer if a
 * Bluetooth setter edited it. Both open the port only when it was closed and close only what they
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITETO.Printer;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// Parameter dialog of every model without a dialog of its own: one row per device setting
    /// that GlobalDevBriteto reads and writes. A row the printer does not answer stays disabled,
    /// and Write sends only the rows whose shown value differs from the one read.
    /// WhichProtocol comes in as the protocol the printer runs and goes out changed only by a
    /// protocol write.
    /// </summary>
    public class FormSetting_Seagull : Form
    {
        /// <summary>
        /// A row getter returns whether the device answered; that result becomes the combo's
        /// Enabled state, and the value comes back as text through ref.
        /// </summary>
        protected delegate bool TGetVal(int tmpfNumKeyType, ref string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1);
        /// <summary>
        /// A row setter returns false to stop Action_DoWrite at that row; tmpfTip1 then carries the
        /// text shown under the row's failure message.
        /// </summary>
        protected delegate bool TSetVal(int tmpfNumKeyType, string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1);
        /// <summary>
        /// Fills a row's value-to-title list; receiving it by ref lets the delegate swap in a
        /// shared dictionary instead of filling the new one.
        /// </summary>
        protected delegate void TGetInfo(ref Dictionary<string, string> tmpfDict1);

        class ParaRow
        {
            public string Title;
            public int NumKeyType;
            public TGetVal GetVal;
            public TSetVal SetVal;
            public Dictionary<string, string> Dict;//value -> title; null for free text
            public ComboBox Cmb;
            /// <summary>
            /// Combo text after the last read or successful write; Action_DoWrite sends the row
            /// only when the combo text differs from it.
            /// </summary>
            public string ReadText;
        }

        /// <summary>
        /// Starts at ESC unless a constructor sets it, and changes only in SetProtocol after a
        /// protocol is sent.
        /// </summary>
        public int WhichProtocol = BasePrinter.ESC_PROTOCOL;
        public bool IsFactory = false;
        public bool IsCustomer = true;

        /// <summary>
        /// Null until SetPrinter runs; Action_DoRead and Action_DoWrite use it without a null
        /// check, so it must be set before the form loads.
        /// </summary>
        protected BasePrinter printer;
        /// <summary>
        /// Built by SetPrinter on the same printer as kicd and passed to every row getter and
        /// setter.
        /// </summary>
        PrinterGDS pg;
        Command_Key kicd;
        protected Button btnRead = new Button();
        protected Button btnWrite = new Button();

        /// <summary>
        /// Rows in the order AddRow received them, which fixes both their place on the form and the
        /// order of reads and writes.
        /// </summary>
        List<ParaRow> M_Rows = new List<ParaRow>();
        /// <summary>
        /// Protocol number as text to protocol name; the protocol row shows this same instance, and
        /// SetProtocol looks the name up in it for string-key models.
        /// </summary>
        Dictionary<string, string> M_DictProtocol = new Dictionary<string, string>();

        //蓝牙设置在 12 62 参数块中
        byte[] M_BtData = new byte[256];
        /// <summary>
        /// Bluetooth fields decoded from M_BtData after a good read; the Bluetooth getters read
        /// from here, not from the device.
        /// </summary>
        DevData M_BtDevData = new DevData();
        /// <summary>
        /// Set only by a successful block read; the three Bluetooth getters return it, so their
        /// combos stay disabled when the read failed.
        /// </summary>
        bool M_BtReadOk = false;
        /// <summary>
        /// Raised by any Bluetooth setter and cleared at the start of each write, so the block is
        /// sent only when this write edited it.
        /// </summary>
        bool M_BtChanged = false;

        /// <summary>
        /// Needs GlobalCmnDalnerixVar.CurrBriteto for the option lists but no printer; the rows are
        /// the same for every model, and the printer comes later through SetPrinter.
        /// </summary>
        public FormSetting_Seagull()
        {
            BritetoBase tmpfBB = GlobalCmnDalnerixVar.CurrBriteto;
            int tmpfTop;

            // Keys are protocol numbers as text, so SetProtocol can turn the selected key back
            // into a number with byte.Parse and int.Parse.
            M_DictProtocol.Add(BasePrinter.ESC_PROTOCOL.ToString(), GlobalConstVar.CProtocolStr_Esc);
            M_DictProtocol.Add(BasePrinter.TSPL_PROTOCOL.ToString(), GlobalConstVar.CProtocolStr_Tspl);
            M_DictProtocol.Add(BasePrinter.STAR_PROTOCOL.ToString(), "STAR");
            M_DictProtocol.Add(BasePrinter.CPCL_PROTOCOL.ToString(), GlobalConstVar.CProtocolStr_Cpcl);
            M_DictProtocol.Add("4", GlobalConstVar.CProtocolStr_Zpl);
            // Key type 0 because the protocol getter and setter ignore it; the info delegate
            // replaces the row's new dictionary with M_DictProtocol itself.
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Protocol, 0, GetProtocol, SetProtocol, delegate (ref Dictionary<string, string> d) { d = M_DictProtocol; });

            // Baud-rate rows pass CV_NumKey_Int32 and the other serial rows CV_NumKey_Int08 as the
            // key type their getter and setter receive; the option lists come from the current
            // model.
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.SerialBaudRate, GlobalConstVar.CV_NumKey_Int32, GlobalDevBriteto.GetComBaudRate, GlobalDevBriteto.SetComBaudRate, tmpfBB.GetComBaudRateInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.SerialDataBits, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetComDataBit, GlobalDevBriteto.SetComDataBit, tmpfBB.GetComDataBitInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.SerialStopBits, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetComStopBit, GlobalDevBriteto.SetComStopBit, tmpfBB.GetComStopBitInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.SerialParity, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetComParityCheck, GlobalDevBriteto.SetComParityCheck, tmpfBB.GetComParityCheckInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.SerialFlowControl, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetComFlowControl, GlobalDevBriteto.SetComFlowControl, tmpfBB.GetComFlowControlInfo);

            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Rj45SerialBaudRate, GlobalConstVar.CV_NumKey_Int32, GlobalDevBriteto.GetRj45ComBaudRate, GlobalDevBriteto.SetRj45ComBaudRate, tmpfBB.GetRj45ComBaudRateInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Rj45SerialDataBits, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetRj45ComDataBit, GlobalDevBriteto.SetRj45ComDataBit, tmpfBB.GetRj45ComDataBitInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Rj45SerialStopBits, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetRj45ComStopBit, GlobalDevBriteto.SetRj45ComStopBit, tmpfBB.GetRj45ComStopBitInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Rj45SerialParity, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetRj45ComParityCheck, GlobalDevBriteto.SetRj45ComParityCheck, tmpfBB.GetRj45ComParityCheckInfo);
            //RJ45 流控没有自己的列表，值与串口流控相同
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.Rj45SerialFlowControl, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetRj45ComFlowControl, GlobalDevBriteto.SetRj45ComFlowControl, tmpfBB.GetComFlowControlInfo);

            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.FeedAfterPowerOn, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetFeedAfterPowerOn, GlobalDevBriteto.SetFeedAfterPowerOn, tmpfBB.GetFeedAfterPowerOnInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.AfterHeadClosed, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetTPHClosedMode, GlobalDevBriteto.SetTPHClosedMode, tmpfBB.GetTPHClosedModeInfo);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.PrintMode, GlobalConstVar.CV_NumKey_Int08, GlobalDevBriteto.GetPrintModeOrRibbonSw, GlobalDevBriteto.SetPrintModeOrRibbonSw, tmpfBB.GetPrintModeOrRibbonSwInfo);

            // No info delegate, so name and password are free-text combos; their getters read the
            // cached Bluetooth block and ignore the key type.
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.BluetoothName, 0, GetBtName, SetBtName, null);
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.BluetoothPassword, 0, GetBtPwd, SetBtPwd, null);
            // Pairing uses the model's on/off list; its getter turns the decoded flag into one of
            // those two values.
            AddRow(BRITETO.Printer.PrinterConfigure.ResourceMine.BluetoothSimplePairing, 0, GetBtSimplePairing, SetBtSimplePairing, tmpfBB.GetBtStateInfo);

            // Buttons go one step below the last row: rows start at 12 and are 28 apart, so with
            // 17 rows the last sits at 460 and the buttons at 20 + 17 × 28 = 496.
            tmpfTop = 20 + M_Rows.Count * 28;
            btnRead.Text = GlobalLangVar.SLang_All_00210102_11;//读取
            btnRead.SetBounds(215, tmpfTop, 110, 25);
            btnRead.Click += delegate { Action_DoRead(); };
            btnWrite.Text = GlobalLangVar.SLang_All_00210102_16;//设置
            btnWrite.SetBounds(335, tmpfTop, 110, 25);
            btnWrite.Click += delegate { Action_DoWrite(); };
            Controls.Add(btnRead);
            Controls.Add(btnWrite);

            Text = GlobalLangVar.SLang_Pos_00010024_11;
            // A width of 460 fits the combo column, which ends at 215 + 230 = 445; the height
            // leaves 37 below the button top, 533 for 17 rows.
            ClientSize = new Size(460, tmpfTop + 37);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The dialog works on this printer; it also becomes GlobalDevBriteto's current printer,
        /// which the protocol query uses.
        /// </summary>
        public void SetPrinter(BasePrinter tmpfPrinter)
        {
            printer = tmpfPrinter;
            // pg and kicd are rebuilt on each call, so a second SetPrinter moves every later read
            // and write to the new printer.
            pg = new PrinterGDS(tmpfPrinter);
            kicd = new Command_Key(tmpfPrinter);
            GlobalDevBriteto.MY_SetPrinter(tmpfPrinter);
            Text = GlobalLangVar.SLang_Pos_00010024_11 + " - " + tmpfPrinter.ModelName;
        }

        /// <summary>
        /// Each row sits 28 below the previous one, starting at 12, and its combo starts disabled
        /// until a read succeeds; with an info delegate the combo becomes a fixed list of titles,
        /// otherwise free text.
        /// </summary>
        void AddRow(string tmpfTitle, int tmpfNumKeyType, TGetVal tmpfGetVal, TSetVal tmpfSetVal, TGetInfo tmpfGetInfo)
        {
            ParaRow tmpfRow = new ParaRow();
            int tmpfTop = 12 + M_Rows.Count * 28;
            Label tmpfLbl = new Label();

            tmpfRow.Title = tmpfTitle;
            tmpfRow.NumKeyType = tmpfNumKeyType;
            tmpfRow.GetVal = tmpfGetVal;
            tmpfRow.SetVal = tmpfSetVal;
            tmpfRow.Cmb = new ComboBox();
            tmpfRow.Cmb.SetBounds(215, tmpfTop, 230, 21);
            tmpfRow.Cmb.Enabled = false;
            if (tmpfGetInfo != null)
            {
                tmpfRow.Dict = new Dictionary<string, string>();
                tmpfGetInfo(ref tmpfRow.Dict);
                // DropDownList limits input to the listed titles, so Action_DoWrite can map the
                // chosen title back to a value.
                tmpfRow.Cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                GlobalCmnDalnerixVar.SetComboBoxItemsByDict(tmpfRow.Dict, tmpfRow.Cmb);
            }
            tmpfLbl.Text = tmpfTitle + GlobalLangVar.SLang_All_00010002_11;
            tmpfLbl.SetBounds(12, tmpfTop + 3, 200, 20);
            Controls.Add(tmpfLbl);
            Controls.Add(tmpfRow.Cmb);
            M_Rows.Add(tmpfRow);
        }

        /// <summary>
        /// Base first so Load handlers run, then the device is read each time the dialog loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Action_DoRead();
        }

        /// <summary>
        /// Reads the Bluetooth block, then every row in order on one port session, leaving the port
        /// as it found it and restoring the cursor even when a getter throws.
        /// </summary>
        void Action_DoRead()
        {
            string tmpfValue = "";
            string tmpfTip = "";
            int tmpfGOV = 0;
            bool tmpfIsOpen;

            Cursor = Cursors.WaitCursor;
            //12 62 自己打开并关闭端口，所以放在其他读取之前
            Action_DoReadBt();
            // Remembered so the finally block closes only a port this method opened.
            tmpfIsOpen = printer.IsPortOpen;
            try
            {
                if (!tmpfIsOpen)
                {
                    printer.OpenPort();
                }
                foreach (ParaRow tmpfRow in M_Rows)
                {
                    // Cleared per row so a failed getter doesn't show the previous row's value.
                    tmpfValue = "";
                    // A row whose getter fails stays disabled, which makes Action_DoWrite skip it.
                    tmpfRow.Cmb.Enabled = tmpfRow.GetVal(tmpfRow.NumKeyType, ref tmpfValue, printer, pg, kicd, ref tmpfTip);
                    if (tmpfRow.Dict == null)
                    {
                        tmpfRow.Cmb.Text = tmpfValue;
                    }
                    else
                    {
                        // A value with no entry in the list (or a protocol read back by name) is
                        // looked up as a title.
                        string tmpfCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfValue, tmpfRow.Dict, ref tmpfGOV);
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(tmpfRow.Cmb, tmpfGOV == 1 ? tmpfCap : tmpfValue);
                    }
                    // The baseline is taken from the combo after selection, so an untouched row
                    // compares equal in Action_DoWrite even when the raw value had to be matched
                    // as a title.
                    tmpfRow.ReadText = tmpfRow.Cmb.Text;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop: rows after it keep their earlier state and ReadText.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (!tmpfIsOpen && printer.IsPortOpen)
                {
                    printer.ClosePort();
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends rows in order on one port session and reports either the first failure or a single
        /// success message.
        /// </summary>
        void Action_DoWrite()
        {
            string tmpfValue;
            string tmpfTip = "";
            string tmpfFail = "";
            int tmpfGOV = 0;
            bool tmpfIsOpen = printer.IsPortOpen;

            M_BtChanged = false;
            try
            {
                if (!tmpfIsOpen)
                {
                    printer.OpenPort();
                }
                // Parameters are unlocked before any row setter runs.
                GlobalDevBriteto.DOUnlockPara(printer, pg, kicd, ref tmpfTip);
                foreach (ParaRow tmpfRow in M_Rows)
                {
                    // A row still showing the text it was read with is skipped, as is any row that
                    // never read successfully.
                    if (!tmpfRow.Cmb.Enabled || tmpfRow.Cmb.Text == tmpfRow.ReadText)
                    {
                        continue;
                    }
                    tmpfValue = tmpfRow.Cmb.Text;
                    if (tmpfRow.Dict != null)
                    {
                        // A title with no entry in the list skips the row without an error.
                        tmpfValue = GlobalCmnDalnerixVar.DictCaption2Value(tmpfRow.Cmb.Text, tmpfRow.Dict, ref tmpfGOV);
                        if (tmpfGOV != 1)
                        {
                            continue;
                        }
                    }
                    // The first failing setter ends the loop; rows after it are not sent, and the
                    // message names the failed row's title with the device tip below.
                    if (!tmpfRow.SetVal(tmpfRow.NumKeyType, tmpfValue, printer, pg, kicd, ref tmpfTip))
                    {
                        tmpfFail = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010013_11, "{0}", tmpfRow.Title) + GlobalCmnVar.MyNewLine + tmpfTip;
                        break;
                    }
                    // The baseline moves only after success, so a failed or skipped row is tried
                    // again on the next Write.
                    tmpfRow.ReadText = tmpfRow.Cmb.Text;
                }
                // Runs once after the loop even when a row failed, so rows already sent are saved;
                // it is passed over only when an exception leaves the try.
                GlobalDevBriteto.DoSaveParamZone(printer, pg, kicd, ref tmpfTip);
            }
            catch (Exception ex)
            {
                // The exception text becomes the failure message, which also keeps the Bluetooth
                // send from running.
                tmpfFail = ex.Message;
            }
            finally
            {
                if (!tmpfIsOpen && printer.IsPortOpen)
                {
                    printer.ClosePort();
                }
            }
            //12 63 自己关闭端口，所以放在最后
            if (tmpfFail == "" && M_BtChanged)
            {
                try
                {
                    // Sends the whole edited buffer, so untouched Bluetooth fields go back with
                    // the values that were read.
                    GlobalDevBriteto.SetDataToDev_CmdHex12Hex63(printer, ref M_BtData, ref tmpfTip);
                    // Success is judged by the tip text equalling the success string, not by a
                    // return value.
                    if (tmpfTip != GlobalLang_ResourceMine.SettingsSuccess)
                    {
                        tmpfFail = tmpfTip;
                    }
                }
                catch (Exception ex)
                {
                    tmpfFail = ex.Message;
                }
            }
            // One message covers the whole write: the success tip, or the first failure recorded.
            if (tmpfFail == "")
            {
                GlobalDevBriteto.ShowDevSetOkTip();
            }
            else
            {
                GlobalCmnVar.ShowDefMsg(tmpfFail);
            }
        }

        #region 协议
        /// <summary>
        /// Reads through GlobalDevBriteto's current printer, which SetPrinter set, so the printer
        /// objects passed in play no part here.
        /// </summary>
        bool GetProtocol(int tmpfNumKeyType, ref string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            return GlobalDevBriteto.GetSetOfProtocolType(ref tmpfValue);
        }

        /// <summary>
        /// Writes the protocol the way GetSetOfProtocolType reads it: by name for string-key
        /// models, otherwise as the protocol number in the numeric key.
        /// </summary>
        bool SetProtocol(int tmpfNumKeyType, string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            // tmpfValue is an M_DictProtocol key: string-key models get the protocol name, the
            // rest the number, which byte.Parse needs to be 0 to 255.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_All_GetAndSetType == GlobalConstVar.CV_Permission_Set_All_GetAndSetType02_StrKey)
            {
                tmpfBritetoGdsObj.SetVal(PrinterGDS.PARA_ppl, M_DictProtocol[tmpfValue]);
            }
            else
            {
                tmpfBritetoCmkObj.SetVal(GlobalDevBriteto.GetTheArea(), Command_Key.PARA_protocol, byte.Parse(tmpfValue));
            }
            // Recorded after the send so a caller reading WhichProtocol after the dialog sees the
            // protocol written.
            WhichProtocol = int.Parse(tmpfValue);
            return true;
        }
        #endregion

        #region 蓝牙
        /// <summary>
        /// Clears the buffer and flag first, so a failed read leaves the Bluetooth rows disabled;
        /// data is decoded into M_BtDevData only after a good read, and any exception counts as a
        /// failed read.
        /// </summary>
        void Action_DoReadBt()
        {
            string tmpfMsg = "";
            bool tmpfToDoCloseFrom = false;

            M_BtData = new byte[256];
            M_BtReadOk = false;
            try
            {
                GlobalDevBriteto.GetDataFromDev_CmdHex12Hex62(printer, ref M_BtData, ref tmpfMsg, ref M_BtReadOk, ref tmpfToDoCloseFrom);
                if (M_BtReadOk)
                {
                    GlobalDevBriteto.DataReceivedToVar_CmdHex12Hex62(printer, M_BtData, ref M_BtDevData, false, byte.MaxValue);
                }
            }
            catch (Exception)
            {
                M_BtReadOk = false;
            }
        }

        bool GetBtName(int tmpfNumKeyType, ref string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            // Trailing NUL padding of the fixed-width field is trimmed so the combo shows plain
            // text.
            tmpfValue = M_BtDevData.BtName.TrimEnd('\0');
            return M_BtReadOk;
        }

        bool SetBtName(int tmpfNumKeyType, string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            // Only the buffer and M_BtDevData change here; the device receives them after the row
            // loop through the separate block send.
            GlobalDevBriteto.VarToDataReceived_BtName_CmdHex12Hex63(ref M_BtData, ref M_BtDevData, false, tmpfValue);
            M_BtChanged = true;
            return true;
        }

        bool GetBtPwd(int tmpfNumKeyType, ref string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            tmpfValue = M_BtDevData.BtPwd.TrimEnd('\0');
            return M_BtReadOk;
        }

        bool SetBtPwd(int tmpfNumKeyType, string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            GlobalDevBriteto.VarToDataReceived_BtPwd_CmdHex12Hex63(ref M_BtData, ref M_BtDevData, false, tmpfValue);
            M_BtChanged = true;
            return true;
        }

        bool GetBtSimplePairing(int tmpfNumKeyType, ref string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            // The flag maps to the model's On or Off value, so it can be looked up in the pairing
            // list.
            tmpfValue = M_BtDevData.BtSimplePairing ? GlobalCmnDalnerixVar.CurrBriteto.GetBtStateValueOn() : GlobalCmnDalnerixVar.CurrBriteto.GetBtStateValueOff();
            return M_BtReadOk;
        }

        bool SetBtSimplePairing(int tmpfNumKeyType, string tmpfValue, BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCmkObj, ref string tmpfTip1)
        {
            // Any value other than the model's On value writes the flag as off.
            GlobalDevBriteto.VarToDataReceived_BtSimplePairing_CmdHex12Hex63(ref M_BtData, ref M_BtDevData, false, tmpfValue == GlobalCmnDalnerixVar.CurrBriteto.GetBtStateValueOn());
            M_BtChanged = true;
            return true;
        }
        #endregion
    }
}
