using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITETO.PrinterSetting;
using JalnoTra;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// Advanced settings: one button per sub-function whose logic the project has, shown for the
    /// models of the lists (and modes) that IsAdvancedSettings_Part1 reads for it. Readings go to
    /// the result line at the bottom.
    /// </summary>
    public class FormAdvancedSettings : Form
    {
        public bool IsFactory { get; set; }
        public bool IsDealer { get; set; }

        private BasePrinter M_BritetoObj;
        private string M_PrinterName;
        private string M_ModelName_IsCheck;
        private FlowLayoutPanel pnlMain;
        private TextBox txtResult;
        private GroupBox grpBt;
        private TextBox txtBtName;
        private TextBox txtBtPwd;
        private CheckBox chkBtSimplePairing;
        private Button btnBtSet;
        /// <summary>The last "12 62" block read; the Bluetooth write changes it and sends it back.</summary>
        private byte[] M_BtDataReceived = null;

        public FormAdvancedSettings(BasePrinter tmpfPrint, string tmpfPrinterName, int tmpfWhichProtocol)
        {
            M_BritetoObj = tmpfPrint;
            M_PrinterName = tmpfPrinterName;
            // This comma-wrapped model name is what the learn, factory-setting and head-length
            // calls receive as their model argument.
            M_ModelName_IsCheck = "," + tmpfPrint.ModelName + ",";
            // The title is the Advanced Settings button text from FormFunctionTest's resources, so
            // the window matches the button that opens it.
            Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("btnAdvancedSettings.Text");
            // Hidden controls take no room in the flow panel, and with the form set to
            // GrowAndShrink the dialog fits the shown buttons.
            pnlMain = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(12) };
            txtResult = new TextBox { Name = "txtResult", ReadOnly = true, Width = 260 };
            // Each name must match the string SetVisible gets in the Load handler; an unknown name
            // finds no control.
            AddButton("btnStartLearn", GlobalLangVar.SLang_All_00210338_11, btnStartLearn_Click);
            AddButton("btnFrontLearn", GlobalLangVar.SLang_All_00210339_11, btnFrontLearn_Click);
            AddButton("btnFactorySetting", GlobalLangVar.SLang_All_00210129_20, btnFactorySetting_Click);
            AddButton("btnHeadLength", GlobalLangVar.SLang_All_00210169_11, btnHeadLength_Click);
            AddButton("btnCutCounter", BRITETO.Printer.PrinterConfigure.ResourceMine.CutCounter, btnCutCounter_Click);
            AddButton("btnManuId", BRITETO.Printer.PrinterConfigure.ResourceMine.ManufacturerId, btnManuId_Click);
            AddButton("btnWifi", GlobalLangVar.SLang_All_00210128_16, btnWifi_Click);
            // Added after the buttons and before txtResult, so the result line stays at the
            // bottom.
            InitBt();
            pnlMain.Controls.Add(txtResult);
            Controls.Add(pnlMain);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Visibility is decided on Load, not here, so IsFactory set after construction and
            // before showing still counts.
            Load += FormAdvancedSettings_Load;
        }

        private void AddButton(string tmpfName, string tmpfText, EventHandler tmpfClick)
        {
            Button tmpBtn = new Button { Name = tmpfName, Text = tmpfText, Width = 260, Height = 30 };
            tmpBtn.Click += tmpfClick;
            pnlMain.Controls.Add(tmpBtn);
        }

        private void InitBt()
        {
            // The height of 132 fits the rows placed at 20, 48, 74 and 98.
            grpBt = new GroupBox { Name = "grpBt", Text = GlobalLangVar.SLang_All_00210129_25, Width = 260, Height = 132 };
            grpBt.Controls.Add(new Label { Text = BRITETO.Printer.PrinterConfigure.ResourceMine.Name, Left = 8, Top = 22, Width = 90 });
            txtBtName = new TextBox { Name = "txtBtName", Left = 100, Top = 20, Width = 150, MaxLength = 16 };
            grpBt.Controls.Add(new Label { Text = GlobalLangVar.SLang_All_00010018_11, Left = 8, Top = 50, Width = 90 });
            txtBtPwd = new TextBox { Name = "txtBtPwd", Left = 100, Top = 48, Width = 150, MaxLength = 4 };
            chkBtSimplePairing = new CheckBox { Name = "chkBtSimplePairing", Text = BRITETO.Printer.PrinterConfigure.ResourceMine.SimplePairing, Left = 8, Top = 74, Width = 240 };
            Button tmpBtnGet = new Button { Name = "btnBtGet", Text = GlobalLangVar.SLang_All_00210102_11, Left = 8, Top = 98, Width = 116 };
            // Stays disabled until a Get has read a block, because the write changes that block
            // and sends it back.
            btnBtSet = new Button { Name = "btnBtSet", Text = GlobalLangVar.SLang_All_00210102_16, Left = 134, Top = 98, Width = 116, Enabled = false };
            tmpBtnGet.Click += btnBtGet_Click;
            btnBtSet.Click += btnBtSet_Click;
            grpBt.Controls.AddRange(new Control[] { txtBtName, txtBtPwd, chkBtSimplePairing, tmpBtnGet, btnBtSet });
            pnlMain.Controls.Add(grpBt);
        }

        private void FormAdvancedSettings_Load(object sender, EventArgs e)
        {
            // Factory mode is the IsFactory property or one of the three program types.
            bool tmpIsFact = IsFactory || Program.ProgramType == "-Factory" || Program.ProgramType == "-RAD" || Program.ProgramType == "-DQA";
            bool tmpAnyIs = false;
            tmpAnyIs |= SetVisible("btnStartLearn", GlobalConst.IsbtnStartLearn.Contains(M_PrinterName));
            // Front learn follows the same list as start learn.
            tmpAnyIs |= SetVisible("btnFrontLearn", GlobalConst.IsbtnStartLearn.Contains(M_PrinterName));
            // Shown for models on the NoFact list in any mode. In factory mode it is also shown
            // for every model not on IsbtnFactorySetting.
            tmpAnyIs |= SetVisible("btnFactorySetting", GlobalConst.IsbtnFactorySetting_NoFact.Contains(M_PrinterName) || (tmpIsFact && !GlobalConst.IsbtnFactorySetting.Contains(M_PrinterName)));
            tmpAnyIs |= SetVisible("btnHeadLength", GlobalConst.IsbtnHeadLength.Contains(M_PrinterName));
            // The cut counter and manufacturer ID are shown only in factory mode and only for
            // their listed models.
            tmpAnyIs |= SetVisible("btnCutCounter", tmpIsFact && GlobalConst.IsbtnMaintenanceCounter.Contains(M_PrinterName));
            tmpAnyIs |= SetVisible("btnManuId", tmpIsFact && GlobalConst.IsbtnSetManufactureID.Contains(M_PrinterName));
            // The Wi-Fi button follows the Ethernet setting list.
            tmpAnyIs |= SetVisible("btnWifi", GlobalConst.IsbtnEthernetSetting.Contains(M_PrinterName));
            tmpAnyIs |= SetVisible("grpBt", GlobalConst.IsbtnSetTPBT.Contains(M_PrinterName));
            // With nothing shown, the result line carries the message so the dialog is not left
            // empty.
            if (!tmpAnyIs)
            {
                txtResult.Text = GlobalLangVar.SLang_All_00210257_11;
            }
        }

        private bool SetVisible(string tmpfName, bool tmpfVisibleIsY)
        {
            // The key lookup searches only pnlMain's direct children, which hold every name used
            // here. An unknown name returns null and throws.
            pnlMain.Controls[tmpfName].Visible = tmpfVisibleIsY;
            // Returning the flag lets the Load handler OR together whether anything is shown.
            return tmpfVisibleIsY;
        }

        /// <summary>
        /// Runs one sub-function; a failure is shown the way the main window shows it.
        /// </summary>
        private void Act_Do(Action tmpfAction)
        {
            // Cleared first, so a failed action never leaves an earlier reading on show.
            txtResult.Text = "";
            try
            {
                tmpfAction();
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // The port is closed after every action, whether it succeeded or failed, and
                // whichever step opened it.
                if (M_BritetoObj.IsPortOpen) M_BritetoObj.ClosePort();
            }
        }

        private void btnStartLearn_Click(object sender, EventArgs e)
        {
            Act_Do(() => FormAdvancedSettings_OrSubFormMainA.Action_Do_btnStartLearn(true, M_BritetoObj
                                    , FormAdvancedSettings_OrSubFormMainA.CreatePrinterGDS(M_BritetoObj), M_ModelName_IsCheck
                                    , FormAdvancedSettings_OrSubFormMainA.GetIsGDS(M_BritetoObj.ModelName), true, true, true));
        }

        private void btnFrontLearn_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                bool tmpDoneIs = false;
                string tmpTip1 = "";
                // DoFrontLearn expects an open port.
                if (!M_BritetoObj.IsPortOpen) M_BritetoObj.OpenPort();
                // Only success writes a result; a false return leaves the line empty.
                if (GlobalDevBriteto.DoFrontLearn(ref tmpDoneIs, M_BritetoObj, null, null, ref tmpTip1))
                {
                    txtResult.Text = MyResources.CodePageOK;
                }
            });
        }

        private void btnFactorySetting_Click(object sender, EventArgs e)
        {
            Act_Do(() => FormAdvancedSettings_OrSubFormMainA.Action_Do_btnFactorySetting(true, M_BritetoObj
                                    , FormAdvancedSettings_OrSubFormMainA.CreatePrinterGDS(M_BritetoObj), M_ModelName_IsCheck
                                    , FormAdvancedSettings_OrSubFormMainA.GetIsGDS(M_BritetoObj.ModelName), true, true, false));
        }

        private void btnHeadLength_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                decimal tmpHeadLen = 0;
                string tmpMsg = "";
                // No printer object is passed here. The model comes from M_ModelName_IsCheck and
                // the printer definition of GlobalCmnDalnerixVar.CurrBriteto.
                GlobalDevBriteto.GetHeadLength(ref tmpHeadLen, ref tmpMsg, M_ModelName_IsCheck, GlobalCmnDalnerixVar.CurrBriteto.GetPrinterDefNameForDifferenceFunction());
                txtResult.Text = tmpMsg;
            });
        }

        private void btnCutCounter_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                int tmpCutOpNum = 0;
                bool tmpOkIs = GlobalDevBriteto.GetCutOpNum(ref tmpCutOpNum);
                // The button's own text is the title of the reading.
                ShowRead(((Button)sender).Text, tmpOkIs, tmpCutOpNum.ToString(), "");
            });
        }

        private void btnManuId_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                string tmpManuId = "";
                string tmpTip1 = "";
                bool tmpOkIs = GlobalDevBriteto.GetManuId(ref tmpManuId, M_BritetoObj, new PrinterGDS(M_BritetoObj), new Command_Key(M_BritetoObj), ref tmpTip1);
                ShowRead(((Button)sender).Text, tmpOkIs, tmpManuId, tmpTip1);
            });
        }

        private void ShowRead(string tmpfTitle, bool tmpfOkIs, string tmpfValue, string tmpfTip1)
        {
            // On success this shows the title, the separator text and the value. On failure the
            // title and tip fill the failure text's placeholder.
            txtResult.Text = tmpfOkIs ? tmpfTitle + GlobalLangVar.SLang_All_00010002_11 + tmpfValue
                                      : string.Format(GlobalLangVar.SLang_All_00010011_11, tmpfTitle + " " + tmpfTip1);
        }

        private void btnBtGet_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                byte[] tmpData = new byte[256];
                string tmpMsg = "";
                bool tmpDataOkIsY = false;
                bool tmpToDoCloseFrom = false;
                GlobalDevBriteto.GetDataFromDev_CmdHex12Hex62(M_BritetoObj, ref tmpData, ref tmpMsg, ref tmpDataOkIsY, ref tmpToDoCloseFrom);
                txtResult.Text = tmpMsg;
                if (tmpDataOkIsY)
                {
                    DevData tmpDevData = new DevData();
                    // 15: the highest international character set (ESC R n).
                    GlobalDevBriteto.DataReceivedToVar_CmdHex12Hex62(M_BritetoObj, tmpData, ref tmpDevData, true, 15);
                    // Trailing NUL characters are dropped, so the boxes hold only the text before
                    // them.
                    txtBtName.Text = tmpDevData.BtName.TrimEnd('\0');
                    txtBtPwd.Text = tmpDevData.BtPwd.TrimEnd('\0');
                    chkBtSimplePairing.Checked = tmpDevData.BtSimplePairing;
                    // Kept only after a good read; a failed read leaves the earlier block in
                    // place.
                    M_BtDataReceived = tmpData;
                }
                // Set stays enabled once any block has been read, also after a later failed read.
                btnBtSet.Enabled = M_BtDataReceived != null;
            });
        }

        private void btnBtSet_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                string tmpMsg = "";
                DevData tmpDevData = new DevData();
                // The three fields are written into the saved block, so the rest of the block goes
                // back to the device as it was read.
                GlobalDevBriteto.VarToDataReceived_BtName_CmdHex12Hex63(ref M_BtDataReceived, ref tmpDevData, true, txtBtName.Text);
                GlobalDevBriteto.VarToDataReceived_BtPwd_CmdHex12Hex63(ref M_BtDataReceived, ref tmpDevData, true, txtBtPwd.Text);
                GlobalDevBriteto.VarToDataReceived_BtSimplePairing_CmdHex12Hex63(ref M_BtDataReceived, ref tmpDevData, true, chkBtSimplePairing.Checked);
                GlobalDevBriteto.SetDataToDev_CmdHex12Hex63(M_BritetoObj, ref M_BtDataReceived, ref tmpMsg);
                txtResult.Text = tmpMsg;
            });
        }

        /// <summary>
        /// The HM-T230 has its own Wi-Fi dialog (number keys); the other models use the generic one.
        /// </summary>
        private void btnWifi_Click(object sender, EventArgs e)
        {
            Act_Do(() =>
            {
                // Both dialogs are modal, and the port is closed by Act_Do only after the dialog
                // returns.
                if (M_BritetoObj.ModelName == GlobalPrintConst.PMN_HM_T230)
                {
                    FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230 tmpFrm = new FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230();
                    tmpFrm.SetPrinter(M_BritetoObj);
                    tmpFrm.ShowDialog();
                }
                else
                {
                    FormSetting_Mobile_Wifi tmpFrm = new FormSetting_Mobile_Wifi();
                    tmpFrm.SetPrinter(M_BritetoObj);
                    tmpFrm.ShowDialog();
                }
            });
        }
    }
}
