/*
 * Builds and runs the main window of a printer utility. The constructor trims the designer title
 * and stores the current culture. It then loads language strings, subscribes to printer-list
 * changes, picks a window title by a fixed priority and calls Init1, which lays out the panels and
 * sizes the window. GetVersion_1 supplies the version text appended to titles.
 * Action_CheckSetCurrentPrinter makes sure a printer is selected and registered globally before it
 * is used. Action_DoForAll and ReadBritetoBasicInfo can open the port, read the machine code of
 * some models and decide whether the connected model matches, reporting through ref parameters and
 * closing the port in a finally block.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using BRITETO.ControlsInfo.Res;

namespace JalnoTra
{
    public partial class FormFunctionTest : Form
    {
        #region 控件
        /// <summary>
        /// Designer-created controls; the layout code in Init1 reads their designer positions and
        /// sizes, so InitializeComponent must run before Init1.
        /// </summary>
        private Button btnQuit;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem choiceToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem chineseToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpDocumentationToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ucPrinterListWithConfigure ucPrinterListWithConfigure1;
        private Button btnCodePageSetting;
        private Button btnManageImage;
        private Button btnFontDownload;
        private Button btnDownloadImageFMode;
        private Button btnFWUpdate;
        private ToolStripMenuItem PortugueseToolStripMenuItem;
        private Button btnPrinterTest;
        private Button btnAdvancedSettings;
        private GroupBox grpBtnRgts;
        private Button btnComplexTest;
        private Button btnParameterSetting;
        private ToolStripMenuItem SpaishToolStripMenuItem;
        private Button btnChangeLange;
        private ToolStripMenuItem chinesehToolStripMenuItem;
        private SerialPort comYModem;
        private Button btnFWUpt;
        private ToolStripMenuItem testToolStripMenuItem;
        private ContextMenuStrip PMenuMore;
        private ToolStripMenuItem mitemTest;
        private ToolStripMenuItem mitemGetBritetoName;
        private ToolStripMenuItem mitemSetting;
        private ToolStripMenuItem mitemCheckBriteto;
        private ToolStripMenuItem mitemCfgSet;
        private TabControl tabControlA;
        private TabPage tabPageA;
        private TabPage tabPageB;
        private RichTextBox richTextBoxA;
        private ToolStripMenuItem mitemShowFrmTestMain;
        private Button btnMore;
        private ToolStripMenuItem mitemShowGFrmCommands;
        private TabPage tabPageC;
        private Button btnOpFwUpdate;
        private StatusStrip statusStripA;
        private ToolStripStatusLabel toolStripStatusLabelA;
        private System.Windows.Forms.Timer timerA;
        private ToolStripMenuItem mitemTool;
        private ToolStripMenuItem mitemCommandsTest;
        private ToolStripMenuItem mitemTestA;
        private ToolStripMenuItem mitemGetBritetoBasName;
        private ToolStripMenuItem mitemShowFmUltPrinter;
        private ToolStripMenuItem mitemShowFmUltFunctn;
        private TabControl tabcMain;
        private TabPage tabpMain_OpBtn;
        private TabPage tabpMain_Info;
        private Panel pnlMain_OpBtn;
        private RichTextBox rtxtMain_Info;
        private ToolStripSeparator mitemSp01;
        private ToolStripMenuItem mitem_Show_FormSettingMobileIntKeyDynamicA;
        private ToolStripMenuItem mitemBritetoIoTest;
        private Panel pnlMainB;
        private Panel pnlToolA;
        private Button btnMB2_btnAdvancedSettings;
        private Button btnMB2_btnFontDownload;
        private Button btnMB2_btnDownloadImageFMode;
        private Button btnMB2_btnComplexTest;
        private Button btnMB2_btnParameterSetting;
        private Button btnMB2_btnCodePageSetting;
        private Button btnMB2_btnManageImage;
        private Button btnMB2_btnPrinterTest;
        private Button btnOfMainFm_PrintConfigInfo;
        private Button btnOfMainFm_PrintText;
        private Button btnOfMainFm_btnStartLearn;
        private Button btnOfMainFm_btnFrontLearn;
        private Button btnOfMainFm_btnFactorySetting;
        private Button btnOfMainFm_btnHeadLength;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造
        public FormFunctionTest()
        {
            InitializeComponent();
            // The designer title is passed through TrimPreLangStrFromTitle1 first. The
            // DALNERIX.Utility branch and the default branch below build on this trimmed text,
            // while the OEM and stand-alone branches replace it outright.
            this.Text = GlobalDalnerixVar.TrimPreLangStrFromTitle1(this.Text);

            int tmpWhichProtocol = 0;
            // tmpTitleSetIsY works as a latch: each title block below runs only if no earlier
            // block has set it. The priority is the PtcTstA/Udst tool title, then the stand-alone
            // edition title, then the default title.
            bool tmpTitleSetIsY = false;

            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    tmpWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }

            // The culture name is stored globally before the resource and language initialization
            // below runs.
            string tmpCurCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            GlobalLangVar.MY_CurCulture = tmpCurCulture;

            setResouresPrinter();
            Action_InitLanguage();
            Program.isRun = false;
            // Besides subscribing to list changes, the printer-list control is published through
            // GlobalDevBriteto so code outside this form can reach it.
            ucPrinterListWithConfigure1.PrinterListChanged += new EventHandler(PrinterListChanged);
            GlobalDevBriteto.MY_ucPrinterListWithConfigure1 = ucPrinterListWithConfigure1;
            IsInDesighMode();

            // The stand-alone branch appends to tmpTitleStr, so the string must still be empty
            // there. It is, because the first block only assigns text when it also sets the latch.
            string tmpTitleStr = "";
            if (tmpTitleSetIsY == false)
            {
                if (Standard.company == OemCompany.PtcTstA)
                {
                    tmpTitleSetIsY = true;
                    tmpTitleStr = "";
                    tmpTitleStr = GlobalUtilityVar.GetLangDStr("协议测试工具") + " " + GetVersion_1();
                    this.Text = tmpTitleStr;
                }
                else if (Standard.company == OemCompany.Udst)
                {
                    tmpTitleSetIsY = true;
                    tmpTitleStr = "";
                    tmpTitleStr = GlobalUtilityVar.GetLangDStr("USB上行速度测试工具") + " " + GetVersion_1();
                    this.Text = tmpTitleStr;
                }
            }
            if (tmpTitleSetIsY == false)
            {
                // The stand-alone title has the shape A + " -- " + B, then " For " + model name,
                // then " -- " + C + version, where A, B and C are language strings. The " For "
                // part is skipped when the model name is null or empty.
                if (GlobalCmnDalnerixVar.OemTC.StandAloneEditionIsY)
                {
                    tmpTitleStr += GlobalLangVar.SLang_All_00210171_20;
                    tmpTitleStr = tmpTitleStr + " -- " + GlobalLangVar.SLang_All_00210170_11;
                    if (!string.IsNullOrEmpty(GlobalCmnDalnerixVar.OemTC.BritetoNameForStandAlone))
                    {
                        tmpTitleStr = tmpTitleStr + " For " + GlobalCmnDalnerixVar.OemTC.BritetoNameForStandAlone;
                    }
                    tmpTitleStr = tmpTitleStr + " -- " + GlobalLangVar.SLang_All_00210171_21 + GetVersion_1();
                    this.Text = tmpTitleStr;
                    tmpTitleSetIsY = true;
                }
            }
            if (tmpTitleSetIsY == false)
            {
                // This is an exact, case-sensitive comparison with the executable name. Any other
                // executable keeps the trimmed designer text and just appends the version.
                if (GlobalUtilityVar.GExeFileNameWithoutExt == "DALNERIX.Utility")
                {
                    tmpTitleStr = "";
                    // The trimmed designer text is the base; a beta suffix and the factory-mode
                    // tag are added only for the DALNERIX factory list style.
                    tmpTitleStr += this.Text;
                    tmpTitleStr += GetVersion_1();
                    if (Standard.BRITETOSupportPrinterList_Style_Type == GlobalConstVar.CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory)
                    {
                        if (!string.IsNullOrEmpty(M_CBetaVerStr))
                        {
                            tmpTitleStr = tmpTitleStr + "." + M_CBetaVerStr;
                        }
                    }
                    // The factory tag needs all three conditions: factory mode, the DALNERIX
                    // company and the DALNERIX factory list style. The result looks like "...
                    // (<factory mode text>)".
                    if (Act_GetIsFactory())
                    {
                        if (Standard.company == OemCompany.DALNERIX)
                        {
                            if (Standard.BRITETOSupportPrinterList_Style_Type == GlobalConstVar.CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory)
                            {
                                tmpTitleStr = tmpTitleStr + " (" + GlobalLangVar.GetSLang_FactoryMode() + ")";
                            }
                        }
                    }
                    this.Text = tmpTitleStr;
                }
                else
                {
                    this.Text += GetVersion_1();
                }
                SetFormFunctionTestText(false);
                tmpTitleSetIsY = true;
            }

            // These visibility settings are fixed and ignore the configuration. The menu bar is
            // shown, while the language button, the help menu, btnFWUpt and the Portuguese and
            // Spanish items are hidden. Debug builds then re-show the Chinese item.
            menuStrip1.Visible = true;
            btnChangeLange.Visible = false;
            helpToolStripMenuItem.Visible = false;
            btnFWUpt.Visible = false;
            PortugueseToolStripMenuItem.Visible = false;
            SpaishToolStripMenuItem.Visible = false;
            if (GlobalUtilityVar.GIsDebug)
            {
                chineseToolStripMenuItem.Visible = true;
            }

            // Init1 comes after the title and menu setup. It reads designer positions, sets the
            // window size and may overlay OEM panels over the whole client area.
            Init1();

            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    tmpWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }
        }
        /// <summary>
        /// This overload chains to the parameterless constructor, so all initialization has already
        /// run when its body starts. The args array is not read here.
        /// </summary>
        public FormFunctionTest(string[] args)
            : this()
        {
            int tmpWhichProtocol = 0;
            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    tmpWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }
            if (GlobalUtilityVar.GIsDebug)
            {
                if (printer != null)
                {
                    tmpWhichProtocol = printer.Get_iWhichProtocol_01_Temp();
                }
            }
        }
        /// <summary>
        /// The title is rewritten only when tmpfSetIs is true, and then only for the ForPos,
        /// DALNERIX_ForPos and DALNERIX_Oem companies. Each gives "&lt;A&gt; ... --
        /// &lt;B&gt;&lt;version&gt;". For any other company or a false argument, the current title
        /// is left unchanged.
        /// </summary>
        public void SetFormFunctionTestText(bool tmpfSetIs)
        {
            string tmpVerStr = "";
            if (tmpfSetIs)
            {
                tmpVerStr = GetVersion_1();
                if (Standard.company == OemCompany.ForPos)
                {
                    this.Text = GlobalLangVar.SLang_Pos_00020002_11 + " For Pos -- " + GlobalLangVar.SLang_Pos_00020003_11 + tmpVerStr;
                }
                else if (Standard.company == OemCompany.DALNERIX_ForPos)
                {
                    this.Text = GlobalLangVar.SLang_Pos_00020002_11 + " -- DALNERIX For Pos -- " + GlobalLangVar.SLang_Pos_00020003_11 + tmpVerStr;
                }
                else if (Standard.company == OemCompany.DALNERIX_Oem)
                {
                    this.Text = GlobalLangVar.SLang_Pos_00020002_11 + " -- DALNERIX -- " + GlobalLangVar.SLang_Pos_00020003_11 + tmpVerStr;
                }
            }
        }
        private string GetVersion_1()
        {
            string tmpVerStr = "";
            bool tmpGetIsY = false;
            if (tmpGetIsY == false)
            {
                if (GlobalCmnDalnerixVar.OemTC.M_Version_State == GlobalConstVar.CV_Version_State__01_OemCo)
                {
                    tmpVerStr = GlobalCmnDalnerixVar.OemTC.M_Version_Str;
                    tmpGetIsY = true;
                }
            }
            if (tmpGetIsY == false)
            {
                if (Standard.company == OemCompany.DALNERIX)
                {
                    if (Standard.BRITETOSupportPrinterList_Style_Type == GlobalConstVar.CV_BRITETOSupportPrinterList_Style__01_DalnerixFactory)
                    {
                        tmpVerStr = GlobalDalnerixCfgVerOrOther.Version_DalnerixFactory;
                        tmpGetIsY = true;
                    }
                    else if (Standard.BRITETOSupportPrinterList_Style_Type == GlobalConstVar.CV_BRITETOSupportPrinterList_Style__02_DalnerixPosPrts)
                    {
                        tmpVerStr = GlobalDalnerixCfgVerOrOther.Version_DalnerixPosPrts;
                        tmpGetIsY = true;
                    }
                }
            }
            if (tmpGetIsY == false)
            {
                tmpVerStr = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            return tmpVerStr;
        }
        #endregion

        #region 语言初始化
        /// <summary>
        /// Applies localized strings from GlobalLangVar to menu items, tabs and buttons. Both main
        /// tabs receive the same string. In debug builds the status tip is cleared and re-applied.
        /// </summary>
        public void InitLanguage1()
        {

            mitemSetting.Text = GlobalLangVar.SLang_Pos_00010024_11;
            mitemCfgSet.Text = GlobalLangVar.SLang_Pos_00010025_11;
            mitemCheckBriteto.Text = GlobalLangVar.SLang_Pos_00010026_11;
            btnOpFwUpdate.Text = GlobalLangVar.SLang_All_00210030_11;
            if (GlobalUtilityVar.GIsDebug)
            {
                toolStripStatusTip1 = "";
                Action_SetToolStripStatusTip();
            }
            tabpMain_OpBtn.Text = GlobalLangVar.SLang_All_00210222_11;
            tabpMain_Info.Text = GlobalLangVar.SLang_All_00210222_11;
            mitemTool.Text = GlobalLangVar.SLang_All_00210271_11;
            mitemCommandsTest.Text = GlobalLangVar.SLang_All_00210103_11;
            mitemBritetoIoTest.Text = GlobalLangVar.SLang_All_00210269_11;

            btnOfMainFm_PrintConfigInfo.Text = GlobalLangVar.SLang_All_00210337_11;
            btnOfMainFm_PrintText.Text = GlobalLangVar.SLang_All_00210350_11;
            btnOfMainFm_btnStartLearn.Text = GlobalLangVar.SLang_All_00210338_11;
            btnOfMainFm_btnFrontLearn.Text = GlobalLangVar.SLang_All_00210339_11;
            btnOfMainFm_btnFactorySetting.Text = GlobalLangVar.SLang_All_00210129_20;
            btnOfMainFm_btnHeadLength.Text = GlobalLangVar.SLang_All_00210169_11;
        }
        /// <summary>
        /// Copies this assembly's MyResources strings into GlobalLang_MyResources so global
        /// language code can use them.
        /// </summary>
        public void InitLanguage_MyResources()
        {
            GlobalLang_MyResources.HeadLength = MyResources.HeadLength;
            GlobalLang_MyResources.ReciveDataError = MyResources.ReciveDataError;
        }
        /// <summary>
        /// The global language tables are initialized first; control texts are set last, after
        /// those tables are filled. The order is this form's MyResources strings, the global
        /// resource initializers, GlobalLangVar.InitLanguage, then the control texts.
        /// </summary>
        public void Action_InitLanguage()
        {
            InitLanguage_MyResources();
            GlobalLang_MyResources.InitLanguage_MyResources();
            GlobalLang_ResourceMine.InitLanguage_ResourceMine();
            GlobalLangVar.InitLanguage_ResourceMine_2();
            GlobalLangVar.InitLanguage();
            InitLanguage1();
            InitLanguage_btnMB2();
        }
        #endregion

        #region 初始化
        public void Init1()
        {
            // The two values are the target client width and height. The width is the group box's
            // left margin + its width + the same margin again, so a box at Left 10 with Width 300
            // gives 320.
            int tmpLfirstDeltaFormsize = 0;
            int tmpHfirstDeltaFormsize = 0;

            btnMore.Visible = false;
            if (GlobalUtilityVar.GIsDebug)
            {
                btnMore.Visible = true;
            }

            // These menu visibilities come straight from the OEM configuration. The check mark on
            // mitemCheckBriteto is always set here.
            mitemSetting.Visible = GlobalCmnDalnerixVar.OemTC.MitemSetting_Visible;
            mitemCfgSet.Visible = GlobalCmnDalnerixVar.OemTC.MitemCfgSet_Visible;
            mitemCheckBriteto.Visible = GlobalCmnDalnerixVar.OemTC.MitemCheckBriteto_Visible;
            mitemCheckBriteto.Checked = true;

            // The tool, commands-test and IO-test menus appear only in factory mode and when their
            // OEM flag equals exactly 1. Any other flag value hides them.
            if ((Act_GetIsFactory()) && (GlobalCmnDalnerixVar.OemTC.MitemTool_VisibleIsY == 1))
            {
                mitemTool.Visible = true;
            }
            else
            {
                mitemTool.Visible = false;
            }
            if ((Act_GetIsFactory()) && (GlobalCmnDalnerixVar.OemTC.MitemCommandsTest_VisibleIsY == 1))
            {
                mitemCommandsTest.Visible = true;
            }
            else
            {
                mitemCommandsTest.Visible = false;
            }
            if ((Act_GetIsFactory()) && (GlobalCmnDalnerixVar.OemTC.MitemBritetoIoTest_VisibleIsY == 1))
            {
                mitemBritetoIoTest.Visible = true;
            }
            else
            {
                mitemBritetoIoTest.Visible = false;
            }

            
            // The current Top values of btnFWUpdate and pnlToolA are saved before
            // Act_SetPos_btnFWUpdate is called. The normal-mode height below is read afterwards,
            // from pnlToolA's position at that point.
            M_btnFWUpdate_Top = btnFWUpdate.Top;
            M_pnlToolA_Top = pnlToolA.Top;
            Act_SetPos_btnFWUpdate();

            if (GlobalUtilityVar.GIsDebug)
            {
                tmpLfirstDeltaFormsize = grpBtnRgts.Left + grpBtnRgts.Width + grpBtnRgts.Left;
                tmpHfirstDeltaFormsize = btnFWUpdate.Top + btnFWUpdate.Height + 12 + statusStripA.Height;
            }

            tabControlA.Visible = false;
            if (GlobalUtilityVar.GIsDebug)
            {
                // In debug builds the window becomes resizable. The diagnostic tab control is
                // placed to the right of the button group, aligned with the printer list's top and
                // stretched down to the status strip. The client width then grows by the tab
                // control's width.
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;

                tabControlA.Visible = true;
                tabControlA.BringToFront();
                tabControlA.Left = tmpLfirstDeltaFormsize;
                tabControlA.Top = ucPrinterListWithConfigure1.Top;
                tabControlA.Height = this.ClientSize.Height - tabControlA.Top - statusStripA.Height;

                AddALineToRichTextBoxA("...");

                tmpLfirstDeltaFormsize = grpBtnRgts.Left + grpBtnRgts.Width + grpBtnRgts.Left + tabControlA.Width;
                tmpHfirstDeltaFormsize = this.Height;
                SetFormsize_When1_Dbg(tmpLfirstDeltaFormsize, tmpHfirstDeltaFormsize, GlobalConstVar.CV_SetFormsize__02_CWH);
            }
            else
            {
                // In normal mode the height comes from the bottom of pnlToolA plus a 12-pixel gap
                // plus the status strip, as computed by
                // GetHeightByRelative1_FormClientHeight_AfterSetPnlToolAPos.
                tmpLfirstDeltaFormsize = grpBtnRgts.Left + grpBtnRgts.Width + grpBtnRgts.Left;
                tmpHfirstDeltaFormsize = GetHeightByRelative1_FormClientHeight_AfterSetPnlToolAPos();
                SetFormsize_When1_Normal(tmpLfirstDeltaFormsize, tmpHfirstDeltaFormsize, GlobalConstVar.CV_SetFormsize__02_CWH);
            }

            // The original sizes are captured only on the first Init1 call, after sizing, so later
            // calls keep the first measured values.
            if (M_GetWidth_IsY == false)
            {
                M_GetWidth_IsY = true;

                M_CWidth_OfOld = this.ClientSize.Width;
                M_CHeight_OfOld = this.ClientSize.Height;
                M_Width_OfOld = this.Width;
                M_Height_OfOld = this.Height;
            }

            // tabcMain and pnlMain_OpBtn are moved onto the form itself. They and pnlMainB take
            // exactly the bounds of grpBtnRgts, so they overlay the button group, and all start
            // hidden.
            M_tabcMain_Top = grpBtnRgts.Top;
            M_tabcMain_Left = grpBtnRgts.Left;
            M_tabcMain_Width = grpBtnRgts.Width;
            M_tabcMain_Height = grpBtnRgts.Height;
            tabcMain.Parent = this;
            tabcMain.Visible = false;
            tabcMain.Top = M_tabcMain_Top;
            tabcMain.Left = M_tabcMain_Left;
            tabcMain.Width = M_tabcMain_Width;
            tabcMain.Height = M_tabcMain_Height;
            pnlMain_OpBtn.Parent = this;
            pnlMain_OpBtn.Visible = false;
            pnlMain_OpBtn.Top = M_tabcMain_Top;
            pnlMain_OpBtn.Left = M_tabcMain_Left;
            pnlMain_OpBtn.Width = M_tabcMain_Width;
            pnlMain_OpBtn.Height = M_tabcMain_Height;

            // Hiding the button group and showing pnlMainB are decided by two independent OEM
            // style settings, so either, both or neither can apply.
            if (GlobalCmnDalnerixVar.OemTC.M_MainFm_grpBtnRgts_SupportStyle == GlobalConstVar.CV_MainFm_grpBtnRgts_SupportStyle__02_IsN)
            {
                grpBtnRgts.Visible = false;
            }

            pnlMainB.Visible = false;
            pnlMainB.Top = M_tabcMain_Top;
            pnlMainB.Left = M_tabcMain_Left;
            pnlMainB.Width = M_tabcMain_Width;
            pnlMainB.Height = M_tabcMain_Height;

            if (GlobalCmnDalnerixVar.OemTC.M_MainFm_pnlMainB_SupportStyle__Type == GlobalConstVar.CV_MainFm_pnlMainB_SupportStyle__01_IsY)
            {
                pnlMainB.Visible = true;
            }

            // For PtcTstA and Udst, another form's pnlMain is created, moved into this window,
            // brought to the front and stretched over the whole client area. If the creation flag
            // is not true, nothing is moved.
            if (Standard.company == OemCompany.PtcTstA)
            {
                FormMain_PtcTstA.CreateGFrmMain_PtcTstA();
                if (FormMain_PtcTstA.GCreateIs_OfFrmMain_PtcTstA == true)
                {
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.Parent = this;
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.BringToFront();
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.Top = 0;
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.Left = 0;
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.Width = this.ClientSize.Width;
                    FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain.Height = this.ClientSize.Height;
                }
            }
            if (Standard.company == OemCompany.Udst)
            {
                FormMain_Udst.CreateGFrmMain_Udst();
                if (FormMain_Udst.GCreateIs_OfFrmMain_Udst == true)
                {
                    FormMain_Udst.GFrmMain_Udst.pnlMain.Parent = this;
                    FormMain_Udst.GFrmMain_Udst.pnlMain.BringToFront();
                    FormMain_Udst.GFrmMain_Udst.pnlMain.Top = 0;
                    FormMain_Udst.GFrmMain_Udst.pnlMain.Left = 0;
                    FormMain_Udst.GFrmMain_Udst.pnlMain.Width = this.ClientSize.Width;
                    FormMain_Udst.GFrmMain_Udst.pnlMain.Height = this.ClientSize.Height;
                }
            }
        }
        /// <summary>
        /// The normal and debug wrappers both pass their arguments to SetFormsize_When1 unchanged.
        /// </summary>
        private void SetFormsize_When1_Normal(int tmpfW1, int tmpfH1, int tmpfType)
        {
            SetFormsize_When1(tmpfW1, tmpfH1, tmpfType);
        }
        private void SetFormsize_When1_Dbg(int tmpfW1, int tmpfH1, int tmpfType)
        {
            SetFormsize_When1(tmpfW1, tmpfH1, tmpfType);
        }
        /// <summary>
        /// The CWH type sets the client area, which excludes the border and title bar; the WH type
        /// sets the outer window size. Any other type value leaves the size untouched.
        /// </summary>
        private void SetFormsize_When1(int tmpfW1, int tmpfH1, int tmpfType)
        {
            if (tmpfType == GlobalConstVar.CV_SetFormsize__02_CWH)
            {
                this.ClientSize = new Size(tmpfW1, tmpfH1);
            }
            else if (tmpfType == GlobalConstVar.CV_SetFormsize__01_WH)
            {
                this.Width = tmpfW1;
                this.Height = tmpfH1;
            }
        }
        /// <summary>
        /// Uses the same type rules as SetFormsize_When1.
        /// </summary>
        private void SetFormsize_WhenSelectpriner(int tmpfW1, int tmpfH1, int tmpfType)
        {
            if (tmpfType == GlobalConstVar.CV_SetFormsize__02_CWH)
            {
                this.ClientSize = new Size(tmpfW1, tmpfH1);
            }
            else if (tmpfType == GlobalConstVar.CV_SetFormsize__01_WH)
            {
                this.Width = tmpfW1;
                this.Height = tmpfH1;
            }
        }
        /// <summary>
        /// For example, pnlToolA at Top 400 with Height 60 and a 22-pixel status strip gives 400 +
        /// 60 + 12 + 22 = 494.
        /// </summary>
        public int GetHeightByRelative1_FormClientHeight_AfterSetPnlToolAPos()
        {
            int tmpFClientHeight = 0;

            tmpFClientHeight = pnlToolA.Top + pnlToolA.Height + 12 + statusStripA.Height;

            return tmpFClientHeight;
        }
        #endregion

        #region function attionn
        /// <summary>
        /// Session state for the selected printer. printer and currentPort start null, and
        /// portChanged starts true, so the first Action_CheckSetCurrentPrinter call runs
        /// SetCurrentPrinter.
        /// </summary>
        private string strPrinterName = "";
        private bool isFactory = false;
        private bool isDealer = false;
        private bool isTechnical = false;
        /// <summary>
        /// Of the role flags, only isCustomer starts true.
        /// </summary>
        private bool isCustomer = true;
        private bool isRAD = false;
        private bool isDQA = false;
        private IPort currentPort = null;
        private bool portChanged = true;
        private BasePrinter printer = null;
        private bool isSupportBidi = false;
        private byte[] dataReceived = null;
        #endregion

        private string toolStripStatusTip1 = "";
        /// <summary>
        /// One-shot guard for the size capture in Init1; the M_*_OfOld fields hold those first
        /// measurements.
        /// </summary>
        private bool M_GetWidth_IsY = false;
        private int M_Width_OfOld = 0;
        private int M_Height_OfOld = 0;
        private int M_CWidth_OfOld = 0;
        private int M_CHeight_OfOld = 0;
        private int M_tabcMain_Top = 0;
        private int M_tabcMain_Left = 0;
        private int M_tabcMain_Width = 0;
        private int M_tabcMain_Height = 0;
        private int M_btnFWUpdate_Top = 0;
        private int M_pnlToolA_Top = 0;
        /// <summary>
        /// Each form instance creates its own Obj_Ult_ManageDynamicA when the form is constructed.
        /// </summary>
        private Obj_Ult_ManageDynamicA M_Obj_Ult_ManageDynamicA_MB = new Obj_Ult_ManageDynamicA();

        /// <summary>
        /// Native process-launch entry points from kernel32 and shell32. ShellExecute takes
        /// StringBuilder arguments, which are marshaled as character buffers.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int WinExec(string exeName, int operType);

        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd,
                                              StringBuilder lpszOp,
                                              StringBuilder lpszFile,
                                              StringBuilder lpszParams,
                                              StringBuilder lpszDir,
                                              int FsShowCmd);

        /// <summary>
        /// Returns false when no printer is selected, showing choicePrinter only if asked.
        /// Otherwise it refreshes the printer when portChanged is set, registers it globally and
        /// returns true.
        /// </summary>
        public bool Action_CheckSetCurrentPrinter(bool tmpfShowMsgIsY)
        {
            bool tmpReSuccIsY = false;

            if (ucPrinterListWithConfigure1.SelectedPrinter() == false)
            {
                if (tmpfShowMsgIsY)
                {
                    MessageBox.Show(choicePrinter);
                }
                return false;
            }
            if (portChanged)
            {
                SetCurrentPrinter();
            }

            // The global printer is set only when none is registered yet. An already registered
            // printer is not replaced here, even right after SetCurrentPrinter has run.
            if (GlobalDevBriteto.MYPriObjIsNull())
            {
                GlobalDevBriteto.MY_SetPrinter(printer);
            }

            tmpReSuccIsY = true;
            return tmpReSuccIsY;
        }

        private void SetChoiceToolStripMenuItem_Visible_AllLangToN()
        {
            SetChoiceToolStripMenuItem_Visible_AllLang(false);
        }
        /// <summary>
        /// Shows or hides the language menu together with all five language items at once.
        /// </summary>
        private void SetChoiceToolStripMenuItem_Visible_AllLang(bool tmpfVisible)
        {
            choiceToolStripMenuItem.Visible = tmpfVisible;
            englishToolStripMenuItem.Visible = tmpfVisible;
            chineseToolStripMenuItem.Visible = tmpfVisible;
            chinesehToolStripMenuItem.Visible = tmpfVisible;
            PortugueseToolStripMenuItem.Visible = tmpfVisible;
            SpaishToolStripMenuItem.Visible = tmpfVisible;
        }

        /// <summary>
        /// Message and state fields; choicePrinter is the text shown when no printer is selected,
        /// and it starts empty.
        /// </summary>
        private string choicePrinter = "";
        private string choiceCom = "";
        private string communicate = "";
        private bool _IsDALNERIX = false;
        private bool _IsKM = false;

        #region 打开检测串口USB
        #region AutoCheckPrinter()
        /// <summary>
        /// Resets every ref output first so each path reports a full result. The port is opened
        /// only if tmpfToOpenPort is true. The machine code is queried only for models listed under
        /// the machine-code feature; for other models the result stays true with empty code fields.
        /// If the code is read for a model other than HM-A400, the result stays true, the code is
        /// stored and the same-model flag stays false.
        /// </summary>
        private void ReadBritetoBasicInfo(ref bool tmpfResSuccIsY, BasePrinter tmpfBritetoObj, bool tmpfToOpenPort, ref string tmpfMsgForShow
            , ref string tmpfBritetoMachineCode_Str, ref bool tmpfBritetoMachineCode_SuccIsY, ref bool tmpfBritetoMachineCode_SameIsY)
        {
            tmpfResSuccIsY = true;
            tmpfMsgForShow = "";
            tmpfBritetoMachineCode_Str = "";
            tmpfBritetoMachineCode_SuccIsY = false;
            tmpfBritetoMachineCode_SameIsY = false;

            bool tmpReCmdResSuccIsY = false;
            string tmpMachineCodeStr = "";
            string tmpCommand_ResolvedInfo = "";
            bool tmpCommand_ResolvedInfoIsY = false;

            // The base model name is captured before any command is sent, and the HM-A400
            // comparison below uses this captured value.
            string tmpBritetoBasName_Prev = GlobalDalnerixVar.PrinterBasName;

            try
            {
                //20221205 此需求为：检查连接的打印机是否为该型号A41，是为了让其同时使用HM-A400的工具进行升级（也就是升级包包含 HM-A400和A41）
                if (tmpfToOpenPort == true)
                {
                    tmpfBritetoObj.OpenPort();
                }
                if (GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName, GlobalConst.FTN_BritetoMachineCode_ToDoGet__01_IsY))
                {
                    tmpReCmdResSuccIsY = GlobalDevBriteto.GetBritetoMachineCode(ref tmpMachineCodeStr, tmpfBritetoObj, null, null, ref tmpCommand_ResolvedInfo, tmpCommand_ResolvedInfoIsY);
                    if (tmpReCmdResSuccIsY == true)
                    {
                        // The reply is trimmed before it is stored and compared, so leading or
                        // trailing whitespace does not break the equality checks.
                        tmpMachineCodeStr = tmpMachineCodeStr.Trim();
                        tmpfBritetoMachineCode_Str = tmpMachineCodeStr;
                        tmpfBritetoMachineCode_SuccIsY = true;

                        // For HM-A400 there are four outcomes. Code 1 selects the HM-A400 name.
                        // Code 2 selects the alternate machine-code-2 name. A code accepted by the
                        // check but matching neither fails with the HM-A400 name stored. A code
                        // the check rejects fails and leaves PrinterBasName__01 unchanged.
                        if (tmpBritetoBasName_Prev == GlobalPrintConst.GetBas__CModelName_HM_A400())
                        {
                            //如果开启了获取机型码，而且机型为A400，且 需要连接的型号同时支持 A400和A41 
                            if (GlobalPrintConst.CheckMachineCodeSameIsY_CModelName_HM_A400(tmpMachineCodeStr))
                            {
                                //机型码相同时，需要看用户点击时连接的是HM-A400还是HM-A41
                                if (tmpMachineCodeStr == GlobalPrintConst.GetMachineCode1_CModelName_HM_A400())
                                {
                                    tmpfResSuccIsY = true;
                                    tmpfBritetoMachineCode_SameIsY = true;
                                    GlobalDalnerixVar.PrinterBasName__01 = GlobalPrintConst.GetBas__CModelName_HM_A400();
                                }
                                else if (tmpMachineCodeStr == GlobalPrintConst.GetMachineCode2_CModelName_HM_A400())
                                {
                                    tmpfResSuccIsY = true;
                                    tmpfBritetoMachineCode_SameIsY = true;
                                    GlobalDalnerixVar.PrinterBasName__01 = GlobalPrintConst.GetBas__CModelName_HM_A400__MachineCode2();
                                }
                                else
                                {
                                    // On this failure path PrinterBasName__01 is still set to the
                                    // HM-A400 name while the result is false.
                                    tmpfResSuccIsY = false;  GlobalDalnerixVar.PrinterBasName__01 = GlobalPrintConst.GetBas__CModelName_HM_A400();
                                    tmpfMsgForShow = GlobalLangVar.SLang_All_00210272_13;
                                }
                            }
                            else
                            {
                                tmpfResSuccIsY = false;
                                tmpfMsgForShow = GlobalLangVar.SLang_All_00210272_13;
                            }
                        }
                    }
                    else
                    {
                        tmpfResSuccIsY = false;
                        tmpfBritetoMachineCode_SuccIsY = false;
                        tmpfBritetoMachineCode_SameIsY = false;
                        // The message is built by replacing every "{0}" in the language template
                        // with the machine-code label string.
                        tmpfMsgForShow = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010011_11, "{0}", GlobalLangVar.SLang_All_00210273_11);
                    }
                }
            }
            finally
            {
                // The port is closed in finally only when this method opened it, so it is closed
                // even if the query throws. A port the caller opened stays open.
                if (tmpfToOpenPort == true)
                {
                    tmpfBritetoObj.ClosePort();
                }
            }
        }
        /// <summary>
        /// Runs the machine-code check, then the model-specific post-initialization hook. The
        /// result and message come only from ReadBritetoBasicInfo.
        /// </summary>
        private void Action_DoForAll(ref bool tmpfResSuccIsY, BasePrinter tmpfBritetoObj, bool tmpfToOpenPort, ref string tmpfMsgForShow
            , ref string tmpfBritetoMachineCode_Str, ref bool tmpfBritetoMachineCode_SuccIsY, ref bool tmpfBritetoMachineCode_SameIsY)
        {
            // The result starts out true and is set only by ReadBritetoBasicInfo; the model hook below
            // runs whether or not the machine-code check passed.
            tmpfResSuccIsY = true;

            //20221205 此需求为：检查连接的打印机是否为该型号A41，是为了让其同时使用HM-A400的工具进行升级（也就是升级包包含 HM-A400和A41）
            ReadBritetoBasicInfo(ref tmpfResSuccIsY, tmpfBritetoObj, tmpfToOpenPort, ref tmpfMsgForShow, ref tmpfBritetoMachineCode_Str, ref tmpfBritetoMachineCode_SuccIsY, ref tmpfBritetoMachineCode_SameIsY);

            // The hook acts on GlobalCmnDalnerixVar.CurrBriteto, not on tmpfBritetoObj. It runs
            // after any port opened by ReadBritetoBasicInfo has already been closed.
            if (GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName, GlobalConst.FTN_DoAfterInitPara_1__When_DoForAll))
            {
                GlobalCmnDalnerixVar.CurrBriteto.DoAfterInitPara_TheModelName();
            }
        }
        #endregion
        #endregion
    }
}
