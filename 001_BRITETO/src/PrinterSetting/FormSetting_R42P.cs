/*
 * Reads one printer's settings into a form and writes the edited values back to the device. Load
 * runs InitLanguage, then Init1, then Action_DoRead. InitLanguage sets the texts, fills the combos
 * from caption/code dictionaries, and sets the M_ToRead_/M_ToWrite_ flags from permissions and
 * factory mode. Action_DoRead and btnWrite_Click then use those flags and dictionaries to decide
 * what to read or write through kicd. A write runs CheckData first, then sets each value, may save
 * the parameter zone, resets the printer through pg and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRITETO.Printer;

namespace BRITETO.PrinterSetting
{
    public partial class FormSetting_R42P : Form
    {
        /// <summary>
        /// Both callers cast this int to byte. In C#'s default unchecked context that cast keeps
        /// only the low 8 bits, so 256 would reach the device as 0.
        /// </summary>
        private int Action_GetArea()
        {
            return GlobalDalnerixVar.Area;
        }

        /// <summary>
        /// Must run before Action_DoRead and before any write. It is the only place that sets the
        /// M_ToRead_/M_ToWrite_ flags and fills M_DictReleasePaper and M_DictCodepage, and until
        /// then every flag is false, so nothing gated would be read or written.
        /// </summary>
        public void InitLanguage()
        {
            String tv_tmpMsg = "";

            // Keeps the factory tab only in factory mode with the tab permission set to its IsY
            // constant, or whenever the debug flag is on. Every other case hides the tab.
            bool tv_Is = false;
            tabpA.Text = GlobalLangVar.SLang_All_00210091_11;
            tabpFactoryParaB.Text = GlobalLangVar.SLang_All_00210091_11;
            if (GlobalDalnerixVar.IsFactory)
            {
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_9902010001_FormSetting_FactoryParaBVisible_Type == GlobalConstVar.CV_PmsRes_FormSetting_TabFactoryVisible_01_IsY)
                {
                    tv_Is = true;
                }
            }
            if (GlobalUtilityVar.GIsDebug) { 
                tv_Is = true;
            }
            if (!tv_Is) GlobalCmnVar.SetTabControlPageVisible(this.tabcA, this.tabpFactoryParaB, false);







            lblReleasePaper.Text = GlobalLangVar.SLang_All_00210024_11;
            cmbReleasePaper.Items.Clear();
            // M_DictReleasePaper is kept in a field because Action_DoRead and
            // Action_cmbReleasePaper_SelectedIndexChanged reuse it to turn codes into captions and
            // captions into codes. The items are cleared first so a second call does not add
            // duplicates.
            GlobalCmnDalnerixVar.CurrBriteto.GetReleasePaperInfo(ref M_DictReleasePaper);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictReleasePaper, cmbReleasePaper);
            // Action_DoRead and btnWrite_Click test this same permission value, so an unsupported
            // release-paper setting is never read or written. Here the combo is also disabled and
            // set to index -1, which leaves it with no selection.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0135000001__ReleasePaper_SupportStyle == GlobalConstVar.CV_PmsRes_0135000001__ReleasePaper_SupportStyle__01_IsY)
            {
                txtSupport_ReleasePaper.Text = GlobalLangVar.SLang_Pos_00010004_11;
                cmbReleasePaper.Enabled = true;
            }
            else
            {
                txtSupport_ReleasePaper.Text = GlobalLangVar.SLang_Pos_00010003_11;
                cmbReleasePaper.Enabled = false;
                cmbReleasePaper.SelectedIndex = -1;
            }
            // Starts empty. Action_cmbReleasePaper_SelectedIndexChanged fills it once a selection
            // maps to a known code.
            txtTip_ReleasePaper.Text = "";

            lblRePrintSwitch.Text = GlobalLangVar.SLang_Pos_00010068_11;
            // A local dictionary used only to fill the combo. The read and write paths each fetch
            // their own copy from GetRePrintSwitchInfo, and captions are matched by text, so every
            // call has to return the same captions.
            Dictionary<string, string> tv_DictRePrintSwitch = new Dictionary<string, string>();
            GlobalCmnDalnerixVar.CurrBriteto.GetRePrintSwitchInfo(ref tv_DictRePrintSwitch);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(tv_DictRePrintSwitch, cmbRePrintSwitch);
            // This setting has no M_ToRead_/M_ToWrite_ pair. Read and write check this same
            // boolean permission directly.
            if (!GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_RePrintSwitch_GetAndSetIsY)
            {
                txtTip_RePrintSwitch.Text = GlobalLangVar.SLang_Pos_00010003_11;
                cmbRePrintSwitch.Enabled = false;
                cmbRePrintSwitch.SelectedIndex = -1;
            }
            else
            {
                txtTip_RePrintSwitch.Text = GlobalLangVar.SLang_Pos_00010004_11;
                cmbRePrintSwitch.Enabled = true;
            }


            lblPaperMode.Text = GlobalLangVar.SLang_Pos_00010069_11;
            Dictionary<string, string> tv_DictPaperMode = new Dictionary<string, string>();
            GlobalCmnDalnerixVar.CurrBriteto.GetPaperModeInfo(ref tv_DictPaperMode);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(tv_DictPaperMode, cmbPaperMode);
            if (!GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_PaperMode_GetAndSetIsY)
            {
                txtTip_PaperMode.Text = GlobalLangVar.SLang_Pos_00010003_11;
                cmbPaperMode.Enabled = false;
                cmbPaperMode.SelectedIndex = -1;
            }
            else
            {
                txtTip_PaperMode.Text = GlobalLangVar.SLang_Pos_00010004_11;
                cmbPaperMode.Enabled = true;
            }




            // Both flags are reset before the checks, so the unsupported and non-factory branches
            // leave reading and writing off. Writing the photoelectric pair needs the permission
            // value and IsFactory together.
            this.M_ToRead_BLPhotoelectricPair = false;
            this.M_ToWrite_BLPhotoelectricPair = false;
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_BlackLabelPhotoelectricPair_GetAndSet_Type == GlobalConstVar.CV_BlackLabelPhotoelectricPair_GetAndSet_01_IsY)
            {
                if (GlobalDalnerixVar.IsFactory) { 
                    cmbBLPhotoelectricPair.Enabled = true;
                    this.M_ToRead_BLPhotoelectricPair = true;
                    this.M_ToWrite_BLPhotoelectricPair = true;
                    txtSupport_BLPhotoelectricPair.Text = GlobalLangVar.SLang_Pos_00010004_11;
                } else {
                    cmbBLPhotoelectricPair.Enabled = false;
                    cmbBLPhotoelectricPair.SelectedIndex = -1;
                    txtSupport_BLPhotoelectricPair.Text = GlobalLangVar.SLang_All_00010026_33;
                }
            }
            else
            {
                txtSupport_BLPhotoelectricPair.Text = GlobalLangVar.SLang_Pos_00010003_11;
                cmbBLPhotoelectricPair.Enabled = false;
                cmbBLPhotoelectricPair.SelectedIndex = -1;
            }
            


            // The combo is filled whatever the permission, so a disabled combo still holds its
            // entries. Action_DoRead selects one only when M_ToRead_BLPhotoelectricPair is set.
            lblBLPhotoelectricPair.Text = GlobalLangVar.SLang_All_00210064_11;
            Dictionary<string, string> tv_DictBLPhotoelectricPair = new Dictionary<string, string>();
            GlobalCmnDalnerixVar.CurrBriteto.GetBLPhotoelectricPairInfo(ref tv_DictBLPhotoelectricPair);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(tv_DictBLPhotoelectricPair, cmbBLPhotoelectricPair);




            lblMinStudyPaperLength.Text = GlobalLangVar.SLang_All_00210139_11;
            M_ToRead_MinStudyPaperLength = false;
            M_ToWrite_MinStudyPaperLength = false;
            // The support text is built as the base text followed by " (" + status + ")". Which
            // status string is used depends on the permission branch below.
            tv_tmpMsg = GlobalLangVar.SLang_All_00210105_11;
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0140000001__MinStudyPaperLength_SupportStyle__Type == GlobalConstVar.CV_PmsRes_0140000001__MinStudyPaperLength_SupportStyle__01_IsY)
            {
                GlobalCmnVar.SetEditEnabledToY(txtMinStudyPaperLength);
                M_ToRead_MinStudyPaperLength = true;
                M_ToWrite_MinStudyPaperLength = true;
                tv_tmpMsg = tv_tmpMsg + " (" + GlobalLangVar.SLang_Pos_00010004_11 + ")";
            }
            else
            {
                // In the unsupported case the box is emptied and M_ToWrite_MinStudyPaperLength
                // stays false, so CheckData and btnWrite_Click never parse the empty text.
                GlobalCmnVar.SetEditEnabledToN(txtMinStudyPaperLength);
                txtMinStudyPaperLength.Text = "";
                tv_tmpMsg = tv_tmpMsg + " (" + GlobalLangVar.SLang_Pos_00010003_11 + ")";
            }
            txtSupport_MinStudyPaperLength.Text = tv_tmpMsg;

            lblCutterDisOffset.Text = GlobalLangVar.SLang_All_00210106_11 + GlobalLangVar.SLang_All_00010002_11;
            tv_tmpMsg = GlobalLangVar.SLang_All_00210105_13;
            // Puts the range into the template: "{0}" becomes "-80" and "{1}" becomes "80", taken
            // from M_CutterDisOffset_Min and M_CutterDisOffset_Max. The tip therefore follows
            // those fields if they change.
            tv_tmpMsg = GlobalCmnVar.StringFullReplace(tv_tmpMsg, "{0}", this.M_CutterDisOffset_Min.ToString());
            tv_tmpMsg = GlobalCmnVar.StringFullReplace(tv_tmpMsg, "{1}", this.M_CutterDisOffset_Max.ToString());
            M_ToRead_CutterDisOffset = false;
            M_ToWrite_CutterDisOffset = false;
            // The cutter offset is editable only when the permission matches and the app is in
            // factory mode. If either is missing, both flags stay false and the text box is
            // locked.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0124000001_CutterDisOffset_Type == GlobalConstVar.CV_PmsRes_CutterDisOffset_GetAndSet_01_IsY && GlobalDalnerixVar.IsFactory)
            {
                M_ToRead_CutterDisOffset = true;
                M_ToWrite_CutterDisOffset = true;
                tv_tmpMsg = tv_tmpMsg + " (" + GlobalLangVar.SLang_All_00010024_11 + ")";
                GlobalCmnVar.SetEditEnabledToY(txtCutterDisOffset);
            }
            else
            {
                M_ToRead_CutterDisOffset = false;
                M_ToWrite_CutterDisOffset = false;
                tv_tmpMsg = tv_tmpMsg + " (" + GlobalLangVar.SLang_All_00010023_11 + ")";
                GlobalCmnVar.SetEditEnabledToN(txtCutterDisOffset);
            }
            txtSupport_CutterDisOffset.Text = tv_tmpMsg;




            txtLbl_Codepage.Text = GlobalLangVar.SLang_All_00210218_11;
            cmbCodepage.Items.Clear();
            // Like the release-paper dictionary, M_DictCodepage is a field. Action_DoRead and
            // btnWrite_Click translate with this same instance instead of fetching a new one.
            GlobalCmnDalnerixVar.CurrBriteto.GetCodepageInfo(ref M_DictCodepage);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictCodepage, cmbCodepage);
            M_ToRead_Codepage = false;
            M_ToWrite_Codepage = false;
            // Only this one permission value turns on both reading and writing of the codepage.
            // Any other value turns both off and clears the selection.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0142020002__Codepage_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0142020002__Codepage_GetAndSetStyle__01_RIsY_WIsY)
            {
                M_ToRead_Codepage = true;
                M_ToWrite_Codepage = true;
                txtSupport_Codepage.Text = GlobalLangVar.SLang_Pos_00010004_11;
                cmbCodepage.Enabled = true;
            }
            else
            {
                M_ToRead_Codepage = false;
                M_ToWrite_Codepage = false;
                txtSupport_Codepage.Text = GlobalLangVar.SLang_Pos_00010003_11;
                cmbCodepage.Enabled = false;
                cmbCodepage.SelectedIndex = -1;
            }



            // For printer names in the FTN_PrintSpeed list, the designer's speed items are
            // replaced with the strings "5" through "12", which is eight entries. Action_DoRead
            // selects speed by text, and btnWrite_Click parses the text with byte.Parse, so each
            // item must be the decimal string of its device value.
            if (GlobalCmnVar.ContainsBritetoName(GlobalCmnDalnerixVar.CurrBriteto.GetPrinterDefNameForDifferenceFunction(), GlobalConst.FTN_PrintSpeed_ValueDoStyle__From0005To0012))
            {
                cmbPrintSpeed.Items.Clear();
                for (int tv_i = 5; tv_i <= 12; tv_i++)
                {
                    cmbPrintSpeed.Items.Add(tv_i.ToString());
                }
            }
        }

        public void Init1()
        {
            
        }



        /// <summary>
        /// Filled from the printer's ModelName in the constructor.
        /// </summary>
        private string M_ModelName = "";



        /// <summary>
        /// Set only by InitLanguage. Action_DoRead reads a gated setting only when its M_ToRead_
        /// flag is true, and CheckData and btnWrite_Click validate and write it only when its
        /// M_ToWrite_ flag is true.
        /// </summary>
        private bool M_ToRead_BLPhotoelectricPair = false;
        private bool M_ToWrite_BLPhotoelectricPair = false;


        private bool M_ToRead_MinStudyPaperLength = false;
        private bool M_ToWrite_MinStudyPaperLength = false;



        private bool M_ToRead_Codepage = false;
        private bool M_ToWrite_Codepage = false;


        private bool M_ToRead_CutterDisOffset = false;
        private bool M_ToWrite_CutterDisOffset = false;

        /// <summary>
        /// Inclusive bounds used by CheckData. 999 fits in the short that btnWrite_Click parses and
        /// writes.
        /// </summary>
        private int M_MinStudyPaperLength_MinValue = 8;
        private int M_MinStudyPaperLength_MaxValue = 999;

        /// <summary>
        /// Inclusive bounds used by CheckData and shown in the support text built by InitLanguage.
        /// </summary>
        private int M_CutterDisOffset_Min = -80;
        private int M_CutterDisOffset_Max = 80;

        /// <summary>
        /// Maps between the device codes and the captions shown in cmbReleasePaper. The
        /// code-to-caption lookup turns a read value into a caption, and the caption-to-code lookup
        /// does the reverse when a selection changes.
        /// </summary>
        private Dictionary<string, string> M_DictReleasePaper = new Dictionary<string, string>();


        private Dictionary<string, string> M_DictCodepage = new Dictionary<string, string>();

        /// <summary>
        /// cmbReleasePaper_SelectedIndexChanged runs its action only while this is true. It starts
        /// true.
        /// </summary>
        private bool cmbReleasePaper_SelectedIndexChanged_Flag = true;
        /// <summary>
        /// Selected index compared against in Action_cmbReleasePaper_SelectedIndexChanged to choose
        /// which tip to show. With 0, the first combo item gets the first tip.
        /// </summary>
        private int cmbReleasePaper_SelectedIndex_Close = 0;



        /// <summary>
        /// All three are built from the same BasePrinter. kicd gets and sets values and runs
        /// DoActive commands, pg resets the printer, and printer owns the port.
        /// </summary>
        BasePrinter printer;
        Command_Key kicd;
        PrinterGDS pg;
        /// <summary>
        /// InitializeComponent has to come first, because the Load handler it wires up touches
        /// every control.
        /// </summary>
        public FormSetting_R42P(BasePrinter briteto)
        {
            InitializeComponent();
            printer = briteto;
            kicd = new Command_Key(briteto);
            pg = new PrinterGDS(briteto);
            M_ModelName = briteto.ModelName;
        }

        /// <summary>
        /// The order matters. InitLanguage supplies the flags and dictionaries that Action_DoRead
        /// needs, so swapping the calls would read nothing gated and leave captions unmatched.
        /// </summary>
        private void FormSetting_R42P_Load(object sender, EventArgs e)
        {
            InitLanguage();
            Init1();
            Action_DoRead();
        }
        /// <summary>
        /// Fills the controls from the device. The port is opened only if it was closed and closed
        /// again in finally only in that case. An exception in the outer try shows its message and
        /// skips every read after it, so later controls keep whatever InitLanguage gave them.
        /// Release paper has its own try, so a failure there is reported and the other reads
        /// continue.
        /// </summary>
        private void Action_DoRead()
        {
            // tmpfValS takes the two 16-bit values (minimum study length and cutter offset).
            // tmpfVal is reused for every byte-sized read.
            short tmpfValS = 0;
            byte tmpfVal = 0;
            byte tmpfArea = (byte)Action_GetArea();

            string tmpfTip = "";
            int tmpfGOV = 0;
            string tmpfCod = "";
            string tmpfCap = "";


            string tmpfBLPhotoelectricPairCod = "";
            string tmpfBLPhotoelectricPairCap = "";


            string tmpfRePrintSwitchCod = "";
            string tmpfRePrintSwitchCap = "";

            string tmpfPaperModeCod = "";
            string tmpfPaperModeCap = "";

            string tmpfCodepageCod = "";
            string tmpfCodepageCap = "";

            bool tmpfIsOpen = printer.IsPortOpen;
            try
            {
                if (tmpfIsOpen == false)
                {
                    printer.OpenPort();
                }

                // Density and speed are set by Text, so the read byte has to match an item string.
                // For example, 8 selects "8".
                kicd.GetVal(tmpfArea, Command_Key.PARA_print_density, ref tmpfVal);
                cmbPrintDensity.Text = tmpfVal.ToString();

                kicd.GetVal(tmpfArea, Command_Key.PARA_print_speed, ref tmpfVal);
                cmbPrintSpeed.Text = tmpfVal.ToString();

                kicd.GetVal(tmpfArea, Command_Key.PARA_uart_baudrate, ref tmpfVal);
                // Baud rate, buzzer and backlight use the raw byte as the item position, so 2
                // selects the third entry. A byte past the last item makes the SelectedIndex
                // setter throw ArgumentOutOfRangeException, which lands in the outer catch and
                // stops the remaining reads.
                cmbBaudRate.SelectedIndex = tmpfVal;

                kicd.GetVal(tmpfArea, Command_Key.PARA_buzzer_volum, ref tmpfVal);
                cmbBuzzerFrequency.SelectedIndex = tmpfVal;

                kicd.GetVal(tmpfArea, Command_Key.PARA_back_light, ref tmpfVal);
                cmbBackLight.SelectedIndex = tmpfVal;


                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0135000001__ReleasePaper_SupportStyle == GlobalConstVar.CV_PmsRes_0135000001__ReleasePaper_SupportStyle__01_IsY)
                {
                    try {
                        kicd.GetVal(tmpfArea, Command_Key.PARA_release_paper, ref tmpfVal);
                        tmpfCod = tmpfVal.ToString();
                        // tmpfGOV comes back through ref from the lookup. The combo is changed
                        // only when it is 1, otherwise the current selection stays.
                        tmpfCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfCod, M_DictReleasePaper, ref tmpfGOV);
                        if (tmpfGOV == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbReleasePaper, tmpfCap);
                        }
                    } catch (Exception tv_e) {
                        // The read error for release paper is shown as the filled template, two
                        // newlines and the exception text. Reading then goes on with the next
                        // setting.
                        tmpfTip = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010011_11, "{0}", GlobalLangVar.SLang_All_00210024_11) + GlobalCmnVar.MyNewLine + GlobalCmnVar.MyNewLine + tv_e.Message;
                        GlobalCmnVar.ShowDefMsg(tmpfTip);
                    }
                }
                

                // The dictionary is fetched again here. Its captions must match the ones
                // InitLanguage put into cmbRePrintSwitch, because the result is selected by
                // caption text.
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_RePrintSwitch_GetAndSetIsY)
                {
                    kicd.GetVal(tmpfArea, Command_Key.PARA_RePrintSwitch, ref tmpfVal);
                    tmpfRePrintSwitchCod = tmpfVal.ToString();
                    Dictionary<string, string> tv_DictRePrintSwitch = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetRePrintSwitchInfo(ref tv_DictRePrintSwitch);
                    tmpfRePrintSwitchCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfRePrintSwitchCod, tv_DictRePrintSwitch, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbRePrintSwitch, tmpfRePrintSwitchCap);
                    }
                }

                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_PaperMode_GetAndSetIsY)
                {
                    kicd.GetVal(tmpfArea, Command_Key.PARA_paper_mode, ref tmpfVal);
                    tmpfPaperModeCod = tmpfVal.ToString();
                    Dictionary<string, string> tv_DictPaperMode = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetPaperModeInfo(ref tv_DictPaperMode);
                    tmpfPaperModeCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfPaperModeCod, tv_DictPaperMode, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbPaperMode, tmpfPaperModeCap);
                    }
                }

                // True only in factory mode with the photoelectric-pair permission, as decided in
                // InitLanguage.
                if (M_ToRead_BLPhotoelectricPair)
                {
                    kicd.GetVal(tmpfArea, Command_Key.PARA_media_sensor, ref tmpfVal);
                    tmpfBLPhotoelectricPairCod = tmpfVal.ToString();
                    Dictionary<string, string> tv_DictBLPhotoelectricPair = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetBLPhotoelectricPairInfo(ref tv_DictBLPhotoelectricPair);
                    tmpfBLPhotoelectricPairCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfBLPhotoelectricPairCod, tv_DictBLPhotoelectricPair, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbBLPhotoelectricPair, tmpfBLPhotoelectricPairCap);
                    }
                }


                if (M_ToRead_MinStudyPaperLength)
                {
                    // Uses the short overload of GetVal and shows the value as signed decimal
                    // text.
                    kicd.GetVal(tmpfArea, Command_Key.PARA_min_study_paper_length, ref tmpfValS);
                    txtMinStudyPaperLength.Text = tmpfValS.ToString();
                }


                if (M_ToRead_CutterDisOffset)
                {
                    kicd.GetVal(tmpfArea, Command_Key.PARA_cutter_dis_offset, ref tmpfValS);
                    txtCutterDisOffset.Text = tmpfValS.ToString();
                }


                // Translates through this.M_DictCodepage, the same dictionary that filled
                // cmbCodepage, so a known code always maps to one of its captions.
                if (M_ToRead_Codepage)
                {

                    kicd.GetVal(tmpfArea, Command_Key.PARA_character_code_page, ref tmpfVal);
                    tmpfCodepageCod = tmpfVal.ToString();
                    tmpfCodepageCap = GlobalCmnDalnerixVar.DictValue2Caption(tmpfCodepageCod, this.M_DictCodepage, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbCodepage, tmpfCodepageCap);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Closes the port only if this method opened it and it is still open. A port the
                // caller had already opened stays open.
                if (tmpfIsOpen == false && printer.IsPortOpen) printer.ClosePort();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtPrintToStop_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (char code 8) and '-' get through, and every other key is
            // swallowed. Text that is pasted in skips this filter, so txtPrintToStop_Leave checks
            // it again.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void txtPrintToStop_Leave(object sender, EventArgs e)
        {
            int tmpfValue;
            // Empty text becomes "0", unparsable text such as "5-" becomes "0", and values are
            // clamped to -99..99. For example, "150" becomes "99" and "-120" becomes "-99". The
            // handler is wired only to txtPrintToStop, so sender and txtPrintToStop are the same
            // box.
            if (((TextBox)sender).Text.Trim() == "")
            {
                ((TextBox)sender).Text = "0";
            }
            else if (!int.TryParse(txtPrintToStop.Text.Trim(), out tmpfValue)) txtPrintToStop.Text = "0";
            else if (tmpfValue > 99) txtPrintToStop.Text = "99";
            else if (tmpfValue < -99) txtPrintToStop.Text = "-99";
        }

        /// <summary>
        /// Returns false on the first bad field. The study-length and cutter errors go back
        /// through tmpfTip; nothing is shown here.
        /// </summary>
        private bool CheckData(ref string tmpfTip)
        {
            // Only the two text fields gated by M_ToWrite_ flags are checked here. Combo
            // selections are not validated.
            bool tmpfReturn = false;
            String tmpfMsg = "";
            bool tmpfIsOk = false;
            int tmpfGOV = 0;
            if (this.M_ToWrite_MinStudyPaperLength)
            {
                // Parse failure and out-of-range values give the same message. For example, "5"
                // and "1000" both fail the 8..999 check, while "8" and "999" pass.
                tmpfIsOk = int.TryParse(this.txtMinStudyPaperLength.Text, out tmpfGOV);
                if (!tmpfIsOk)
                {
                    // The template gets the field caption in {0}, the minimum in {1} and the
                    // maximum in {2}.
                    tmpfMsg = GlobalLangVar.SLang_All_00010021_11;
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{0}", GlobalLangVar.SLang_All_00210139_11);
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{1}", M_MinStudyPaperLength_MinValue.ToString());
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{2}", M_MinStudyPaperLength_MaxValue.ToString());
                    tmpfTip = tmpfMsg;
                    return tmpfReturn;
                }
                else
                {
                    if (tmpfGOV < this.M_MinStudyPaperLength_MinValue || tmpfGOV > this.M_MinStudyPaperLength_MaxValue)
                    {
                        tmpfMsg = GlobalLangVar.SLang_All_00010021_11;
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{0}", GlobalLangVar.SLang_All_00210139_11);
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{1}", M_MinStudyPaperLength_MinValue.ToString());
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{2}", M_MinStudyPaperLength_MaxValue.ToString());
                        tmpfTip = tmpfMsg;
                        return tmpfReturn;
                    }
                }
            }

            if (this.M_ToWrite_CutterDisOffset)
            {
                // Here the text is trimmed before parsing. Values from -80 to 80 pass, so "80" is
                // accepted and "-81" is rejected.
                string tmpfValue = this.txtCutterDisOffset.Text.Trim();
                int tmpfiValue;
                if (int.TryParse(tmpfValue, out tmpfiValue))
                {
                    if (tmpfiValue > this.M_CutterDisOffset_Max || tmpfiValue < this.M_CutterDisOffset_Min)
                    {
                        tmpfMsg = GlobalLangVar.SLang_All_00010021_11;
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{0}", GlobalLangVar.SLang_All_00210106_11);
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{1}", M_CutterDisOffset_Min.ToString());
                        tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{2}", M_CutterDisOffset_Max.ToString());
                        tmpfTip = tmpfMsg;
                        return false;
                    }
                }
                else
                {
                    tmpfMsg = GlobalLangVar.SLang_All_00010021_11;
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{0}", GlobalLangVar.SLang_All_00210106_11);
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{1}", M_CutterDisOffset_Min.ToString());
                    tmpfMsg = GlobalCmnVar.StringFullReplace(tmpfMsg, "{2}", M_CutterDisOffset_Max.ToString());
                    tmpfTip = tmpfMsg;
                    return false;
                }
            }

            // Reached when each enabled check has passed or been skipped.
            tmpfReturn = true;
            return tmpfReturn;
        }

        /// <summary>
        /// Validates, opens the port if needed and writes every enabled setting in turn. It may
        /// optionally read a device response after each write, then saves the parameter zone for
        /// listed models, resets the printer and closes the form. An exception stops the remaining
        /// writes and the reset, but the form still closes.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            bool tmpfIsCheck = false;
            string tmpfTip = "";
            // CheckData runs before the port is touched, so invalid input returns early without
            // any device traffic and without closing the form.
            tmpfIsCheck = CheckData(ref tmpfTip);
            if (tmpfIsCheck == false)
            {
                // An empty tip means CheckData gave no error text, so a generic message is
                // shown with its "[{0}]" placeholder removed.
                if (String.IsNullOrEmpty(tmpfTip) == true)
                {
                    tmpfTip = GlobalLangVar.SLang_All_00010022_13;
                    tmpfTip = GlobalCmnVar.StringFullReplace(tmpfTip, "[{0}]", "");
                    GlobalCmnVar.ShowDefMsg(tmpfTip);
                }
                else
                {
                    GlobalCmnVar.ShowDefMsg(tmpfTip);
                }
                return;
            }



            byte tmpfArea = (byte)Action_GetArea();





            bool tmpfIsOpen = printer.IsPortOpen;
            try
            {

                // tmpfIsOk is passed into every DevReadSetKeyRes call but is never reassigned in
                // this method.
                bool tmpfIsOk = true;
                bool tmpfHasRead = false;
                bool tmpfHasCheck = false;

                int tmpfSKRState = GlobalConstVar.CSKRState_Fail;

                bool tmpfHasReadDoSaveParamZone = false;
                bool tmpfIsSaveParamZoneOk = false;
                int tmpfIsSaveParamZoneState = 0;

                int tmpfGOV = 0;
                string tmpfCod = "";

                string tmpfWROR = "";
                string tmpfReleasePaperWROR = "";

                string tmpfRePrintSwitchWROR = "";

                string tmpfPaperModeWROR = "";

                string tmpfBLPhotoelectricPairCap = "";
                string tmpfBLPhotoelectricPairCod = "";

                string tmpfBLPhotoelectricPairReleaseWROR = "";
                string tmpfCodepageCap = "";
                string tmpfCodepageCod = "";
                string tmpfCodepageWROR = "";

                if (tmpfIsOpen == false)
                {
                    printer.OpenPort();
                }

                // The unlock command is sent only when the area equals the factory area constant
                // and the model is in the unlock list.
                if (GlobalDalnerixVar.Area == GlobalConstVar.Area_0_Factory)
                {
                    // The model name is wrapped in commas before the lookup, so the list string
                    // needs a leading and a trailing comma. ",A,B2," then contains ",B2," but not
                    // ",B,".
                    if (GlobalConst.FTN_DOUnlockPara.Contains("," + printer.ModelName + ","))
                    {
                        kicd.DoActive(PrinterGDS.PARA_unlock_para);
                    }
                }
                // Decides whether a response is read back after each SetVal. The next check
                // decides the same for the save-parameter-zone command.
                if (GlobalConst.FTN_DevReadSetKeyRes.Contains("," + printer.ModelName + ","))
                {
                    tmpfHasRead = true;
                }
                if (GlobalConst.FTN_DevReadDoActiveRes.Contains(","+printer.ModelName+","))
                {
                    tmpfHasReadDoSaveParamZone = true;
                }
                
                
                // byte.Parse on the combo text throws FormatException when nothing is selected.
                // The outer catch then skips every later write and the reset.
                kicd.SetVal(tmpfArea, Command_Key.PARA_print_density, byte.Parse(cmbPrintDensity.Text));
                if (tmpfHasRead)
                {
                    tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                }

                kicd.SetVal(tmpfArea, Command_Key.PARA_print_speed, byte.Parse(cmbPrintSpeed.Text));
                if (tmpfHasRead)
                {
                    tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                }

                // An unselected combo has index -1, so nothing is written for it.
                if (cmbBaudRate.SelectedIndex >= 0) kicd.SetVal(tmpfArea, Command_Key.PARA_uart_baudrate, (byte)cmbBaudRate.SelectedIndex);
                if (tmpfHasRead && cmbBaudRate.SelectedIndex >= 0)
                {
                    tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                }

                if (cmbBuzzerFrequency.SelectedIndex >= 0) kicd.SetVal(tmpfArea, Command_Key.PARA_buzzer_volum, (byte)cmbBuzzerFrequency.SelectedIndex);
                if (tmpfHasRead && cmbBuzzerFrequency.SelectedIndex >= 0)
                {
                    tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                }

                if (cmbBackLight.SelectedIndex >= 0) kicd.SetVal(tmpfArea, Command_Key.PARA_back_light, (byte)cmbBackLight.SelectedIndex);
                if (tmpfHasRead && cmbBackLight.SelectedIndex >= 0)
                {
                    tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                }



                // Release paper has its own try, so a failure here shows a message and the
                // remaining settings are still written.
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0135000001__ReleasePaper_SupportStyle == GlobalConstVar.CV_PmsRes_0135000001__ReleasePaper_SupportStyle__01_IsY)
                {
                    try {
                        Dictionary<string, string> tmpfDictReleasePaper = new Dictionary<string, string>();
                        GlobalCmnDalnerixVar.CurrBriteto.GetReleasePaperInfo(ref tmpfDictReleasePaper);
                        tmpfReleasePaperWROR = this.cmbReleasePaper.Text;
                        // Turns the selected caption back into its code through a freshly fetched
                        // dictionary. A combo left at index -1 has no caption to look up, so it is
                        // written only if the lookup returns 1. The code string must be a decimal
                        // from 0 to 255 for byte.Parse.
                        tmpfCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbReleasePaper.Text, tmpfDictReleasePaper, ref tmpfGOV);
                        if (tmpfGOV == 1)
                        {
                            kicd.SetVal(tmpfArea, Command_Key.PARA_release_paper, byte.Parse(tmpfCod));
                            if (tmpfHasRead)
                            {
                                tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_arabic_print_mode, tmpfIsOk, ref tmpfSKRState);
                            }
                        }
                    } catch (Exception tv_e) {
                        tmpfTip = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010013_11, "{0}", GlobalLangVar.SLang_All_00210024_11) + GlobalCmnVar.MyNewLine + GlobalCmnVar.MyNewLine + tv_e.Message;
                        GlobalCmnVar.ShowDefMsg(tmpfTip);
                    }
                }


                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_RePrintSwitch_GetAndSetIsY)
                {
                    Dictionary<string, string> tv_DictRePrintSwitch = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetRePrintSwitchInfo(ref tv_DictRePrintSwitch);
                    tmpfRePrintSwitchWROR = this.cmbRePrintSwitch.Text;
                    tmpfCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbRePrintSwitch.Text, tv_DictRePrintSwitch, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        kicd.SetVal(tmpfArea, Command_Key.PARA_RePrintSwitch, byte.Parse(tmpfCod));
                        if (tmpfHasRead)
                        {
                            tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_RePrintSwitch, tmpfIsOk, ref tmpfSKRState);
                        }
                    }
                }

                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_PaperMode_GetAndSetIsY)
                {
                    Dictionary<string, string> tmpfDictPaperMode = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetPaperModeInfo(ref tmpfDictPaperMode);
                    tmpfPaperModeWROR = this.cmbPaperMode.Text;
                    tmpfCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbPaperMode.Text, tmpfDictPaperMode, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        kicd.SetVal(tmpfArea, Command_Key.PARA_paper_mode, byte.Parse(tmpfCod));
                        if (tmpfHasRead)
                        {
                            tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_paper_mode, tmpfIsOk, ref tmpfSKRState);
                        }
                    }
                }



                // The flag is set only in factory mode with permission, so outside factory mode
                // the media sensor is never written, even though the combo exists.
                if (this.M_ToWrite_BLPhotoelectricPair)
                {
                    Dictionary<string, string> tmpfDictBLPhotoelectricPair = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetBLPhotoelectricPairInfo(ref tmpfDictBLPhotoelectricPair);
                    tmpfBLPhotoelectricPairReleaseWROR = this.cmbBLPhotoelectricPair.Text;
                    tmpfBLPhotoelectricPairCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbBLPhotoelectricPair.Text, tmpfDictBLPhotoelectricPair, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        kicd.SetVal(tmpfArea, Command_Key.PARA_media_sensor, byte.Parse(tmpfBLPhotoelectricPairCod));
                        if (tmpfHasRead)
                        {
                            tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_paper_mode, tmpfIsOk, ref tmpfSKRState);
                        }
                    }
                }


                if (this.M_ToWrite_MinStudyPaperLength)
                {
                    // CheckData has already confirmed an integer in 8..999 in this text, and that
                    // range fits in a short.
                    kicd.SetVal(tmpfArea, Command_Key.PARA_min_study_paper_length, short.Parse(this.txtMinStudyPaperLength.Text));
                    if (tmpfHasRead)
                    {
                        tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_paper_mode, tmpfIsOk, ref tmpfSKRState);
                    }
                }

                if (this.M_ToWrite_CutterDisOffset)
                {
                    // CheckData parsed the trimmed text, while this parses the raw text.
                    // short.Parse's default integer style allows leading and trailing white space,
                    // so both give the same value, which is within -80..80.
                    kicd.SetVal(tmpfArea, Command_Key.PARA_cutter_dis_offset, short.Parse(this.txtCutterDisOffset.Text));
                    if (tmpfHasRead)
                    {
                        tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_paper_mode, tmpfIsOk, ref tmpfSKRState);
                    }
                }


                if (this.M_ToWrite_Codepage)
                {
                    tmpfCodepageWROR = this.cmbCodepage.Text;
                    // Uses this.M_DictCodepage, the same dictionary that filled cmbCodepage and
                    // was used by Action_DoRead.
                    tmpfCodepageCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbCodepage.Text, this.M_DictCodepage, ref tmpfGOV);
                    if (tmpfGOV == 1)
                    {
                        kicd.SetVal(tmpfArea, Command_Key.PARA_character_code_page, byte.Parse(tmpfCodepageCod));
                        if (tmpfHasRead)
                        {
                            tmpfHasCheck = kicd.DevReadSetKeyRes(Command_Key.PARA_character_code_page, tmpfIsOk, ref tmpfSKRState);
                        }
                    }
                }







                // Only for models in the save-parameter-zone list. The read buffer is cleared just
                // before the save command, so the response read after it starts from an empty
                // buffer.
                if (GlobalConst.FTN_DevDOSaveParamZone.Contains("," + printer.ModelName + ","))
                {
                    GlobalDalnerixVar.ClearReadBuffer(printer);
                    kicd.DoActive(PrinterGDS.DO_save_param_zone);
                    if (tmpfHasReadDoSaveParamZone)
                    {
                        tmpfIsSaveParamZoneOk = kicd.DevReadDoActiveRes_DoSaveParamZone(ref tmpfIsSaveParamZoneState);
                    }
                }

                // Sent on every path that gets this far, whether or not any optional response
                // checks were made. The confirmation message follows.
                pg.DoActive(PrinterGDS.DO_reset_printer);


                MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.SetOKRestaring);
            }
            catch (Exception e1)
            {
                // Any exception during the writes shows its message. The writes after the failing
                // one and the reset are skipped.
                MessageBox.Show(e1.Message);
            }
            finally
            {
                // Same port rule as Action_DoRead: the port is closed only if this method opened
                // it.
                if (tmpfIsOpen == false && printer.IsPortOpen) printer.ClosePort();
            }
            // Runs after finally, so the form closes whether the writes succeeded or failed.
            this.Close();
        }

        /// <summary>
        /// Rebuilds the release-paper tip from the current selection. It is cleared first, so a
        /// caption not found in M_DictReleasePaper leaves it empty. A found caption at the close
        /// index (0) gets the first text. Any other index gets the second text with "{0}" replaced
        /// by the caption, so caption "X" at index 2 produces that template filled with "X".
        /// </summary>
        private void Action_cmbReleasePaper_SelectedIndexChanged()
        {
            int tmpfGOV = 0;
            string tmpfCod = "";

            this.txtTip_ReleasePaper.Text = "";

            tmpfCod = GlobalCmnDalnerixVar.DictCaption2Value(this.cmbReleasePaper.Text, M_DictReleasePaper, ref tmpfGOV);
            if (tmpfGOV == 1)
            {
                if (this.cmbReleasePaper.SelectedIndex == this.cmbReleasePaper_SelectedIndex_Close)
                {
                    this.txtTip_ReleasePaper.Text = GlobalLangVar.SLang_All_00210024_11 + GlobalLangVar.SLang_All_00010002_11 + GlobalLangVar.SLang_All_00210026_11;
                }
                else
                {
                    this.txtTip_ReleasePaper.Text = GlobalLangVar.SLang_All_00210024_11 + GlobalLangVar.SLang_All_00010002_11 + GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00210027_11,"{0}", this.cmbReleasePaper.Text);
                }
            }
        }

        /// <summary>
        /// Runs the tip update only while cmbReleasePaper_SelectedIndexChanged_Flag is true.
        /// </summary>
        private void cmbReleasePaper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbReleasePaper_SelectedIndexChanged_Flag)
            {
                Action_cmbReleasePaper_SelectedIndexChanged();
            }
        }
    }
}
