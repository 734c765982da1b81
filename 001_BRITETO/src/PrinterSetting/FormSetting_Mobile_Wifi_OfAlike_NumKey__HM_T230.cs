using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using BRITETO.Printer;
using System.Text;
using System.Drawing;

namespace BRITETO.PrinterSetting
{
    public partial class FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230 : Form
    {
        /// <summary>
        /// Printer that every read and write goes through; it stays null until SetPrinter runs, and
        /// the Load handler and all commands dereference it without a null check.
        /// </summary>
        private BasePrinter printer;
        /// <summary>
        /// Wrapper over the same printer used for DoActive actions (parameter unlock, save of the
        /// parameter zone, printer reset, Wi-Fi scan and Wi-Fi reset) and for reading the Wi-Fi
        /// program version.
        /// </summary>
        private PrinterGDS P_GDS;
        /// <summary>
        /// Wrapper over the same printer used for the keyed parameter reads and writes (SetVal,
        /// GetVal, MY_SetVal_String_Utf8, MY_GetVal_UTF8) that make up most of this form's traffic.
        /// </summary>
        private Command_Key P_Key;
        /// <summary>
        /// Parameter level passed to every keyed read and write; it is 1 normally and 0 in factory
        /// mode, and at level 0 each write sequence first sends the unlock action.
        /// </summary>
        private byte byteSetParamLevel = 1;
        /// <summary>
        /// Holds the values read by Act_DoGet as strings before they are shown; Act_DoGet resets it
        /// with InitTempData at the start, fills it in a read phase, and then copies from it in a
        /// display phase.
        /// </summary>
        private DevData M_DevDataR = new DevData();

        /// <summary>
        /// Display style for Act_DoGet: with ShowLastReadDataAll every station and access-point
        /// field is filled from the last read; with any other style only the fields of the selected
        /// mode are filled. Nothing in this class reassigns it, so the show-all branch is the one
        /// taken.
        /// </summary>
        int M_WifiShowStyle_Type = GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll;//Wifi显示方式

        /// <summary>
        /// Read and write permissions for the station IP address; InitLanguage sets both from the
        /// permission object, and the write flag also decides whether enabling the IP box enables
        /// its checkbox.
        /// </summary>
        bool M_ToGet_WifiStaWifiIpAddr = true;
        bool M_ToSet_WifiStaWifiIpAddr = true;

        /// <summary>
        /// Access-point password-requirement flags; InitLanguage clears both only when the
        /// permission reports that the setting is not supported at all.
        /// </summary>
        bool M_ToGet_WifiApWifiNeedPwd = true;
        bool M_ToSet_WifiApWifiNeedPwd = true;
        /// <summary>
        /// Access-point authentication flags start false and become true in InitLanguage only when
        /// the permission allows both reading and writing.
        /// </summary>
        bool M_ToGet_WifiApWifiAuth = false;
        bool M_ToSet_WifiApWifiAuth = false;
        /// <summary>
        /// Station authentication read flag; InitLanguage sets it from the permission, and after
        /// that the chkR checkbox handler keeps it equal to that box's Checked state.
        /// </summary>
        bool M_ToGet_WifiStaWifiAuth = false;

        /// <summary>
        /// Station authentication write flag; it starts false even when permitted, so the user must
        /// tick chkW before btnSet_Click sends the authentication value and before selecting an
        /// authentication disables the password box.
        /// </summary>
        bool M_ToSet_WifiStaWifiAuth = false;

        /// <summary>
        /// Station DHCP flags; InitLanguage sets both false when the permission reports DHCP as not
        /// settable, and true otherwise.
        /// </summary>
        bool M_ToGet_WifiStaWifiDhcp = false;
        bool M_ToSet_WifiStaWifiDhcp = false;

        /// <summary>
        /// Program-version flags; InitLanguage sets reading on and writing off, and only the read
        /// path exists.
        /// </summary>
        bool M_ToGet_WifiProgramVer = false;
        bool M_ToSet_WifiProgramVer = false;

        /// <summary>
        /// Caption-to-value dictionaries for the three code combos, filled from the permission
        /// object in InitLanguage; the lookups DictCaption2Value and DictValue2Caption report a hit
        /// by setting their ref count to 1, and every caller ignores the result otherwise.
        /// </summary>
        Dictionary<string, string> M_DictWifiApWifiNeedPwd = new Dictionary<string, string>();
        Dictionary<string, string> M_DictWifiApWifiAuth = new Dictionary<string, string>();
        Dictionary<string, string> M_DictWifiStaWifiAuth = new Dictionary<string, string>();

        //密码长度 - 下限默认8
        int M_WifiStaWifiPwd_MinLen = 8;
        /// <summary>
        /// Minimum password lengths used by CheckValue; with 8, a 7-character password is rejected
        /// unless the authentication is OPEN or, for the access point, the password requirement is
        /// Off.
        /// </summary>
        int M_WifiApWifiPwd_MinLen = 8;

        /// <summary>
        /// Left edge of the MAC support text box, captured during layout and used as the right edge
        /// for the panels and the full client width.
        /// </summary>
        int M_txtSpt_Left__OfForm = 0;
        /// <summary>
        /// Cursor state read by SetCtlState: false selects the wait cursor and true the default
        /// cursor; the scan handler flips it around its work.
        /// </summary>
        bool bEn = false;
        /// <summary>
        /// Background thread started by the scan handler, once before the scan reply is read and
        /// once after, each time running SetCtlState.
        /// </summary>
        Thread downloadThread;
        /// <summary>
        /// List of (network name, authentication) pairs from the last scan; it is cleared and
        /// refilled only when a scan returns a reply, and it is consulted when the station name
        /// changes and when checking for an authentication mismatch.
        /// </summary>
        Obj_Ult_WifiAManage M_Obj_Ult_WifiAManage = new Obj_Ult_WifiAManage();
        /// <summary>
        /// Lines of the last scan reply, split on '\n'.
        /// </summary>
        string[] SSIDList;

        /// <summary>
        /// When false, cmbWifiStaWifiDhcp_SelectedIndexChanged does nothing; code sets it false
        /// around its own changes to the DHCP combo so that those changes do not re-enable or clear
        /// the IP and gateway boxes.
        /// </summary>
        bool cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
        /// <summary>
        /// Index constants for the two combos: mode 0 is STA and 1 is AP; DHCP index 0 is disabled
        /// and 1 is enabled. The DHCP index is also the byte sent to and read from the printer.
        /// </summary>
        int cmbWifiMod_SelectedIndex_STA = 0;
        int cmbWifiMod_SelectedIndex_AP = 1;
        int cmbWifiStaWifiDhcp_SelectedIndex_Disable = 0;
        int cmbWifiStaWifiDhcp_SelectedIndex_Enable = 1;
        /// <summary>
        /// Extra note that btnRemark_Click appends; Init1 sets it only for models on the IP tip
        /// list.
        /// </summary>
        string M_RemarkStr_1 = "";
        /// <summary>
        /// Public input from the caller; in debug builds, false disables the set and
        /// factory-restore buttons during load.
        /// </summary>
        public bool MOut_BritetoCfgWifiHaveIsY = true;
        /// <summary>
        /// Guards like the DHCP one: while false, the mode or switch combo's SelectedIndexChanged
        /// handler skips its action.
        /// </summary>
        bool cmbWifiMod_SelectedIndexChanged_EnableIsY = true;
        bool cmbWifiState_SelectedIndexChanged_EnableIsY = true;


        /// <summary>
        /// Only builds the controls; SetPrinter must follow before the form is shown.
        /// </summary>
        public FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds both command wrappers to the same printer and drops the parameter level to 0 in
        /// factory mode, which makes every later write sequence begin with the unlock action.
        /// </summary>
        public void SetPrinter(BasePrinter print)
        {
            printer = print;
            P_GDS = new PrinterGDS(printer);
            P_Key = new Command_Key(printer);
            if (GlobalConst.IsFactory) byteSetParamLevel = 0; //出厂模式
        }

        /// <summary>
        /// 初始化界面大小尺寸
        /// </summary>
        private void SetShow_FormWidthOrOther()
        {
            // Outside debug or programmer mode, lays the form out around the MAC support box: the
            // AP panel is placed exactly over the STA panel so that the mode handler's
            // BringToFront shows one at a time, the panels and buttons are resized, and the client
            // area is shrunk and centered. In debug or programmer mode, the designer layout is
            // kept and the border is made sizable.
            int nHeight = 0;
            int nWidth = 0;
            int M_btn_Width_Spc = 6;

            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
            }
            else
            {
                // Both panels share one rectangle; without this, the AP panel would stay at its
                // designer position and both would be visible.
                pnlAp.Top = pnlSta.Top;
                pnlAp.Left = pnlSta.Left;
                pnlAp.Width = pnlSta.Width;
                pnlAp.Height = pnlSta.Height;
            }
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            else
            {
                // FixedSingle is set here, before the ClientSize change below, so the final size
                // is computed against the border that will actually be used.
                this.FormBorderStyle = FormBorderStyle.FixedSingle;//后面会有调整大小的动作，放在初始化开始处
            }

            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
            }
            else
            {

                // Depends on InitLanguage having run first, since the support texts and captions
                // it sets are laid out against this edge.
                M_txtSpt_Left__OfForm = this.txtSpt_WifiMac.Left;

                //根据Left线对齐
                this.txtSpt_WifiState.Left = M_txtSpt_Left__OfForm;

                // Worked example: with txtSpt_WifiMac.Left = 400 and pnlSta.Left = 10, the panel
                // becomes 400 - 10 - 6 = 384 pixels wide, ending 6 pixels short of the support
                // column.
                pnlSta.Width = M_txtSpt_Left__OfForm - pnlSta.Left - M_btn_Width_Spc;
                pnlAp.Width = M_txtSpt_Left__OfForm - pnlAp.Left - M_btn_Width_Spc;

                this.btnRestoreFactorySetting.Width = M_txtSpt_Left__OfForm - (this.btnRestoreFactorySetting.Left * 2);
                // With restore-button Left = 10 and edge 400, the restore button is 400 - 20 = 380
                // wide; btnGet is (380 - 6) / 2 = 187 wide at Left 10, and btnSet starts at 10 +
                // 187 + 6 = 203, so the two buttons exactly span the restore button.
                this.btnGet.Width = ((M_txtSpt_Left__OfForm - (this.btnRestoreFactorySetting.Left * 2)) - M_btn_Width_Spc) / 2;
                this.btnGet.Left = this.btnRestoreFactorySetting.Left;
                this.btnSet.Width = this.btnGet.Width;
                this.btnSet.Left = this.btnGet.Left + this.btnGet.Width + M_btn_Width_Spc;

                // Stacks the buttons below the STA panel with 6-pixel gaps; the AP panel needs no
                // separate step because it was given the STA panel's rectangle above.
                this.btnRestoreFactorySetting.Top = pnlSta.Top + pnlSta.Height + M_btn_Width_Spc;
                this.btnGet.Top = this.btnRestoreFactorySetting.Top + this.btnRestoreFactorySetting.Height + M_btn_Width_Spc;
                this.btnSet.Top = this.btnGet.Top;

                //调整窗口大小位置
                nWidth = M_txtSpt_Left__OfForm;
                // A 12-pixel bottom margin below the buttons; the window is centered on the
                // primary screen's bounds, not on its owner or its current screen.
                nHeight = this.btnGet.Top + this.btnGet.Height + 12;
                this.ClientSize = new Size(nWidth, nHeight);
                this.Left = (Screen.PrimaryScreen.Bounds.Width - nWidth) / 2;
                this.Top = (Screen.PrimaryScreen.Bounds.Height - nHeight) / 2;
            }
        }

        /// <summary>
        /// 将设备返回的值转成Index方式
        /// </summary>
        /// <param name="tmpfValue"></param>
        /// <returns></returns>
        private int WifiMod_Value2Index(int tmpfValue, ref bool tmpfOkIsY)
        {
            // Maps the device's mode byte to a combo index, using two encodings chosen by model:
            // for models on the FTN_WifiMod_Value__01_0Off_2STA_1AP list, 2 is STA and 1 is AP;
            // for others, 1 is STA and 2 is AP. Any other value returns -1 with ok false, and
            // callers leave the combo unchanged. Example: value 2 on a listed model gives index 0.
            int nRetIndex = -1;
            tmpfOkIsY = false;
            // Model lists are comma-delimited strings, and the model name is wrapped in commas
            // before Contains, so only a whole entry matches; ",AB," does not match a list that
            // holds only "A".
            if (GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP.Contains("," + printer.ModelName + ","))
            {
                //当值，值：02是STA，值：01是AP，其他，无
                if (tmpfValue == 2)
                {
                    nRetIndex = cmbWifiMod_SelectedIndex_STA;
                    tmpfOkIsY = true;
                }
                else if (tmpfValue == 1)
                {
                    nRetIndex = cmbWifiMod_SelectedIndex_AP;
                    tmpfOkIsY = true;
                }
            }
            else
            {
                //当值，值：01是STA，值：02是AP，其他，无
                if (tmpfValue == 1)
                {
                    nRetIndex = cmbWifiMod_SelectedIndex_STA;
                    tmpfOkIsY = true;
                }
                else if (tmpfValue == 2)
                {
                    nRetIndex = cmbWifiMod_SelectedIndex_AP;
                    tmpfOkIsY = true;
                }
            }
            return nRetIndex;
        }

        /// <summary>
        /// 将Index方式转成设备返回的值
        /// </summary>
        /// <param name="tmpfIndex"></param>
        /// <returns></returns>
        private int WifiMod_Index2Value(int tmpfIndex, ref bool tmpfOkIsY)
        {
            // Inverse of WifiMod_Value2Index; for an index that is neither STA nor AP, it still
            // returns 1 but clears ok, so callers must check ok before using the value. Example:
            // index 1 (AP) on an unlisted model gives 2.
            int nRetValue = 1;
            tmpfOkIsY = false;
            if (GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP.Contains("," + printer.ModelName + ","))
            {
                if (tmpfIndex == this.cmbWifiMod_SelectedIndex_STA)
                {
                    nRetValue = 2;
                    tmpfOkIsY = true;
                }
                else if (tmpfIndex == this.cmbWifiMod_SelectedIndex_AP)
                {
                    nRetValue = 1;
                    tmpfOkIsY = true;
                }
            }
            else
            {
                if (tmpfIndex == this.cmbWifiMod_SelectedIndex_STA)
                {
                    nRetValue = 1;
                    tmpfOkIsY = true;
                }
                else if (tmpfIndex == this.cmbWifiMod_SelectedIndex_AP)
                {
                    nRetValue = 2;
                    tmpfOkIsY = true;
                }
            }
            return nRetValue;
        }

        /// <summary>
        /// 检查MAC是否输入错误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckMAC(object sender, KeyPressEventArgs e)
        {
            // Rejects any key outside the CV_KeyChar_048_C0 to CV_KeyChar_070_CF range except
            // backspace, then also rejects keys strictly between CV_KeyChar_057_C9 and
            // CV_KeyChar_065_CA; together with MaxLength 2 from InitLanguage, each box holds the
            // text that Act_SetWifiMac parses as one hex byte.
            if ((e.KeyChar < GlobalConstVar.CV_KeyChar_048_C0 || e.KeyChar > GlobalConstVar.CV_KeyChar_070_CF) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else if (e.KeyChar < GlobalConstVar.CV_KeyChar_065_CA && e.KeyChar > GlobalConstVar.CV_KeyChar_057_C9)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 当获取到焦点时选择框内的全部文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnterSelectAll(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// 初始化1
        /// </summary>
        private void Init1()
        {
            // Enables the remark button only for models on the
            // FTN_WifiMod_btnRemarkEnabled__01_IsY list; for other models the remark text set
            // below is never shown.
            if (GlobalConst.FTN_WifiMod_btnRemarkEnabled__01_IsY.Contains("," + printer.ModelName + ","))
            {
                btnRemark.Enabled = true;
            }
            else
            {
                btnRemark.Enabled = false;
            }

            //remarkstr_1
            if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + printer.ModelName + ","))
            {
                // For models on the IP tip list, the static-IP checkbox starts unticked and the
                // box empty. InitLanguage runs right after this and sets the box's Enabled,
                // BackColor and Text again from the IP permission, so from here only the checkbox
                // state and remark text carry forward.
                M_RemarkStr_1 = GlobalLangVar.SLang_All_00210178_11; //DHCP开启时，IP地址无效
                chkWifiStaWifiIpAddr.Checked = false;
                GlobalCmnVar.SetEditEnabledToN(txtWifiStaWifiIpAddr);
                txtWifiStaWifiIpAddr.Text = "";
            }
            else
            {
                M_RemarkStr_1 = "";
                chkWifiStaWifiIpAddr.Checked = true;
                GlobalCmnVar.SetEditEnabledToY(txtWifiStaWifiIpAddr);
            }
        }

        /// <summary>
        /// Also fires when InitLanguage assigns Checked, which keeps the flag equal to the box from
        /// startup on; it has no other side effect.
        /// </summary>
        private void chkW_WifiStaWifiAuth_CheckedChanged(object sender, EventArgs e)
        {
            M_ToSet_WifiStaWifiAuth = chkW_WifiStaWifiAuth.Checked;
        }

        /// <summary>
        /// Mirror of the write-checkbox handler for the station authentication read flag; Act_DoGet
        /// and Action_DoRead_WifiStaWifiAuth skip the authentication read while it is false.
        /// </summary>
        private void chkR_WifiStaWifiAuth_CheckedChanged(object sender, EventArgs e)
        {
            M_ToGet_WifiStaWifiAuth = chkR_WifiStaWifiAuth.Checked;
        }

        /// <summary>
        /// Despite its name, this does more than set captions: it also turns each permission into
        /// enabled or disabled controls, "supported" or "not supported" texts, label colors and
        /// M_ToGet_/M_ToSet_ flags, and it fills the code combos from the permission dictionaries.
        /// The Load handler calls it before the layout and before the first read, and the read and
        /// write code depends on the flags it sets.
        /// </summary>
        public void InitLanguage()
        {
            //根据特殊机型机板，做资源处理
            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            this.Text = GlobalLangVar.SLang_All_00210091_17; //INTERNET参数
            this.lblWifiAp.Text = GlobalLangVar.SLang_All_00210255_11; //热区
            this.lblWifiSta.Text = GlobalLangVar.SLang_All_00210256_11; //无线
            this.lblWifiMac.Text = GlobalLangVar.SLang_All_00210233_12 + GlobalLangVar.SLang_All_00010002_11; //Wifi 无线 MAC：
            this.txtlbl_WifiProgramVer.Text = GlobalLangVar.SLang_All_00210179_13 + GlobalLangVar.SLang_All_00010002_11; //程序版本:
            GlobalCmnVar.SetEditEnabledToN(this.txtWifiProgramVer);
            this.label13.Text = GlobalLangVar.SLang_Pos_00010037_12 + GlobalLangVar.SLang_All_00010002_11; //工作方式：
            this.btnWifiStaWifiNameScan.Text = GlobalLangVar.SLang_All_00210128_99; //扫描
            this.lblWifiStaWifiName.Text = GlobalLangVar.SLang_All_00210128_51 + GlobalLangVar.SLang_All_00010002_11;//站名称：
            this.lblWifiStaWifiDhcp.Text = GlobalLangVar.SLang_All_00210015_11 + GlobalLangVar.SLang_All_00010002_11; //是否动态分配 IP (DHCP)
            this.lblWifiStaWifiIpAddr.Text = GlobalLangVar.SLang_All_00010029_11 + GlobalLangVar.SLang_All_00010002_11; //IP地址
            this.lblWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_All_00010029_13 + GlobalLangVar.SLang_All_00010002_11; //默认网关
            this.lblWifiStaWifiPwd.Text = GlobalLangVar.SLang_All_00210129_22 + GlobalLangVar.SLang_All_00010002_11;//密码：
            this.lblWifiApWifiName.Text = GlobalLangVar.SLang_All_00210128_51 + GlobalLangVar.SLang_All_00010002_11;//站名称：
            this.lblWifiApWifiIpAddr.Text = GlobalLangVar.SLang_All_00010029_11 + GlobalLangVar.SLang_All_00010002_11; //IP地址
            this.lblWifiApWifiPwd.Text = GlobalLangVar.SLang_All_00210129_22 + GlobalLangVar.SLang_All_00010002_11;//密码：

            
            // The program version is always treated as readable here, so the support text, button
            // and label color always take the supported branch below.
            this.M_ToGet_WifiProgramVer = true;
            M_ToSet_WifiProgramVer = false;
            if (M_ToGet_WifiProgramVer)
            {
                this.txtSpt_WifiProgramVer.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.btnGetWifiProgramVer.Enabled = true;
                this.txtlbl_WifiProgramVer.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtSpt_WifiProgramVer.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.btnGetWifiProgramVer.Enabled = false;
                this.txtlbl_WifiProgramVer.ForeColor = GlobalConstVar.Color_SupportIsN;
            }


            // Two characters per box; with the CheckMAC key filter, each box holds one byte's hex
            // text for the MAC write.
            this.txtWifiMac01.MaxLength = 2;
            this.txtWifiMac02.MaxLength = 2;
            this.txtWifiMac03.MaxLength = 2;
            this.txtWifiMac04.MaxLength = 2;
            this.txtWifiMac05.MaxLength = 2;
            this.txtWifiMac06.MaxLength = 2;
            // Three MAC states: read and write allowed in factory mode; read only outside factory
            // mode (boxes disabled and cleared, only the get button enabled); and unsupported
            // (everything disabled and cleared).
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_WifiMac_GetAndSetStyle_Type == GlobalConstVar.CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY)
            {
                if (GlobalDalnerixVar.IsFactory)
                {
                    this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac01);
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac02);
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac03);
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac04);
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac05);
                    GlobalCmnVar.SetEditEnabledToY(this.txtWifiMac06);
                    this.btnSetWifiMac.Enabled = true;
                    this.btnGetWifiMac.Enabled = true;
                    this.lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsY;
                }
                else
                {
                    this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_All_00010026_24; //仅出厂模式下使用
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac01);
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac02);
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac03);
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac04);
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac05);
                    GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac06);
                    this.txtWifiMac01.Text = "";
                    this.txtWifiMac02.Text = "";
                    this.txtWifiMac03.Text = "";
                    this.txtWifiMac04.Text = "";
                    this.txtWifiMac05.Text = "";
                    this.txtWifiMac06.Text = "";
                    this.btnSetWifiMac.Enabled = false;
                    this.btnGetWifiMac.Enabled = true;
                    this.lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsY;
                }
            }
            else
            {
                this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac01);
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac02);
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac03);
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac04);
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac05);
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiMac06);
                this.txtWifiMac01.Text = "";
                this.txtWifiMac02.Text = "";
                this.txtWifiMac03.Text = "";
                this.txtWifiMac04.Text = "";
                this.txtWifiMac05.Text = "";
                this.txtWifiMac06.Text = "";
                this.btnSetWifiMac.Enabled = false;
                this.btnGetWifiMac.Enabled = false;
                this.lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsN;
            }

            this.lblWifiState.Text = GlobalLangVar.SLang_Pos_00010038_11;
            this.txtTip_WifiState.Text = "";
            // The switch combo and its get button are usable only with the switch permission;
            // without it the switch plays no part, and Action__WifiMod_CanIs treats the mode as
            // always usable.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
            {
                this.txtSpt_WifiState.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.cmbWifiState.Enabled = true;
                this.btnGetWifiState.Enabled = true;
                this.lblWifiState.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtSpt_WifiState.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.cmbWifiState.Enabled = false;
                this.btnGetWifiState.Enabled = false;
                this.lblWifiState.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            // The switch dictionary is local; it is used again below to preselect the Off caption,
            // and btnGetWifiState_Click and Act_DoGet rebuild their own copies.
            Dictionary<string, string> oDict = new Dictionary<string, string>();
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref oDict);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(oDict, this.cmbWifiState);

            // When DHCP is not settable, the combo is cleared and both DHCP flags are cleared, so
            // CheckValue does not require a DHCP choice and btnSet_Click sends no DHCP value.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDhcp_GetAndSetIsN)
            {
                this.txtSpt_WifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.cmbWifiStaWifiDhcp.Enabled = false;
                cmbWifiStaWifiDhcp.SelectedIndex = -1;
                this.lblWifiStaWifiDhcp.ForeColor = GlobalConstVar.Color_SupportIsN;
                M_ToGet_WifiStaWifiDhcp = false;
                M_ToSet_WifiStaWifiDhcp = false;
            }
            else
            {
                this.txtSpt_WifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.cmbWifiStaWifiDhcp.Enabled = true;
                this.lblWifiStaWifiDhcp.ForeColor = GlobalConstVar.Color_SupportIsY;
                M_ToGet_WifiStaWifiDhcp = true;
                M_ToSet_WifiStaWifiDhcp = true;
            }

            // Only the "not supported" style disables the station IP; every other permission style
            // counts as read and write. The write flag set here also controls whether enabling the
            // IP box enables its checkbox.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__04_RIsN_WIsN_SupportIsN)
            {
                this.txtTip_WifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.txtWifiStaWifiIpAddr.Enabled = false;
                this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                this.txtWifiStaWifiIpAddr.Text = "";
                M_ToGet_WifiStaWifiIpAddr = false;
                M_ToSet_WifiStaWifiIpAddr = false;
                this.lblWifiStaWifiIpAddr.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            else
            {
                this.txtTip_WifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.txtWifiStaWifiIpAddr.Enabled = true;
                this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                this.txtWifiStaWifiIpAddr.Text = "";
                M_ToGet_WifiStaWifiIpAddr = true;
                M_ToSet_WifiStaWifiIpAddr = true;
                this.lblWifiStaWifiIpAddr.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            this.lblWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010081_11; //网关
            // The gateway permission enables or disables the gateway box and btnGetWifiStaWifiDhcp
            // together; the gateway's own get button is only switched later by the gateway enable
            // and disable helpers.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
            {
                this.txtTip_WifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.txtWifiStaWifiDefGateway.Enabled = true;
                this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                this.txtWifiStaWifiDefGateway.Text = "";
                this.btnGetWifiStaWifiDhcp.Enabled = true;
                this.lblWifiStaWifiDefGateway.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtTip_WifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.txtWifiStaWifiDefGateway.Enabled = false;
                this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                this.txtWifiStaWifiDefGateway.Text = "";
                this.btnGetWifiStaWifiDhcp.Enabled = false;
                this.lblWifiStaWifiDefGateway.ForeColor = GlobalConstVar.Color_SupportIsN;
            }

            this.lblWifiStaWifiAuth.Text = GlobalLangVar.SLang_All_00210187_11; //认证方式
            // The dictionary must be filled before the combo, because the combo items come from it
            // and every later caption-to-value lookup uses the same dictionary.
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthInfo(ref this.M_DictWifiStaWifiAuth);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(this.M_DictWifiStaWifiAuth, this.cmbWifiStaWifiAuth);
            // Only read-and-write permission makes station authentication usable. The read box
            // starts ticked and the write box unticked but enabled, so writing is opt-in; each
            // Checked assignment fires its handler, which copies the same value back into the
            // flag.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103160002__WifiStaWifiAuth_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103160002__WifiStaWifiAuth_GetAndSetStyle__01_RIsY_WIsY)
            {
                this.txtSpt_WifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.cmbWifiStaWifiAuth.Enabled = true;
                this.btnGetWifiStaWifiAuth.Enabled = true;
                M_ToGet_WifiStaWifiAuth = true;
                this.chkR_WifiStaWifiAuth.Checked = M_ToGet_WifiStaWifiAuth;
                this.chkR_WifiStaWifiAuth.Enabled = M_ToGet_WifiStaWifiAuth;

                M_ToSet_WifiStaWifiAuth = false;
                this.chkW_WifiStaWifiAuth.Checked = M_ToSet_WifiStaWifiAuth;
                this.chkW_WifiStaWifiAuth.Enabled = true;

                this.lblWifiStaWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtSpt_WifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.cmbWifiStaWifiAuth.Enabled = false;
                this.cmbWifiStaWifiAuth.SelectedIndex = -1;
                this.btnGetWifiStaWifiAuth.Enabled = false;
                M_ToGet_WifiStaWifiAuth = false;
                this.chkR_WifiStaWifiAuth.Checked = M_ToGet_WifiStaWifiAuth;
                this.chkR_WifiStaWifiAuth.Enabled = M_ToGet_WifiStaWifiAuth;

                M_ToSet_WifiStaWifiAuth = false;
                this.chkW_WifiStaWifiAuth.Checked = M_ToSet_WifiStaWifiAuth;
                this.chkW_WifiStaWifiAuth.Enabled = M_ToSet_WifiStaWifiAuth;

                this.lblWifiStaWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsN;
            }


            this.chkWifiStaWifiPwdShowIs.Text = GlobalLangVar.SLang_All_00210189_11; //显示密码
            this.lblWifiApWifiNeedPwd.Text = GlobalLangVar.SLang_All_00210129_13; //密码
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdInfo(ref this.M_DictWifiApWifiNeedPwd);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(this.M_DictWifiApWifiNeedPwd, this.cmbWifiApWifiNeedPwd);
            // The password-requirement setting is disabled only for the "not supported" style; any
            // other style, including unknown, keeps it readable and writable.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__04_RIsN_WIsN_SupportIsN)
            {
                this.txtSpt_WifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.cmbWifiApWifiNeedPwd.Enabled = false;
                this.cmbWifiApWifiNeedPwd.SelectedIndex = -1;
                this.btnGetWifiApWifiNeedPwd.Enabled = false;
                M_ToGet_WifiApWifiNeedPwd = false;
                M_ToSet_WifiApWifiNeedPwd = false;
                this.lblWifiApWifiNeedPwd.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            else
            {
                this.txtSpt_WifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = true;
                M_ToGet_WifiApWifiNeedPwd = true;
                M_ToSet_WifiApWifiNeedPwd = true;
                this.lblWifiApWifiNeedPwd.ForeColor = GlobalConstVar.Color_SupportIsY;
            }


            this.lblWifiApWifiAuth.Text = GlobalLangVar.SLang_All_00210187_11;
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthInfo(ref this.M_DictWifiApWifiAuth);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(this.M_DictWifiApWifiAuth, this.cmbWifiApWifiAuth);
            // Unlike the password requirement, access-point authentication is enabled only for the
            // read-and-write style; every other style disables it and clears its selection.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103250002__WifiApWifiAuth_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103250002__WifiApWifiAuth_GetAndSetStyle__01_RIsY_WIsY)
            {
                this.txtSpt_WifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00010004_11; //支持
                this.cmbWifiApWifiAuth.Enabled = true;
                this.btnGetWifiApWifiAuth.Enabled = true;
                M_ToGet_WifiApWifiAuth = true;
                M_ToSet_WifiApWifiAuth = true;
                this.lblWifiApWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtSpt_WifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00010003_11; //不支持
                this.cmbWifiApWifiAuth.Enabled = false;
                this.cmbWifiApWifiAuth.SelectedIndex = -1;
                this.btnGetWifiApWifiAuth.Enabled = false;
                M_ToGet_WifiApWifiAuth = false;
                M_ToSet_WifiApWifiAuth = false;
                this.lblWifiApWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsN;
            }

            this.chkWifiApWifiPwdShowIs.Text = GlobalLangVar.SLang_All_00210189_11; //显示密码


            //Wifi开关，共用特殊机型类
            strValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
            // Preselects the Off caption when the dictionary holds the Off value. With its guard
            // on, this fires the switch handler, which with switch permission disables the mode
            // combo and clears both panels until a read says otherwise.
            strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, oDict, ref nValue);
            if (nValue == 1)
            {
                GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiState, strTitle);
            }


            // Both panels and the mode get button start disabled; they are enabled only when a
            // mode is selected, by the mode handler or by Act_DoGet.
            this.pnlSta.Enabled = false;
            this.pnlAp.Enabled = false;
            this.btnGetWifiMod.Enabled = false;


            // Button captions only; every per-field get button shares one caption.
            btnRestoreFactorySetting.Text = GlobalLangVar.SLang_All_00210129_20; //恢复出厂设置
            btnRemark.Text = GlobalLangVar.SLang_All_00210174_12; //说明
            btnGet.Text = GlobalLangVar.SLang_All_00210102_11; //读取
            btnSet.Text = GlobalLangVar.SLang_All_00210102_16; //设置
            btnGetWifiMac.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnSetWifiMac.Text = GlobalLangVar.SLang_Pos_00010024_11; //设置
            btnGetWifiProgramVer.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiState.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiMod.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiStaWifiName.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00030002_11;//获取
            btnGetWifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiStaWifiPwd.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiApWifiName.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiApWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取
            btnGetWifiApWifiPwd.Text = GlobalLangVar.SLang_Pos_00030002_11; //获取

        }

        /// <summary>
        /// Runs once when the form opens. For any model other than the one constant checked here,
        /// it shows a message and calls Close; no return follows, so the rest of this handler still
        /// runs.
        /// </summary>
        private void FormSetting_TP_Wifi_Load(object sender, EventArgs e)
        {
            if (printer.ModelName != GlobalPrintConst.PMN_HM_T230)
            {
                GlobalCmnVar.ShowDefMsg(GlobalLangVar.SLang_All_00210257_11); //本功能不支持当前型号的机型！！
                this.Close();
            }

            bool blIfSkipRead = false;

            // Order matters: Init1 sets the IP checkbox and remark first, InitLanguage then
            // applies permissions (overriding the IP box state), and layout runs last because it
            // measures against controls whose text InitLanguage just set.
            Init1();
            InitLanguage();


            SetShow_FormWidthOrOther(); //为线对齐要先实现InitLanguage()



            // These write name-length permissions into the shared permission object, so other code
            // that reads it sees them too; they must precede the MaxLength queries below, which
            // read the same object.
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiName_LenNum = GlobalConstVar.CV_WifiNameLen_019;
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiName_LenState = GlobalConstVar.CV_WifiNameLen_01_SetIsY;

            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiApWifiName_LenNum = GlobalConstVar.CV_WifiNameLen_031;
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiApWifiName_LenState = GlobalConstVar.CV_WifiNameLen_01_SetIsY;

            // The station name limit is applied to the combo's editable text and the access-point
            // limit to its text box, bounding what the user can type before btnSet_Click sends the
            // name.
            cmbWifiStaWifiName.MaxLength = GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiNameMaxLen(GlobalConstVar.CV_WifiNameLen_019);
            txtWifiApWifiName.MaxLength = GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNameMaxLen(GlobalConstVar.CV_WifiNameLen_031);


            // Debug-only: without a Wi-Fi configuration from the caller, writing and factory
            // restore are disabled, while reading still works.
            if (GlobalUtilityVar.GIsDebug)
            {
                if (!MOut_BritetoCfgWifiHaveIsY)
                {
                    btnSet.Enabled = false;
                    btnRestoreFactorySetting.Enabled = false;
                }
            }

            // Debug-only prompt that lets the initial device read be skipped; answering no leaves
            // the form with the defaults set above.
            if (GlobalUtilityVar.GIsDebug)
            {
                if (GlobalCmnVar.ShowDefQry("Test - ToDoRead?") == false)
                {
                    blIfSkipRead = true;
                }
            }
            if (blIfSkipRead == false)
            {
                // The initial read reuses the button handler, so load behaves exactly like
                // pressing the read button.
                btnGet_Click(null, null);
            }
        }

        /// <summary>
        /// Skips the mode action while code has cleared the guard, as the switch handler does when
        /// it resets the mode to none.
        /// </summary>
        private void cmbWifiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbWifiMod_SelectedIndexChanged_EnableIsY)
            {
                Action__cmbWifiMod_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// 工作方式改变
        /// </summary>
        private void Action__cmbWifiMod_SelectedIndexChanged()
        {
            // Enables the panel of the chosen mode and brings it to the front of the pair, since
            // layout stacks them. Index -1 falls into the AP branch here, but into the
            // all-disabled branch below.
            if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
            {
                pnlSta.Enabled = true;
                pnlAp.Enabled = false;
                pnlSta.BringToFront();
            }
            else
            {
                pnlSta.Enabled = false;
                pnlAp.Enabled = true;
                pnlAp.BringToFront();
            }

            // Each helper clears its text fields, so a mode change wipes values shown by an
            // earlier read; Act_DoGet therefore fills the fields only after setting the mode.
            if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
            {
                Action_SetWifiModApEnableToN();
                Action_SetWifiModStaEnableToY();
            }
            else if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
            {
                Action_SetWifiModApEnableToY();
                Action_SetWifiModStaEnableToN();
            }
            else
            {
                Action_SetWifiModApEnableToN();
                Action_SetWifiModStaEnableToN();
            }
        }

        /// <summary>
        /// Ap的状态为Y
        /// </summary>
        private void Action_SetWifiModApEnableToY()
        {
            // Enables the access-point name and IP boxes and their get buttons, clearing both
            // boxes. The authentication combo is reset and enabled only if it may be read or
            // written, and its get button only if it may be read.
            bool blEnableToNOrEnableToY = true;

            //热区帐户名
            this.txtWifiApWifiName.Enabled = blEnableToNOrEnableToY;
            this.txtWifiApWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.txtWifiApWifiName.Text = "";
            this.btnGetWifiApWifiName.Enabled = blEnableToNOrEnableToY;

            //热区IP地址
            this.txtWifiApWifiIpAddr.Enabled = blEnableToNOrEnableToY;
            this.txtWifiApWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.txtWifiApWifiIpAddr.Text = "";
            this.btnGetWifiApWifiIpAddr.Enabled = blEnableToNOrEnableToY;

            //认证方式
            if (M_ToGet_WifiApWifiAuth || M_ToSet_WifiApWifiAuth)
            {
                this.cmbWifiApWifiAuth.SelectedIndex = -1;
                this.cmbWifiApWifiAuth.Enabled = blEnableToNOrEnableToY;
            }
            if (M_ToGet_WifiApWifiAuth)
            {
                this.btnGetWifiApWifiAuth.Enabled = blEnableToNOrEnableToY;
            }

            //关联
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
            {
                //请求密码
                GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiNeedPwd, GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOff());
                // Only when the password-requirement permission is unknown: the requirement combo
                // is put on its Off caption, and the password box, its get button and its show
                // checkbox are disabled and cleared. Unticking the show checkbox re-masks the
                // password through its handler.
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = blEnableToNOrEnableToY;

                //热区密码
                this.txtWifiApWifiPwd.Enabled = false;
                this.txtWifiApWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                this.txtWifiApWifiPwd.Text = "";
                this.btnGetWifiApWifiPwd.Enabled = false;
                this.chkWifiApWifiPwdShowIs.Checked = false;
                this.chkWifiApWifiPwdShowIs.Enabled = false;
            }
        }

        /// <summary>
        /// Ap的状态为N
        /// </summary>
        private void Action_SetWifiModApEnableToN()
        {
            // Disables and clears the access-point name, IP and authentication controls without
            // regard to flags; the unknown-permission block then keeps the password-requirement
            // combo and its get button enabled on the Off caption.
            bool blEnableToNOrEnableToY = false;

            //热区帐户名
            this.txtWifiApWifiName.Enabled = blEnableToNOrEnableToY;
            this.txtWifiApWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.txtWifiApWifiName.Text = "";
            this.btnGetWifiApWifiName.Enabled = blEnableToNOrEnableToY;

            //热区IP地址
            this.txtWifiApWifiIpAddr.Enabled = blEnableToNOrEnableToY;
            this.txtWifiApWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.txtWifiApWifiIpAddr.Text = "";
            this.btnGetWifiApWifiIpAddr.Enabled = blEnableToNOrEnableToY;

            //认证方式
            this.cmbWifiApWifiAuth.SelectedIndex = -1;
            this.cmbWifiApWifiAuth.Enabled = blEnableToNOrEnableToY;
            this.btnGetWifiApWifiAuth.Enabled = blEnableToNOrEnableToY;

            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
            {
                //请求密码
                GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiNeedPwd, GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOff());
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = true;

                //热区密码
                this.txtWifiApWifiPwd.Enabled = false;
                this.txtWifiApWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                this.txtWifiApWifiPwd.Text = "";
                this.btnGetWifiApWifiPwd.Enabled = blEnableToNOrEnableToY;
                this.chkWifiApWifiPwdShowIs.Checked = false;
                this.chkWifiApWifiPwdShowIs.Enabled = false;
            }
        }

        /// <summary>
        /// Sta的状态为Y
        /// </summary>
        private void Action_SetWifiModStaEnableToY()
        {
            // Enables and clears the station name and password, and unticks the show-password box,
            // which re-masks the password through its handler. The DHCP combo is enabled and reset
            // to no selection only if DHCP may be read or written.
            bool blEnableToNOrEnableToY = true;

            //无线帐户名
            this.cmbWifiStaWifiName.Enabled = blEnableToNOrEnableToY;
            this.cmbWifiStaWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.cmbWifiStaWifiName.Text = "";
            this.btnGetWifiStaWifiName.Enabled = blEnableToNOrEnableToY;

            //是否动态分配 IP (DHCP)
            if (M_ToGet_WifiStaWifiDhcp || M_ToSet_WifiStaWifiDhcp)
            {
                this.cmbWifiStaWifiDhcp.Enabled = blEnableToNOrEnableToY;
                this.cmbWifiStaWifiDhcp.BackColor = GlobalConstVar.Color_TxtEnabledIsN;//因为这，没有这一句的话，“关联”时，Color_TxtEnabledIsY
                try
                {
                    // With the guard off, resetting the DHCP index does not run the DHCP handler;
                    // IP and gateway are disabled directly instead, and the finally restores the
                    // guard even if a step throws.
                    this.cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = false;

                    this.cmbWifiStaWifiDhcp.SelectedIndex = -1;

                    //“关联”
                    Action_SetWifiStaWifiIpAddrEnableToN();
                    Action_SetWifiStaWifiDefGatewayEnableToN();
                }
                finally
                {
                    this.cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
                }
                // The DHCP get button is switched only inside this permission block; without DHCP
                // permission it keeps whatever state it had.
                this.btnGetWifiStaWifiDhcp.Enabled = blEnableToNOrEnableToY;
            }

            // The authentication combo follows the user's write choice and its get button follows
            // the read choice, so enabling STA never unlocks fields the checkboxes have excluded.
            if (M_ToSet_WifiStaWifiAuth)
            {
                cmbWifiStaWifiAuth.Enabled = blEnableToNOrEnableToY;
            }
            if (M_ToGet_WifiStaWifiAuth)
            {
                this.btnGetWifiStaWifiAuth.Enabled = blEnableToNOrEnableToY;
            }

            //无线帐户密码
            this.txtWifiStaWifiPwd.Enabled = blEnableToNOrEnableToY;
            // The password box gets the enabled color and an empty text; whether it ends up
            // enabled can still change when an authentication is chosen, since OPEN disables it.
            this.txtWifiStaWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.txtWifiStaWifiPwd.Text = "";
            this.btnGetWifiStaWifiPwd.Enabled = blEnableToNOrEnableToY;
            this.chkWifiStaWifiPwdShowIs.Checked = false;
            this.chkWifiStaWifiPwdShowIs.Enabled = blEnableToNOrEnableToY;
        }

        /// <summary>
        /// Sta的状态为N
        /// </summary>
        private void Action_SetWifiModStaEnableToN()
        {
            // Disables every station control regardless of flags and clears their text; the DHCP
            // combo is cleared under the same guard as in the enabling helper, so its handler does
            // not re-enable IP or gateway.
            bool blEnableToNOrEnableToY = false;

            //无线帐户名
            this.cmbWifiStaWifiName.Enabled = blEnableToNOrEnableToY;
            this.cmbWifiStaWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.cmbWifiStaWifiName.Text = "";
            this.btnGetWifiStaWifiName.Enabled = blEnableToNOrEnableToY;

            //是否动态分配 IP (DHCP)
            this.cmbWifiStaWifiDhcp.Enabled = blEnableToNOrEnableToY;
            this.cmbWifiStaWifiDhcp.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            try
            {
                this.cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = false;

                this.cmbWifiStaWifiDhcp.SelectedIndex = -1;
                this.btnGetWifiStaWifiDhcp.Enabled = blEnableToNOrEnableToY;

                //“关联”
                Action_SetWifiStaWifiIpAddrEnableToN();
                Action_SetWifiStaWifiDefGatewayEnableToN();
            }
            finally
            {
                this.cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
            }

            // Resetting the authentication index fires its handler, which, with write on, looks up
            // an empty caption, finds no match and keeps the password controls enabled; the
            // disable just below then applies to the combo and its get button.
            this.cmbWifiStaWifiAuth.SelectedIndex = -1;
            this.cmbWifiStaWifiAuth.Enabled = blEnableToNOrEnableToY;
            this.btnGetWifiStaWifiAuth.Enabled = blEnableToNOrEnableToY;

            //无线帐户密码
            this.txtWifiStaWifiPwd.Enabled = blEnableToNOrEnableToY;
            this.txtWifiStaWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.txtWifiStaWifiPwd.Text = "";
            this.btnGetWifiStaWifiPwd.Enabled = blEnableToNOrEnableToY;
            this.chkWifiStaWifiPwdShowIs.Checked = false;
            this.chkWifiStaWifiPwdShowIs.Enabled = blEnableToNOrEnableToY;
        }

        /// <summary>
        /// 检查值是否合法
        /// </summary>
        /// <returns>出错的信息</returns>
        private string CheckValue()
        {
            // Returns the first validation message, or "" when every check passes; btnSet_Click
            // shows the message and stops. When the Wi-Fi switch is permitted and not On, nothing
            // is checked and "" is returned, because only the switch (Off) is written in that
            // case.
            string strRet = "";
            int nValue = 0;

            string strCbxNeedPwdText = "";
            string strCbxNeedPwdValue = "";
            string strCbxWifiApWifiAuthText = "";
            string strCbxWifiApWifiAuthValue = "";
            string strCbxWifiStaWifiAuthText = "";
            string strCbxWifiStaWifiAuthValue = "";

            bool blToCheckIsY = true;
            bool blToCheckIsY2 = true;

            if (Action__WifiMod_CanIs())
            {
                // A usable switch with no mode chosen is always an error, before any field is
                // checked.
                if (this.cmbWifiMod.SelectedIndex < 0)
                {
                    return BRITETO.Printer.PrinterConfigure.ResourceMine.WIFIModeEmp;
                }

                if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                {
                    //无线帐户名
                    if (cmbWifiStaWifiName.Text.Trim() == "")
                    {
                        return BRITETO.Printer.PrinterConfigure.ResourceMine.WIFINameEmp;
                    }

                    //认证方式【WifiStaWifiAuth】
                    if (M_ToSet_WifiStaWifiAuth)
                    {
                        // With authentication writing on, the caption must be found in the
                        // dictionary; an empty or unknown caption stops validation here.
                        strCbxWifiStaWifiAuthText = this.cmbWifiStaWifiAuth.Text;
                        strCbxWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiStaWifiAuthText, this.M_DictWifiStaWifiAuth, ref nValue);
                        if (nValue != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210187_11); //??? 不合法，请重设
                        }
                    }

                    // Repeats the lookup to find whether the chosen authentication is OPEN; if it
                    // is, the password length check is skipped. Example: a caption mapping to the
                    // OPEN value lets a 3-character password through.
                    if (M_ToSet_WifiStaWifiAuth)
                    {
                        strCbxWifiStaWifiAuthText = this.cmbWifiStaWifiAuth.Text;
                        strCbxWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiStaWifiAuthText, this.M_DictWifiStaWifiAuth, ref nValue);
                        if (nValue == 1)
                        {
                            if (strCbxWifiStaWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                            {
                                //说明：
                                //当认证方式为OPEN方式时，不检查密码
                                blToCheckIsY2 = false;
                            }
                        }
                    }

                    //无线帐户密码
                    if (blToCheckIsY2)
                    {
                        // Length counts UTF-16 characters of the raw text; with the minimum of 8,
                        // a 7-character password returns the "{0} needs at least {1}" message with
                        // both placeholders filled.
                        if (this.txtWifiStaWifiPwd.Text.Length < M_WifiStaWifiPwd_MinLen)
                        {
                            strRet = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010019_11, "{0}", GlobalLangVar.SLang_All_00010018_11); //{0}的位数至少为{1}
                            strRet = GlobalCmnVar.StringFullReplace(strRet, "{1}", M_WifiStaWifiPwd_MinLen.ToString());
                            return strRet;
                        }
                    }


                    //获取DHCP
                    if (M_ToSet_WifiStaWifiDhcp)
                    {
                        // When DHCP is writable, a DHCP choice is required; without DHCP
                        // permission the combo stays at -1, and the static-address checks below
                        // are then skipped.
                        if (cmbWifiStaWifiDhcp.SelectedIndex == -1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210015_11); //??? 不合法，请重设

                        }
                    }
                    // Static IP and gateway are checked only when DHCP is on its Disable index;
                    // with DHCP enabled or unchosen, whatever the address boxes hold is ignored.
                    if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                    {
                        //获取IP地址
                        //“关联” ==> checkbox, If_toGet
                        if (this.chkWifiStaWifiIpAddr.Checked)
                        {
                            // The IP box is validated only when its checkbox is ticked and the IP
                            // is writable; an unticked box may hold anything, and btnSet_Click
                            // then sends no IP either.
                            if (M_ToSet_WifiStaWifiIpAddr)
                            {
                                if (PublicFunction.CheckIP(this.txtWifiStaWifiIpAddr.Text.Trim()) == false)
                                {
                                    return BRITETO.Printer.PrinterConfigure.ResourceMine.InvalidIP;
                                }
                            }
                        }

                        //获取默认网关
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                        {
                            // An empty gateway and a malformed gateway give different messages;
                            // both are checked only under the gateway permission.
                            if (String.IsNullOrEmpty(this.txtWifiStaWifiDefGateway.Text.Trim()))
                            {
                                return string.Format(GlobalLangVar.SLang_Pos_00010060_11, GlobalLangVar.SLang_Pos_00010081_12);
                            }
                            else if (PublicFunction.CheckIP(this.txtWifiStaWifiDefGateway.Text.Trim()) == false)
                            {
                                return GlobalLangVar.SCmn_ResourceMine_InvalidGateway;
                            }
                        }
                    }
                }
                else if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                {
                    //热区帐户名
                    if (txtWifiApWifiName.Text.Trim() == "")
                    {
                        // Access-point mode needs a non-blank name; the same message as the
                        // station branch is returned.
                        return BRITETO.Printer.PrinterConfigure.ResourceMine.WIFINameEmp;
                    }

                    //请求密码
                    if (M_ToSet_WifiApWifiNeedPwd)
                    {
                        // With password-requirement writing on, the selected caption must be in
                        // the dictionary; an unchosen combo fails here.
                        strCbxNeedPwdText = this.cmbWifiApWifiNeedPwd.Text;
                        strCbxNeedPwdValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxNeedPwdText, M_DictWifiApWifiNeedPwd, ref nValue);
                        if (nValue != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210129_13); //??? 不合法，请重设
                        }
                    }

                    //认证方式【WifiApWifiAuth】
                    if (M_ToSet_WifiApWifiAuth)
                    {
                        strCbxWifiApWifiAuthText = this.cmbWifiApWifiAuth.Text;
                        strCbxWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiApWifiAuthText, this.M_DictWifiApWifiAuth, ref nValue);
                        if (nValue != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210187_11); //??? 不合法，请重设
                        }
                    }

                    //At ==> 第一个combobox, If_toGet
                    strCbxNeedPwdText = this.cmbWifiApWifiNeedPwd.Text;
                    // Checked whether or not the requirement is writable: a requirement of Off
                    // disables the password length check, and so does OPEN authentication below.
                    strCbxNeedPwdValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxNeedPwdText, this.M_DictWifiApWifiNeedPwd, ref nValue);
                    if (nValue == 1)
                    {
                        if (strCbxNeedPwdValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdValueOff())
                        {
                            blToCheckIsY = false;
                        }
                    }
                    //At ==> 第二个combobox, If_toGet
                    if (M_ToSet_WifiApWifiAuth)
                    {
                        strCbxWifiApWifiAuthText = this.cmbWifiApWifiAuth.Text;
                        strCbxWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiApWifiAuthText, this.M_DictWifiApWifiAuth, ref nValue);
                        if (nValue == 1)
                        {
                            if (strCbxWifiApWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                            {
                                //说明：
                                //当认证方式为OPEN方式时，不检查密码
                                blToCheckIsY = false;
                            }
                        }
                    }
                    // Either switch-off condition above skips this; otherwise a password shorter
                    // than M_WifiApWifiPwd_MinLen returns the same length message the station
                    // branch uses.
                    if (blToCheckIsY)
                    {
                        if (this.txtWifiApWifiPwd.Text.Length < M_WifiApWifiPwd_MinLen)
                        {
                            strRet = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010019_11, "{0}", GlobalLangVar.SLang_All_00010018_11); //{0}的位数至少为{1}
                            strRet = GlobalCmnVar.StringFullReplace(strRet, "{1}", M_WifiApWifiPwd_MinLen.ToString());
                            return strRet;
                        }
                    }

                    //热区IP地址
                    if (PublicFunction.CheckIP(this.txtWifiApWifiIpAddr.Text.Trim()) == false)
                    {
                        // The access-point IP is checked regardless of any flag, because
                        // btnSet_Click always sends it in AP mode.
                        return BRITETO.Printer.PrinterConfigure.ResourceMine.InvalidIP;
                    }
                }//if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                else
                {
                    if (Action__WifiMod_CanIs())
                    {
                        // Reached only when the mode index is neither STA nor AP while the mode is
                        // usable.
                        return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_Pos_00010037_12); //??? 不合法，请重新选择
                    }
                }
            }//if (Action__WifiMod_CanIs())


            return "";
        }

        /// <summary>
        /// Validates with CheckValue, optionally confirms an authentication mismatch, then opens
        /// the port, unlocks at factory level, writes the switch and mode, writes the fields of the
        /// selected mode subject to the flags, saves the parameter zone and resets the printer. Any
        /// exception shows its message, and the port is closed only if it was opened here.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            bool blIfYY = false;
            string[] strArrDotByArray1 = null;
            byte[] byteArrMy = new byte[4];
            string[] strArrDotByArray2 = null;
            byte[] byteMyAddrWay = new byte[4];

            int nRetIndex = 0;
            int nRetValue = 0;
            bool boolRetIsY = false;
            int nValue = 0;

            string strCbxNeedPwdText = "";
            string strCbxNeedPwdValue = "";
            string strCbxWifiApWifiAuthText = "";
            string strCbxWifiApWifiAuthValue = "";
            string strCbxWifiStaWifiAuthText = "";
            string strCbxWifiStaWifiAuthValue = "";

            bool blToSetWifiApWifiPwdIsY = true;
            bool blToSetWifiStaWifiPwdIsY = true;

            //输入验证
            string strErrMsg = CheckValue();
            // Validation runs before the port is touched, so an invalid form sends nothing.
            if (strErrMsg != "")
            {
                MessageBox.Show(strErrMsg);
                return;
            }


            bool blToGet_WifiStaWifiAuth_CanIsYY = false;
            bool M_RetOkIsY = false;
            string M_Tip_WifiStaWifiAuth_2 = "";

            if (M_ToSet_WifiStaWifiAuth)
            {
                // When the chosen station authentication differs from the one found for this name
                // by the last scan, the user is asked to confirm; declining returns before any
                // command is sent. A match, or no scan data, passes silently.
                M_RetOkIsY = this.Act_CheckWifiStaWifiAuth_Sel_Scan_IsSame(ref M_Tip_WifiStaWifiAuth_2);
                if (M_RetOkIsY == false && String.IsNullOrEmpty(M_Tip_WifiStaWifiAuth_2) == false)
                {
                    M_Tip_WifiStaWifiAuth_2 = M_Tip_WifiStaWifiAuth_2 + GlobalCmnVar.MyNewLine + GlobalCmnVar.MyNewLine + GlobalLangVar.SLang_All_00210253_17;

                    blToGet_WifiStaWifiAuth_CanIsYY = GlobalCmnVar.ShowDefQry(M_Tip_WifiStaWifiAuth_2);
                    if (blToGet_WifiStaWifiAuth_CanIsYY == false)
                    {
                        return;
                    }
                }
            }


            // Remembers whether the port was already open, so the finally block closes it only if
            // this method opened it.
            var ports = printer.IsPortOpen;
            try
            {
                if (!printer.IsPortOpen) printer.OpenPort();
                if (byteSetParamLevel == 0)
                {
                    P_GDS.DoActive(PrinterGDS.PARA_unlock_para);
                }


                #region Wifi开关

                // Switch Off is sent as the Off value in the mode parameter too, so turning Wi-Fi
                // off overwrites the mode; with the switch On, the mode value comes from the combo
                // index, and ok stays false for no mode, which skips the mode write below.
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    //==
                    if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_02_Off())
                    {
                        nRetValue = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off());
                        nValue = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off());
                        boolRetIsY = true;
                    }
                    else
                    {
                        nRetValue = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On());
                        nValue = WifiMod_Index2Value(cmbWifiMod.SelectedIndex, ref boolRetIsY);
                    }
                    //仅白名单中的机型单独发送Wifi开关
                    if (GlobalConst.FTN_WifiSwitch_IKey_132__01_RIsY_WIsY.Contains("," + printer.ModelName + ","))
                    {
                        // Only models on the FTN_WifiSwitch_IKey_132__01_RIsY_WIsY list receive
                        // the switch as its own parameter; others get the switch only through the
                        // mode byte.
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiSwitch, Convert.ToByte(nRetValue));
                    }
                }
                else
                {
                    //==
                    nValue = cmbWifiMod.SelectedIndex + 1;
                    // Without switch permission the mode is the index plus one: STA 0 is sent as 1
                    // and AP 1 as 2, with no per-model encoding.
                    boolRetIsY = true;
                }


                if (boolRetIsY)
                {
                    // The mode is written only when a value was decided: always when switch is
                    // Off, when the index maps to a mode with switch On, and always without switch
                    // permission.
                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_mode, Convert.ToByte(nValue));
                }

                #endregion

                #region sta ap params
                // Per-mode fields are written only when the switch is On or not permitted; with
                // Off, only the switch and mode go out before the save.
                if (Action__WifiMod_CanIs())
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                    {
                        //无线帐户名
                        P_Key.MY_SetVal_String_Utf8(byteSetParamLevel, Command_Key.PARA_wifi_sta_ssid, cmbWifiStaWifiName.Text, false, 32);
                        
                        //获取DHCP
                        if (M_ToSet_WifiStaWifiDhcp)
                        {
                            // The DHCP combo index is sent as the value (0 disabled, 1 enabled);
                            // CheckValue already required a choice while DHCP is writable.
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_dhcp_enable, Convert.ToByte(cmbWifiStaWifiDhcp.SelectedIndex));
                        }

                        if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                        {
                            //获取IP地址
                            //分割字符串
                            if (this.chkWifiStaWifiIpAddr.Checked)
                            {
                                if (M_ToSet_WifiStaWifiIpAddr)
                                {
                                    strArrDotByArray1 = this.txtWifiStaWifiIpAddr.Text.Split('.');
                                    if (GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                                    {
                                        byteArrMy[0] = byte.Parse(strArrDotByArray1[0]);
                                        byteArrMy[1] = byte.Parse(strArrDotByArray1[1]);
                                        byteArrMy[2] = byte.Parse(strArrDotByArray1[2]);
                                        byteArrMy[3] = byte.Parse(strArrDotByArray1[3]);
                                    }
                                    else
                                    {
                                        byteArrMy[0] = byte.Parse(strArrDotByArray1[3]);
                                        byteArrMy[1] = byte.Parse(strArrDotByArray1[2]);
                                        byteArrMy[2] = byte.Parse(strArrDotByArray1[1]);
                                        byteArrMy[3] = byte.Parse(strArrDotByArray1[0]);
                                    }
                                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_ip, byteArrMy);

                                }
                            }

                            //获取默认网关
                            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                            {
                                // The flag is set just before its test, so under the gateway
                                // permission the gateway is always written while DHCP is disabled.
                                blIfYY = true;
                                if (blIfYY)
                                {
                                    // The gateway uses its own model list for byte order,
                                    // following the same rule as the IP address above.
                                    strArrDotByArray2 = this.txtWifiStaWifiDefGateway.Text.Split('.');
                                    if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                                    {
                                        byteMyAddrWay[0] = byte.Parse(strArrDotByArray2[0]);
                                        byteMyAddrWay[1] = byte.Parse(strArrDotByArray2[1]);
                                        byteMyAddrWay[2] = byte.Parse(strArrDotByArray2[2]);
                                        byteMyAddrWay[3] = byte.Parse(strArrDotByArray2[3]);
                                    }
                                    else
                                    {
                                        byteMyAddrWay[0] = byte.Parse(strArrDotByArray2[3]);
                                        byteMyAddrWay[1] = byte.Parse(strArrDotByArray2[2]);
                                        byteMyAddrWay[2] = byte.Parse(strArrDotByArray2[1]);
                                        byteMyAddrWay[3] = byte.Parse(strArrDotByArray2[0]);
                                    }
                                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_gateway, byteMyAddrWay);
                                }
                                blIfYY = false;
                            }
                        }//else if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)


                        //认证方式【WifiStaWifiAuth】
                        if (M_ToSet_WifiStaWifiAuth)
                        {
                            // Authentication is written only when the user ticked the write box;
                            // if it is OPEN, the station password is skipped and the device keeps
                            // its stored password.
                            strCbxWifiStaWifiAuthText = this.cmbWifiStaWifiAuth.Text;
                            strCbxWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiStaWifiAuthText, this.M_DictWifiStaWifiAuth, ref nValue);
                            if (nValue == 1)
                            {
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiStaWifiAuth, Convert.ToByte(strCbxWifiStaWifiAuthValue));
                                if (strCbxWifiStaWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                                {
                                    //说明：
                                    //当认证方式为OPEN方式时，不设置密码
                                    blToSetWifiStaWifiPwdIsY = false;
                                }
                            }
                        }

                        //无线帐户密码
                        if (blToSetWifiStaWifiPwdIsY)
                        {
                            // The station password is sent as-is with a 32 length argument; it is
                            // written unless OPEN authentication was just sent.
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_pwd, this.txtWifiStaWifiPwd.Text, false, 32);
                        }
                    }
                    else
                    {

                        // In AP mode the name, IP address and password-requirement values are
                        // written without any permission flag except the requirement's own.
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_ssid, this.txtWifiApWifiName.Text, false, 32);

                        // Same split and per-model byte order as the station IP, with the
                        // access-point list deciding the order.
                        strArrDotByArray1 = this.txtWifiApWifiIpAddr.Text.Split('.');
                        if (GlobalConst.FTN_WifiApWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                        {
                            byteArrMy[0] = byte.Parse(strArrDotByArray1[0]);
                            byteArrMy[1] = byte.Parse(strArrDotByArray1[1]);
                            byteArrMy[2] = byte.Parse(strArrDotByArray1[2]);
                            byteArrMy[3] = byte.Parse(strArrDotByArray1[3]);
                        }
                        else
                        {
                            byteArrMy[0] = byte.Parse(strArrDotByArray1[3]);
                            byteArrMy[1] = byte.Parse(strArrDotByArray1[2]);
                            byteArrMy[2] = byte.Parse(strArrDotByArray1[1]);
                            byteArrMy[3] = byte.Parse(strArrDotByArray1[0]);
                        }
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_ip, byteArrMy);

                        //请求密码
                        if (M_ToSet_WifiApWifiNeedPwd)
                        {
                            strCbxNeedPwdText = this.cmbWifiApWifiNeedPwd.Text;
                            strCbxNeedPwdValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxNeedPwdText, this.M_DictWifiApWifiNeedPwd, ref nValue);
                            if (nValue == 1)
                            {
                                // The requirement is sent as the byte parsed from the dictionary
                                // value; an unfound caption sends nothing.
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_pwd_require, Convert.ToByte(strCbxNeedPwdValue));
                            }
                        }

                        //认证方式【WifiApWifiAuth】
                        if (M_ToSet_WifiApWifiAuth)
                        {
                            strCbxWifiApWifiAuthText = this.cmbWifiApWifiAuth.Text;
                            strCbxWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strCbxWifiApWifiAuthText, this.M_DictWifiApWifiAuth, ref nValue);
                            if (nValue == 1)
                            {
                                // With OPEN authentication, the access-point password is not
                                // written.
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiApWifiAuth, Convert.ToByte(strCbxWifiApWifiAuthValue));
                                if (strCbxWifiApWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                                {
                                    //说明：
                                    //当认证方式为OPEN方式时，不设置密码
                                    blToSetWifiApWifiPwdIsY = false;
                                }
                            }
                        }

                        //At ==> 第一个combobox
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
                        {
                            // Under the unknown requirement permission, the password is written
                            // only when the requirement combo shows exactly the On caption; any
                            // other caption, including empty, skips it.
                            if (cmbWifiApWifiNeedPwd.Text != GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOn())
                            {
                                blToSetWifiApWifiPwdIsY = false;
                            }
                        }

                        if (blToSetWifiApWifiPwdIsY)
                        {
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_pwd, this.txtWifiApWifiPwd.Text, false, 32);
                        }
                    }//if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                }//if (Action__WifiMod_CanIs())

                #endregion

                // Saving the parameter zone comes before the reset so the written values persist;
                // the reset restarts the printer, which the message tells the user to wait for. If
                // an exception happens earlier, the values already sent are not saved and the
                // printer is not reset.
                P_GDS.DoActive(PrinterGDS.DO_save_param_zone);
                Thread.Sleep(100);

                printer.ReadOldData();
                P_GDS.DoActive(PrinterGDS.DO_reset_printer);
                MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.SettingsSuccess + Environment.NewLine + BRITETO.Printer.PrinterConfigure.ResourceMine.WaitForRestaring);

            }
            catch (Exception ex)
            {
                // Any failure, such as a parse error or port error, ends the sequence and shows
                // only the exception text.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes only a port this click opened; a port that was open beforehand stays
                // open.
                if (!ports && printer.IsPortOpen) printer.ClosePort();
            }
        }

        /// <summary>
        /// 执行指令 _设置Wifi-MAC
        /// </summary>
        private void Act_SetWifiMac()
        {
            // Writes the six MAC boxes into an 8-byte buffer whose last two bytes stay 0, then
            // saves and resets like btnSet_Click. Each box is parsed as hex: "A1" gives 161; an
            // empty box throws FormatException, which the catch reports before anything is sent.
            var ports = printer.IsPortOpen;
            try
            {
                if (!printer.IsPortOpen) printer.OpenPort();
                if (byteSetParamLevel == 0)
                {
                    P_GDS.DoActive(PrinterGDS.PARA_unlock_para);
                }


                byte[] byteEthMac = new byte[8];
                byteEthMac[0] = byte.Parse(txtWifiMac01.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                byteEthMac[1] = byte.Parse(txtWifiMac02.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                byteEthMac[2] = byte.Parse(txtWifiMac03.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                byteEthMac[3] = byte.Parse(txtWifiMac04.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                byteEthMac[4] = byte.Parse(txtWifiMac05.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                byteEthMac[5] = byte.Parse(txtWifiMac06.Text, System.Globalization.NumberStyles.AllowHexSpecifier);

                // The MAC goes out under the same parameter key the read uses, as all 8 bytes of
                // the buffer.
                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_mac__Alike_EthMac, byteEthMac);


                P_GDS.DoActive(PrinterGDS.DO_save_param_zone);
                Thread.Sleep(100);

                printer.ReadOldData();
                P_GDS.DoActive(PrinterGDS.DO_reset_printer);
                MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.SettingsSuccess + Environment.NewLine + BRITETO.Printer.PrinterConfigure.ResourceMine.WaitForRestaring);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (!ports && printer.IsPortOpen) printer.ClosePort();
            }

        }

        /// <summary>
        /// 是否WifiMod可用
        /// </summary>
        /// <returns></returns>
        private bool Action__WifiMod_CanIs()
        {
            //（若Wifi开关为OFF状态，无法得运行状态）

            bool blIsBelongYes = false;

            // True when the switch is not permitted, or when the switch combo shows exactly the On
            // caption; with the switch permitted, an Off or empty switch makes the mode unusable,
            // so validation and per-mode writing are skipped.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY == false)
            {
                blIsBelongYes = true;
            }

            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
            {
                if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On())
                {
                    blIsBelongYes = true;
                }
            }

            return blIsBelongYes;
        }

        /// <summary>
        /// Runs the DHCP action only while the guard is set; code paths that change the DHCP index
        /// themselves clear it to keep the IP and gateway boxes as they set them.
        /// </summary>
        private void cmbWifiStaWifiDhcp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY)
            {
                Action__cmbWifiStaWifiDhcp_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// IP地址框的状态为Y
        /// </summary>
        private void Action_SetWifiStaWifiIpAddrEnableToY()
        {
            bool blEnableToNOrEnableToY = true;

            // Enables and clears the IP box, then sets the checkbox: unticked for models on the IP
            // tip list, ticked otherwise, or unticked and disabled when the IP is not writable.
            // Unticking fires the checkbox handler, which disables the box again and clears it.
            this.txtWifiStaWifiIpAddr.Enabled = blEnableToNOrEnableToY;
            this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.txtWifiStaWifiIpAddr.Text = "";
            this.btnGetWifiStaWifiIpAddr.Enabled = blEnableToNOrEnableToY;

            //获取状态
            if (M_ToSet_WifiStaWifiIpAddr)
            {
                if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + printer.ModelName + ","))
                {
                    chkWifiStaWifiIpAddr.Checked = false;
                }
                else
                {
                    chkWifiStaWifiIpAddr.Checked = true;
                }
                chkWifiStaWifiIpAddr.Enabled = true;
            }
            else
            {
                chkWifiStaWifiIpAddr.Checked = false;
                chkWifiStaWifiIpAddr.Enabled = false;
            }
        }

        /// <summary>
        /// IP地址框的状态为N
        /// </summary>
        private void Action_SetWifiStaWifiIpAddrEnableToN()
        {
            bool blEnableToNOrEnableToY = false;

            // The checkbox is disabled before it is unticked; unticking fires its handler, which
            // runs SetEditEnabledToN on the box and clears the text a second time.
            this.txtWifiStaWifiIpAddr.Enabled = blEnableToNOrEnableToY;
            this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.txtWifiStaWifiIpAddr.Text = "";
            this.btnGetWifiStaWifiIpAddr.Enabled = blEnableToNOrEnableToY;

            chkWifiStaWifiIpAddr.Enabled = false;
            chkWifiStaWifiIpAddr.Checked = false;
        }


        /// <summary>
        /// 默认网关框的状态为Y
        /// </summary>
        private void Action_SetWifiStaWifiDefGatewayEnableToY()
        {
            bool blEnableToNOrEnableToY = true;

            // Enables and clears the gateway box and its get button; the DHCP handler calls it
            // only under the gateway permission.
            this.txtWifiStaWifiDefGateway.Enabled = blEnableToNOrEnableToY;
            this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            this.txtWifiStaWifiDefGateway.Text = "";
            this.btnGetWifiStaWifiDefGateway.Enabled = blEnableToNOrEnableToY;
        }

        /// <summary>
        /// 默认网关框的状态为N
        /// </summary>
        private void Action_SetWifiStaWifiDefGatewayEnableToN()
        {
            bool blEnableToNOrEnableToY = false;

            // Disables and clears the gateway unconditionally; used when DHCP is enabled or
            // unchosen, and when a mode or the switch turns off.
            this.txtWifiStaWifiDefGateway.Enabled = blEnableToNOrEnableToY;
            this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            this.txtWifiStaWifiDefGateway.Text = "";
            this.btnGetWifiStaWifiDefGateway.Enabled = blEnableToNOrEnableToY;
        }

        /// <summary>
        /// 动态分配 IP (DHCP)状态改变
        /// </summary>
        private void Action__cmbWifiStaWifiDhcp_SelectedIndexChanged()
        {
            // DHCP on its Disable index enables the IP box (if writable) and the gateway box (if
            // permitted); any other index, including -1, disables and clears both. Without gateway
            // permission the Disable branch leaves the gateway as it was.
            if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)
            {
                if (M_ToSet_WifiStaWifiIpAddr)
                {
                    Action_SetWifiStaWifiIpAddrEnableToY();
                }
                else
                {
                    Action_SetWifiStaWifiIpAddrEnableToN();
                }

                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    Action_SetWifiStaWifiDefGatewayEnableToY();
                }
            }
            else
            {
                Action_SetWifiStaWifiIpAddrEnableToN();
                Action_SetWifiStaWifiDefGatewayEnableToN();
            }
        }

        /// <summary>
        /// 执行指令 _获取无线STA方式的SSID
        /// </summary>
        private bool Action_DoRead_WifiStaWifiName(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            // Each Action_DoRead_* helper follows this pattern: outputs are reset first; a null
            // printer returns false with no tip; the port is opened only if closed and, through
            // the inner finally, closed only if this call opened it; any exception becomes a
            // read-failed tip; true means the read completed. Inside Act_DoGet the port is already
            // open, so no open or close happens per field.
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The station name is read as UTF-8 text with a 32 length argument, the same
                    // encoding btnSet_Click writes it with.
                    tmpfValue = tmpfBritetoCommandKeyObj.MY_GetVal_UTF8(tmpByteSetParamLevel, Command_Key.PARA_wifi_sta_ssid, 32);

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                // The read-failed message keeps its text with the placeholder removed and the
                // exception detail appended through GetErrNoStr.
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_084100", ex.Message);
                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiStaWifiName_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            // A failure tip is shown before the success check; on failure the name combo keeps its
            // text.
            blRetIsY = Action_DoRead_WifiStaWifiName(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                cmbWifiStaWifiName.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取Wifi动态分配
        /// </summary>
        private bool Action_DoRead_WifiStaWifiDhcp(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The DHCP byte is returned as decimal text, for example "1"; the caller
                    // decides whether it maps to a combo index.
                    tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_dhcp_enable, ref tmpbyteRetValueout);
                    tmpfValue = tmpbyteRetValueout.ToString();

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_091900", ex.Message);

                tmpfTip1 = strMyTip;
            }
            return blRetIsY;
        }

        private void btnGetWifiStaWifiDhcp_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            if (M_ToGet_WifiStaWifiDhcp)
            {
                blRetIsY = Action_DoRead_WifiStaWifiDhcp(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

                if (String.IsNullOrEmpty(strMyTip) == false)
                {
                    GlobalCmnVar.ShowDefMsg(strMyTip);
                }
                if (blRetIsY)
                {
                    // Only "0" and "1" are applied, as those equal the two combo indexes; any
                    // other value leaves the combo alone. Setting the index runs the DHCP handler,
                    // which enables or clears the IP and gateway boxes.
                    if (strMyValue == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable.ToString() ||
                        strMyValue == this.cmbWifiStaWifiDhcp_SelectedIndex_Enable.ToString())
                    {
                        cmbWifiStaWifiDhcp.SelectedIndex = int.Parse(strMyValue);
                    }
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取IP地址
        /// </summary>
        private bool Action_DoRead_WifiStaWifiIpAddr(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte[] tmpwifiStaIPout = new byte[4];

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // When the IP is not readable, nothing is sent, the value stays "" and the
                    // helper still returns true, so the click handler empties the box.
                    if (M_ToGet_WifiStaWifiIpAddr)
                    {
                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_sta_ip, ref tmpwifiStaIPout, 4);
                        // Reverses the write rule: listed models give bytes in display order,
                        // others in reverse order, so a value written by btnSet_Click reads back
                        // as the same text.
                        if (GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                        {
                            tmpfValue = tmpwifiStaIPout[0].ToString() + "." +
                                        tmpwifiStaIPout[1].ToString() + "." +
                                        tmpwifiStaIPout[2].ToString() + "." +
                                        tmpwifiStaIPout[3].ToString();
                        }
                        else
                        {
                            tmpfValue = tmpwifiStaIPout[3].ToString() + "." +
                                        tmpwifiStaIPout[2].ToString() + "." +
                                        tmpwifiStaIPout[1].ToString() + "." +
                                        tmpwifiStaIPout[0].ToString();
                        }
                    }


                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_101800", ex.Message);

                tmpfTip1 = strMyTip;
            }


            return blRetIsY;
        }

        private void btnGetWifiStaWifiIpAddr_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiStaWifiIpAddr(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }

            if (blRetIsY)
            {
                // On failure, the box keeps its previous text; the tip has already been shown.
                this.txtWifiStaWifiIpAddr.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取默认网关
        /// </summary>
        private bool Action_DoRead_WifiStaWifiDefGateway(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte[] tmpwifiStaGatewayout = new byte[4];


            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // Without gateway permission nothing is read, the value stays "" and success
                    // is still reported.
                    if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                    {
                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_sta_gateway, ref tmpwifiStaGatewayout, 4);
                        if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                        {
                            tmpfValue = tmpwifiStaGatewayout[0].ToString() + "." +
                                        tmpwifiStaGatewayout[1].ToString() + "." +
                                        tmpwifiStaGatewayout[2].ToString() + "." +
                                        tmpwifiStaGatewayout[3].ToString();
                        }
                        else
                        {
                            tmpfValue = tmpwifiStaGatewayout[3].ToString() + "." +
                                        tmpwifiStaGatewayout[2].ToString() + "." +
                                        tmpwifiStaGatewayout[1].ToString() + "." +
                                        tmpwifiStaGatewayout[0].ToString();
                        }
                    }


                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_101700", ex.Message);

                tmpfTip1 = strMyTip;
            }


            return blRetIsY;
        }

        private void btnGetWifiStaWifiDefGateway_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiStaWifiDefGateway(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }

            if (blRetIsY)
            {
                this.txtWifiStaWifiDefGateway.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取BtnWifiStaWifiAuth
        /// </summary>
        private bool Action_DoRead_WifiStaWifiAuth(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    if (M_ToGet_WifiStaWifiAuth)
                    {
                        // Read only when the authentication read box is ticked; otherwise the
                        // value stays "" and the caption lookup in the click handler finds
                        // nothing.
                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_WifiStaWifiAuth, ref tmpbyteRetValueout);
                        tmpfValue = tmpbyteRetValueout.ToString();
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiStaWifiAuth_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            blRetIsY = Action_DoRead_WifiStaWifiAuth(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            // The combo is set to the caption read back.
            if (blRetIsY)
            {
                strValue = strMyValue;
                // The byte text is mapped back to a caption; a value missing from the dictionary
                // leaves the combo unchanged. With the write box ticked, selecting the caption
                // runs the authentication handler, which may disable the password and warn of a
                // scan mismatch.
                strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiStaWifiAuth, ref nValue);
                if (nValue == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiStaWifiAuth, strTitle);
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取WifiStaWifiPwd
        /// </summary>
        private bool Action_DoRead_WifiStaWifiPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The station password is read through the plain string GetVal with a 32
                    // length argument, not the UTF-8 variant used for the name.
                    tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_sta_pwd, 32);

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_101300", ex.Message);

                tmpfTip1 = strMyTip;
            }
            return blRetIsY;
        }

        private void btnGetWifiStaWifiPwd_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiStaWifiPwd(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                this.txtWifiStaWifiPwd.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取WifiApWifiName
        /// </summary>
        private bool Action_DoRead_WifiApWifiName(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The access-point name is read through the plain string GetVal, while
                    // btnSet_Click writes it with SetVal.
                    tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_ap_ssid, 32);

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_112300", ex.Message);

                tmpfTip1 = strMyTip;
            }
            return blRetIsY;
        }

        private void btnGetWifiApWifiName_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiApWifiName(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                this.txtWifiApWifiName.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取WifiApWifiIpAddr
        /// </summary>
        private bool Action_DoRead_WifiApWifiIpAddr(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte[] tmpwifiApIPout = new byte[4];

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_ap_ip, ref tmpwifiApIPout, 4);
                    // Same per-model byte order as the station IP read, with the access-point list
                    // deciding.
                    if (GlobalConst.FTN_WifiApWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                    {
                        tmpfValue = tmpwifiApIPout[0].ToString() + "." +
                                                    tmpwifiApIPout[1].ToString() + "." +
                                                    tmpwifiApIPout[2].ToString() + "." +
                                                    tmpwifiApIPout[3].ToString();
                    }
                    else
                    {
                        tmpfValue = tmpwifiApIPout[3].ToString() + "." +
                                tmpwifiApIPout[2].ToString() + "." +
                               tmpwifiApIPout[1].ToString() + "." +
                              tmpwifiApIPout[0].ToString();
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_101800", ex.Message);

                tmpfTip1 = strMyTip;
            }


            return blRetIsY;
        }

        private void btnGetWifiApWifiIpAddr_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiApWifiIpAddr(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }

            if (blRetIsY)
            {
                this.txtWifiApWifiIpAddr.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取请求密码
        /// </summary>
        private bool Action_DoRead_WifiApWifiNeedPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    if (M_ToGet_WifiApWifiNeedPwd)
                    {
                        // Read only when the requirement flag allows; otherwise the value stays ""
                        // and the combo is left alone.
                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_pwd_require, ref tmpbyteRetValueout);
                        tmpfValue = tmpbyteRetValueout.ToString();
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_104700", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiApWifiNeedPwd_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            blRetIsY = Action_DoRead_WifiApWifiNeedPwd(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                strValue = strMyValue;
                strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiApWifiNeedPwd, ref nValue);
                if (nValue == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiNeedPwd, strTitle);
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取认证方式
        /// </summary>
        private bool Action_DoRead_WifiApWifiAuth(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    if (M_ToGet_WifiApWifiAuth)
                    {
                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_WifiApWifiAuth, ref tmpbyteRetValueout);
                        // The device value is reduced to two outcomes: the OPEN value, or the
                        // WPA/WPA2 PSK value for anything else, so the combo can show only one of
                        // those two captions after a read.
                        if (tmpbyteRetValueout.ToString() == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                        {
                            tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN();
                        }
                        else
                        {
                            tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_WPA__WPA2_PSK();
                        }
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiApWifiAuth_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            blRetIsY = Action_DoRead_WifiApWifiAuth(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                strValue = strMyValue;
                strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiApWifiAuth, ref nValue);
                if (nValue == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiAuth, strTitle);
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取WifiApWifiPwd
        /// </summary>
        private bool Action_DoRead_WifiApWifiPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // Same string read as the station password, using the access-point password
                    // key.
                    tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_ap_pwd, 32);

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_112400", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiApWifiPwd_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            blRetIsY = Action_DoRead_WifiApWifiPwd(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }

            if (blRetIsY)
            {
                this.txtWifiApWifiPwd.Text = strMyValue;
            }
        }

        /// <summary>
        /// 执行指令 _获取Wifi-MAC
        /// </summary>
        private bool Action_DoRead_WifiMac(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue, ref string tmpfWifiMac01Value, ref string tmpfWifiMac02Value, ref string tmpfWifiMac03Value, ref string tmpfWifiMac04Value, ref string tmpfWifiMac05Value, ref string tmpfWifiMac06Value)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";
            tmpfWifiMac01Value = "";
            tmpfWifiMac02Value = "";
            tmpfWifiMac03Value = "";
            tmpfWifiMac04Value = "";
            tmpfWifiMac05Value = "";
            tmpfWifiMac06Value = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte[] tmpwifimacout = new byte[8];

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // Without MAC read permission nothing is sent, all outputs stay "" and success
                    // is still reported.
                    if (GlobalCmnDalnerixVar.CurrBriteto.Permission_WifiMac_GetAndSetStyle_Type == GlobalConstVar.CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY)
                    {
                        tmpwifimacout = new byte[8];

                        tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_mac__Alike_EthMac, ref tmpwifimacout, (byte)tmpwifimacout.Length);
                        // Only the first 6 of the 8 bytes are formatted, each as two uppercase hex
                        // digits; for example bytes 10, 171 give "0AAB".
                        tmpfValue = tmpwifimacout[0].ToString("X2") +
                                                    tmpwifimacout[1].ToString("X2") +
                                   tmpwifimacout[2].ToString("X2") +
                                  tmpwifimacout[3].ToString("X2") +
                                  tmpwifimacout[4].ToString("X2") +
                                  tmpwifimacout[5].ToString("X2");

                        tmpfWifiMac01Value = tmpwifimacout[0].ToString("X2");
                        tmpfWifiMac02Value = tmpwifimacout[1].ToString("X2");
                        tmpfWifiMac03Value = tmpwifimacout[2].ToString("X2");
                        tmpfWifiMac04Value = tmpwifimacout[3].ToString("X2");
                        tmpfWifiMac05Value = tmpwifimacout[4].ToString("X2");
                        tmpfWifiMac06Value = tmpwifimacout[5].ToString("X2");
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_141000", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiMac_Click(object sender, EventArgs e)
        {

            // The boxes are cleared and repainted at once, so stale values disappear before the
            // blocking read; in debug builds a 2-second pause keeps the empty state visible.
            this.txtWifiMac01.Text = "";
            this.txtWifiMac02.Text = "";
            this.txtWifiMac03.Text = "";
            this.txtWifiMac04.Text = "";
            this.txtWifiMac05.Text = "";
            this.txtWifiMac06.Text = "";

            this.txtWifiMac01.Refresh();
            this.txtWifiMac02.Refresh();
            this.txtWifiMac03.Refresh();
            this.txtWifiMac04.Refresh();
            this.txtWifiMac05.Refresh();
            this.txtWifiMac06.Refresh();

            if (GlobalUtilityVar.GIsDebug)
            {
                GlobalCmnVar.DoSleep(2000);
            }

            string strFmtMacV01 = "";
            string strFmtMacV02 = "";
            string strFmtMacV03 = "";
            string strFmtMacV04 = "";
            string strFmtMacV05 = "";
            string strFmtMacV06 = "";

            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";


            blRetIsY =  Action_DoRead_WifiMac(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue,
                ref strFmtMacV01, ref strFmtMacV02, ref strFmtMacV03, ref strFmtMacV04, ref strFmtMacV05, ref strFmtMacV06);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                this.txtWifiMac01.Text = strFmtMacV01;
                this.txtWifiMac02.Text = strFmtMacV02;
                this.txtWifiMac03.Text = strFmtMacV03;
                this.txtWifiMac04.Text = strFmtMacV04;
                this.txtWifiMac05.Text = strFmtMacV05;
                this.txtWifiMac06.Text = strFmtMacV06;
            }
        }

        /// <summary>
        /// 执行指令 _获取程序版本Wifi
        /// </summary>
        private bool Action_DoRead_WifiProgramVer(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;


            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The version comes from the GDS wrapper's GetVal, not from the keyed
                    // parameters used for the other fields.
                    tmpfValue = tmpfBritetoGdsObj.GetVal(PrinterGDS.PARA_wifi_version);

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20210305_115900", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiProgramVer_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            // The version read runs only when enabled; InitLanguage always enables it.
            if (M_ToGet_WifiProgramVer)
            {
                blRetIsY = Action_DoRead_WifiProgramVer(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

                if (String.IsNullOrEmpty(strMyTip) == false)
                {
                    GlobalCmnVar.ShowDefMsg(strMyTip);
                }
                if (blRetIsY)
                {
                    this.txtWifiProgramVer.Text = strMyValue;
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取Wifi开关
        /// </summary>
        private bool Action_DoRead_WifiState(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    // The switch and the mode share this one parameter. The raw byte is stored in
                    // M_DevDataR, and, with switch permission, returned as the Off value when it
                    // equals Off and as the On value otherwise; without permission the value stays
                    // "".
                    tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_mode, ref tmpbyteRetValueout);
                    M_DevDataR.WifiMode = tmpbyteRetValueout.ToString();

                    if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                    {
                        if (tmpbyteRetValueout.ToString() == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off())
                        {
                            tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
                        }
                        else
                        {
                            tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On();
                        }
                    }

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiState_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";

            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            blRetIsY = Action_DoRead_WifiState(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                // With an empty value (no switch permission) the lookup finds no caption, and the
                // combo is not changed.
                strValue = strMyValue;
                Dictionary<string, string> oDict = new Dictionary<string, string>();
                GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref oDict);
                strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, oDict, ref nValue);
                if (nValue == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiState, strTitle);
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取工作方式值
        /// </summary>
        private bool Action_DoRead_WifiMod(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool blRetIsY = false;
            string strMyTip = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null) return false;

            //检查打印机通信是否已经打开
            var ports = tmpfBritetoObj.IsPortOpen;

            bool tmpIsPortOpenDoneIsY = false;
            byte tmpByteSetParamLevel = (byte)byteSetParamLevel;

            byte tmpbyteRetValueout = 0;

            //拿命令
            try
            {
                try
                {
                    if (!tmpfBritetoObj.IsPortOpen) { tmpIsPortOpenDoneIsY = true; tmpfBritetoObj.OpenPort(); }

                    tmpfBritetoCommandKeyObj.GetVal(tmpByteSetParamLevel, Command_Key.PARA_wifi_mode, ref tmpbyteRetValueout);
                    tmpfValue = tmpbyteRetValueout.ToString();

                    blRetIsY = true;
                }
                finally
                {
                    //恢复通信状态
                    if (tmpIsPortOpenDoneIsY)
                    {
                        tmpfBritetoObj.ClosePort();
                    }
                }
            }
            catch (Exception ex)
            {
                strMyTip = GlobalLangVar.SLang_All_00010010_11; //Read失败: {0}
                strMyTip = GlobalCmnVar.StringFullReplace(strMyTip, "{0}", "");
                strMyTip += GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);

                tmpfTip1 = strMyTip;
            }

            return blRetIsY;
        }

        private void btnGetWifiMod_Click(object sender, EventArgs e)
        {
            bool blRetIsY = false;
            string strMyTip = "";
            string strMyValue = "";
            int nRetIndex = -1;
            bool boolRetOkIsY = false;

            blRetIsY = Action_DoRead_WifiMod(this.printer, this.P_GDS, this.P_Key, ref strMyTip, ref strMyValue);

            if (String.IsNullOrEmpty(strMyTip) == false)
            {
                GlobalCmnVar.ShowDefMsg(strMyTip);
            }
            if (blRetIsY)
            {
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    // With switch permission the byte is decoded per model; an undecodable value
                    // leaves the mode unchanged. Setting the index runs the mode handler, which
                    // clears the fields of both panels.
                    nRetIndex = WifiMod_Value2Index(Convert.ToByte(strMyValue), ref boolRetOkIsY);
                    if (boolRetOkIsY)
                    {
                        cmbWifiMod.SelectedIndex = nRetIndex;
                    }
                }
                else
                {
                    // Without switch permission the index is the value minus one: 1 gives STA (0),
                    // 2 gives AP (1), and 0 gives -1, which clears the selection.
                    cmbWifiMod.SelectedIndex = Convert.ToByte(strMyValue) - 1;
                }
            }
        }

        /// <summary>
        /// 执行指令 _获取
        /// </summary>
        private void Act_DoGet()
        {
            // Reads every field over one port session, then shows them. The read phase stores
            // values in M_DevDataR and the display phase copies them to controls, because
            // selecting the mode and DHCP runs handlers that clear the text boxes; filling them
            // afterward keeps the read values. Per-field tips go into strTitle and are not shown;
            // only exceptions reach the message box.
            byte wifiModeDin = 0;

            string str_wifiMac01Value = "";
            string str_wifiMac02Value = "";
            string str_wifiMac03Value = "";
            string str_wifiMac04Value = "";
            string str_wifiMac05Value = "";
            string str_wifiMac06Value = "";

            byte[] wifiStaIPout = new byte[4];
            byte[] wifiStaGatewayout = new byte[4];

            bool boolRetOkIsY = false;
            bool blIfYY = false;
            
            int nValue = 0;
            string strTitle = "";
            string strValue = "";
     

            bool blDeltaIsY = false;
            int nMyIndex = -1;

            //检查打印机通信是否已经打开
            var ports = printer.IsPortOpen;

            try
            {
                // The read button is disabled and the wait cursor set for the whole read, and both
                // are restored in the finally block.
                btnGet.Enabled = false;
                GlobalCmnVar.Cursor_OfTemp_OfOld_UseIsY = true;
                GlobalCmnVar.Cursor_OfTemp_OfOld_Value = Cursors.Arrow;
                GlobalCmnVar.SetCursorStart(this);



                // Opening the port once here means each helper finds it open and neither opens nor
                // closes it, so the whole read is one session.
                if (!printer.IsPortOpen) { printer.OpenPort(); }

                //初始化工作变量
                this.M_DevDataR.InitTempData();


                //WifiMAC
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_WifiMac_GetAndSetStyle_Type == GlobalConstVar.CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY)
                {
                    // MAC read failures are ignored; the boxes then receive the empty strings the
                    // helper set.
                    Action_DoRead_WifiMac(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue,
                                            ref str_wifiMac01Value, ref str_wifiMac02Value, ref str_wifiMac03Value,
                                            ref str_wifiMac04Value, ref str_wifiMac05Value, ref str_wifiMac06Value);

                    this.txtWifiMac01.Text = str_wifiMac01Value;
                    this.txtWifiMac02.Text = str_wifiMac02Value;
                    this.txtWifiMac03.Text = str_wifiMac03Value;
                    this.txtWifiMac04.Text = str_wifiMac04Value;
                    this.txtWifiMac05.Text = str_wifiMac05Value;
                    this.txtWifiMac06.Text = str_wifiMac06Value;
                }

                //程序版本wifi
                if (M_ToGet_WifiProgramVer)
                {
                    // The version is stored in M_DevDataR and shown at once, since no later
                    // handler clears this box.
                    Action_DoRead_WifiProgramVer(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                    M_DevDataR.WifiProgramVer = strValue;
                    this.txtWifiProgramVer.Text = strValue;
                }


                //Wifi开关&工作方式
                Action_DoRead_WifiMod(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                // An empty value from a failed mode read throws here; the catch then shows the
                // message, and every later field is left unread.
                wifiModeDin = Convert.ToByte(strValue);
                M_DevDataR.WifiMode = strValue;
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    // The same byte sets both the switch and the mode: Off when it equals the Off
                    // value, On otherwise.
                    if (wifiModeDin.ToString() == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off())
                    {
                        strValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
                    }
                    else
                    {
                        strValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On();
                    }

                    Dictionary<string, string> oDict = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref oDict);
                    strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, oDict, ref nValue);
                    if (nValue == 1)
                    {
                        // Selecting the switch caption runs its handler: Off disables the mode
                        // combo and clears the panels, On enables the mode combo.
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiState, strTitle);
                    }

                    // The mode is decoded only when the switch shows On; with Off, the mode stays
                    // cleared by the switch handler.
                    if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On())
                    {
                        nMyIndex = WifiMod_Value2Index(wifiModeDin, ref boolRetOkIsY);
                        if (boolRetOkIsY)
                        {
                            this.cmbWifiMod.SelectedIndex = nMyIndex;
                        }
                    }
                }
                else
                {
                    // Without switch permission, the mode index is the byte minus one, as in
                    // btnGetWifiMod_Click.
                    this.cmbWifiMod.SelectedIndex = wifiModeDin - 1;
                }

                // Sets the panels directly; the mode handler already ran when the index was
                // assigned, but this also covers a mode index left unchanged.
                if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                {
                    this.pnlSta.Enabled = true;
                    this.pnlAp.Enabled = false;
                }
                else if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                {
                    this.pnlSta.Enabled = false;
                    this.pnlAp.Enabled = true;
                }


                //Wifi - Sta 无线STA方式的SSID
                Action_DoRead_WifiStaWifiName(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                // Read phase for the station: name, authentication (only if the read box is
                // ticked), password and DHCP are read whatever mode is selected.
                M_DevDataR.WifiStaWifiName = strValue;
                if (this.M_ToGet_WifiStaWifiAuth)
                {
                    Action_DoRead_WifiStaWifiAuth(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                    M_DevDataR.WifiStaWifiAuth = strValue;
                }
                //Wifi - Sta 无线STA方式的密码
                Action_DoRead_WifiStaWifiPwd(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                M_DevDataR.WifiStaWifiPwd = strValue;

                //Wifi - Sta 动态分配
                Action_DoRead_WifiStaWifiDhcp(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                M_DevDataR.WifiStaWifiDhcp = strValue;


                //Wifi - Sta 获取IP地址
                if (M_ToGet_WifiStaWifiIpAddr)
                {
                    // IP and gateway are read only under their permissions, so the M_DevDataR
                    // values can stay at their reset values.
                    Action_DoRead_WifiStaWifiIpAddr(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                    M_DevDataR.WifiStaWifiIpAddr = strValue;
                }
                //Wifi - Sta 获取默认网关
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    // The flag is set just before its test, so the gateway is always read under
                    // its permission.
                    blDeltaIsY = true;
                    if (blDeltaIsY)
                    {
                        Action_DoRead_WifiStaWifiDefGateway(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                        M_DevDataR.WifiStaWifiDefGateway = strValue;
                    }
                    blDeltaIsY = false;
                }

                //Wifi - Ap 热区帐户名
                Action_DoRead_WifiApWifiName(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                // Read phase for the access point: name, IP address and password are always read;
                // requirement and authentication are read only under their flags.
                M_DevDataR.WifiApWifiName = strValue;
                //Wifi - Ap 热区IP地址
                Action_DoRead_WifiApWifiIpAddr(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                M_DevDataR.WifiApWifiIpAddr = strValue;

                //Wifi - Ap 热区密码
                Action_DoRead_WifiApWifiPwd(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                M_DevDataR.WifiApWifiPwd = strValue;

                if (M_ToGet_WifiApWifiNeedPwd)
                {
                    Action_DoRead_WifiApWifiNeedPwd(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                    M_DevDataR.WifiApWifiNeedPwd = strValue;
                }
                if (M_ToGet_WifiApWifiAuth)
                {
                    Action_DoRead_WifiApWifiAuth(this.printer, this.P_GDS, this.P_Key, ref strTitle, ref strValue);
                    M_DevDataR.WifiApWifiAuth = strValue;
                }



                //工作方式---STA
                blIfYY = false;
                // Display phase: each field is shown when the style is show-all, or when its mode
                // is the selected one; with the fixed show-all style, every field is shown.
                if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    blIfYY = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                    {
                        blIfYY = true;
                    }
                }
                if (blIfYY)
                {
                    // The station name is put back after the mode handler has cleared it;
                    // assigning the text also runs the name-change lookup against the last scan
                    // list.
                    this.cmbWifiStaWifiName.Text = M_DevDataR.WifiStaWifiName;
                }

                blIfYY = false;
                if (M_ToGet_WifiStaWifiAuth)
                {
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                        {
                            blIfYY = true;
                        }
                    }
                }
                if (blIfYY)
                {
                    strValue = M_DevDataR.WifiStaWifiAuth;
                    // An authentication value missing from the dictionary leaves the combo
                    // unchanged.
                    strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiStaWifiAuth, ref nValue);
                    if (nValue == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiStaWifiAuth, strTitle);
                    }
                }

                blIfYY = false;
                if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    blIfYY = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                    {
                        blIfYY = true;
                    }
                }
                if (blIfYY)
                {
                    this.txtWifiStaWifiPwd.Text = M_DevDataR.WifiStaWifiPwd;
                }

                if (M_ToGet_WifiStaWifiDhcp)
                {
                    blIfYY = false;
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                        {
                            blIfYY = true;
                        }
                    }
                    if (blIfYY)
                    {
                        // Only "0" or "1" is applied; selecting the index runs the DHCP handler,
                        // which enables or clears the IP and gateway boxes. This is why IP and
                        // gateway are filled after DHCP.
                        if (M_DevDataR.WifiStaWifiDhcp == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable.ToString() ||
                       M_DevDataR.WifiStaWifiDhcp == this.cmbWifiStaWifiDhcp_SelectedIndex_Enable.ToString())
                        {
                            cmbWifiStaWifiDhcp.SelectedIndex = int.Parse(M_DevDataR.WifiStaWifiDhcp);
                        }
                    }
                }

                if (M_ToGet_WifiStaWifiIpAddr)
                {
                    blIfYY = false;
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                        {
                            // In the non-show-all style, the IP is shown only in STA mode with
                            // DHCP disabled, matching when the IP box is usable.
                            if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                            {
                                blIfYY = true;
                            }
                        }
                    }
                    if (blIfYY)
                    {
                        this.txtWifiStaWifiIpAddr.Text = M_DevDataR.WifiStaWifiIpAddr;
                    }
                }

                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    blIfYY = false;
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        blDeltaIsY = true;
                        if (blDeltaIsY)
                        {
                            if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_STA)
                            {
                                if (cmbWifiStaWifiDhcp.SelectedIndex == this.cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                                {
                                    blIfYY = true;
                                }
                            }
                        }
                        blDeltaIsY = false;
                    }
                    if (blIfYY)
                    {
                        // Both branches assign the same text, since the byte order was already
                        // handled when the gateway was read.
                        if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                        {
                            this.txtWifiStaWifiDefGateway.Text = M_DevDataR.WifiStaWifiDefGateway;
                        }
                        else
                        {
                            this.txtWifiStaWifiDefGateway.Text = M_DevDataR.WifiStaWifiDefGateway;
                        }
                    }
                }


                //工作方式---AP
                blIfYY = false;
                if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    blIfYY = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                    {
                        blIfYY = true;
                    }
                }
                if (blIfYY)
                {
                    // The access-point name is filled after the mode handler's clearing, like the
                    // station fields.
                    this.txtWifiApWifiName.Text = M_DevDataR.WifiApWifiName;
                }

                blIfYY = false;
                if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    blIfYY = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                    {
                        blIfYY = true;
                    }
                }
                if (blIfYY)
                {
                    // As with the gateway, the byte order was applied when reading, so both
                    // branches show the stored text.
                    if (GlobalConst.FTN_WifiApWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                    {
                        this.txtWifiApWifiIpAddr.Text = M_DevDataR.WifiApWifiIpAddr;
                    }
                    else
                    {
                        this.txtWifiApWifiIpAddr.Text = M_DevDataR.WifiApWifiIpAddr;
                    }
                }

                blIfYY = false;
                if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    blIfYY = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                    {
                        blIfYY = true;
                    }
                }
                if (blIfYY)
                {
                    this.txtWifiApWifiPwd.Text = M_DevDataR.WifiApWifiPwd;
                }


                if (M_ToGet_WifiApWifiNeedPwd)
                {
                    blIfYY = false;
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                        {
                            blIfYY = true;
                        }
                    }
                    if (blIfYY)
                    {
                        // Selecting the requirement caption runs its handler, which enables the
                        // password controls only for the On value.
                        strValue = M_DevDataR.WifiApWifiNeedPwd;
                        strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiApWifiNeedPwd, ref nValue);
                        if (nValue == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiNeedPwd, strTitle);
                        }
                    }
                }
                if (M_ToGet_WifiApWifiAuth)
                {
                    blIfYY = false;
                    if (this.M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        blIfYY = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == this.cmbWifiMod_SelectedIndex_AP)
                        {
                            blIfYY = true;
                        }
                    }
                    if (blIfYY)
                    {
                        // The stored value is one of the two normalized authentication values, so
                        // it maps to the OPEN caption or the WPA/WPA2 PSK caption.
                        strValue = M_DevDataR.WifiApWifiAuth;
                        strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiApWifiAuth, ref nValue);
                        if (nValue == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiApWifiAuth, strTitle);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only exceptions are reported here, such as the mode parse failure; failed field
                // reads only leave their values empty.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //恢复通信状态
                if (!ports && printer.IsPortOpen)
                {
                    printer.ClosePort();
                }

                // Runs even after an exception, so the read button and cursor never stay in the
                // busy state.
                btnGet.Enabled = true;
                GlobalCmnVar.SetCursorStop(this);
                GlobalCmnVar.Cursor_OfTemp_OfOld_UseIsY = false;
            }
        }

        /// <summary>
        /// Also called from the Load handler with null arguments; the read itself ignores them.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            Act_DoGet();
        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // PasswordChar '\0' shows the text as typed, and '*' masks every character.
            if (chkWifiStaWifiPwdShowIs.Checked)
                this.txtWifiStaWifiPwd.PasswordChar = '\0';
            else
                this.txtWifiStaWifiPwd.PasswordChar = '*';
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWifiApWifiPwdShowIs.Checked)
                this.txtWifiApWifiPwd.PasswordChar = '\0';
            else
                this.txtWifiApWifiPwd.PasswordChar = '*';
        }

        private void textBox7_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by the station password, the access-point password and the access-point name:
            // commas are rejected, and so is anything outside codes 33 to 127 except backspace,
            // which blocks spaces, control keys and non-ASCII letters (for example 'é').
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < Convert.ToChar(33) || e.KeyChar > Convert.ToChar(127)) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Sends the Wi-Fi reset action, then resets the printer only if that permission is set;
        /// both branches show the same message. The finally closes the port whenever it is open,
        /// including one that was open before the click.
        /// </summary>
        private void btnRestoreFactorySetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (!printer.IsPortOpen) printer.OpenPort();
                P_GDS.DoActive(PrinterGDS.DO_wifi_reset);

                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103310051__ResetWifi_ResetPrinter__Type == GlobalConstVar.CV_PmsRes_0103310051__ResetWifi_ResetPrinter__01_IsY)
                {
                    P_GDS.DoActive(Command_Key.DO_reset_printer);
                    MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.RestoreOKRestaring + Environment.NewLine + BRITETO.Printer.PrinterConfigure.ResourceMine.WaitForRestaring);
                }
                else
                {
                    MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.RestoreOKRestaring + Environment.NewLine + BRITETO.Printer.PrinterConfigure.ResourceMine.WaitForRestaring);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (printer.IsPortOpen) printer.ClosePort();
            }
        }

        private void txtWifiStaWifiDefGateway_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, '.', backspace and DEL, so the gateway box cannot receive
            // letters from typing; a paste is not filtered.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)127 && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void cmbWifiState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the switch action while the guard is cleared.
            if (cmbWifiState_SelectedIndexChanged_EnableIsY)
            {
                Action_cmbWifiState_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// Wifi开关改变
        /// </summary>
        private void Action_cmbWifiState_SelectedIndexChanged()
        {
            //（若Wifi开关为OFF状态，无法得运行状态）
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
            {
                // Without switch permission this does nothing. On: shows the on tip and enables
                // the mode combo and its get button. Off: shows the off tip, disables both, and
                // with both guards cleared resets the mode to none and disables every panel field,
                // so no handler re-enables anything. The finally restores both guards.
                if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On())
                {
                    this.txtTip_WifiState.Text = GlobalLangVar.SLang_Pos_00010043_11; //Wifi为开启状态
                    cmbWifiMod.Enabled = true;
                    btnGetWifiMod.Enabled = true;
                }
                else
                {
                    this.txtTip_WifiState.Text = GlobalLangVar.SLang_Pos_00010044_11; //Wifi为关闭状态
                    cmbWifiMod.Enabled = false;
                    btnGetWifiMod.Enabled = false;
                    try
                    {
                        // With the mode guard cleared, the -1 assignment does not run the mode
                        // handler; the panels are disabled directly instead.
                        cmbWifiMod_SelectedIndexChanged_EnableIsY = false;

                        cmbWifiMod.SelectedIndex = -1;
                        pnlSta.Enabled = false;
                        pnlAp.Enabled = false;

                        Action_SetWifiModApEnableToN();
                        Action_SetWifiModStaEnableToN();

                        // The DHCP guard stays cleared through the IP and gateway disables and is
                        // restored only in the finally.
                        cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = false;
                        Action_SetWifiStaWifiIpAddrEnableToN();
                        Action_SetWifiStaWifiDefGatewayEnableToN();
                    }
                    finally
                    {
                        cmbWifiMod_SelectedIndexChanged_EnableIsY = true;

                        cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
                    }
                }
            }
        }

        /// <summary>
        /// Thin wrapper; the MAC boxes are not checked before the write, so a bad entry surfaces as
        /// the parse exception's message.
        /// </summary>
        private void btnSetWifiMac_Click(object sender, EventArgs e)
        {
            Act_SetWifiMac();
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            // The builder starts empty, so the first newline check never adds anything; the
            // message is the remark caption, followed by M_RemarkStr_1 on a new line when Init1
            // set it.
            string strMyM1 = "";
            if (String.IsNullOrEmpty(strMyM1) == false)
            {
                strMyM1 += GlobalCmnVar.MyNewLine;
            }
            strMyM1 = strMyM1 + GlobalLangVar.SLang_All_00210174_12 + GlobalLangVar.SLang_All_00010002_11;

            if (String.IsNullOrEmpty(M_RemarkStr_1) == false)
            {
                if (String.IsNullOrEmpty(strMyM1) == false)
                {
                    strMyM1 += GlobalCmnVar.MyNewLine;
                }
                strMyM1 = strMyM1 + M_RemarkStr_1;
            }
            GlobalCmnVar.ShowDefMsg(strMyM1);
        }

        private void chkWifiStaWifiIpAddr_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking makes the IP box editable; for models on the IP tip list, a message also
            // says the IP is ignored while DHCP is on. Unticking makes it non-editable and clears
            // it. Programmatic Checked changes in Init1 and the IP helpers run this too.
            if (chkWifiStaWifiIpAddr.Checked)
            {
                GlobalCmnVar.SetEditEnabledToY(this.txtWifiStaWifiIpAddr);
                if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + printer.ModelName + ","))
                {
                    GlobalCmnVar.ShowDefMsg(GlobalLangVar.SLang_All_00210178_11); //DHCP开启时，IP地址无效
                }
            }
            else
            {
                GlobalCmnVar.SetEditEnabledToN(this.txtWifiStaWifiIpAddr);
                this.txtWifiStaWifiIpAddr.Text = "";
            }
        }

        private void cmbWifiApWifiNeedPwd_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            bool boolDoIsY = false;

            strTitle = cmbWifiApWifiNeedPwd.Text;
            // The password controls are enabled only when the caption maps to the On value; an
            // unknown or empty caption, such as after a reset to -1, disables them.
            strValue = GlobalCmnDalnerixVar.DictCaption2Value(strTitle, this.M_DictWifiApWifiNeedPwd, ref nValue);
            if (nValue == 1)
            {
                if (strValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdValueOn())
                {
                    boolDoIsY = true;
                }
            }

            this.txtWifiApWifiPwd.Enabled = boolDoIsY;
            this.btnGetWifiApWifiPwd.Enabled = boolDoIsY;
            this.chkWifiApWifiPwdShowIs.Enabled = boolDoIsY;
        }

        /// <summary>
        /// 检查认证方式的输入与扫描结果的输入是否一样
        /// </summary>
        private bool Act_CheckWifiStaWifiAuth_Sel_Scan_IsSame(ref string tmpfTip)
        {
            // Returns false with a filled tip only when the chosen station authentication caption
            // and the caption decoded from a scanned entry with the same name both exist and
            // differ. Missing scan data, an unknown caption or an undecodable scan value count as
            // a match. Example: caption X chosen while the scan lists "net1" with a value decoding
            // to Y gives false, with {0} = X and {1} = Y in the tip.
            string ARet_Tip = "";

            string AA_Input_AuthText = "";
            int nValue = 0;
            string strValue = "";
            string AA_Sel_AuthValueDecode = "";
            string AA_Sel_AuthValueDecodeText = "";

            bool blRetIsY = true;
            tmpfTip = "";

            //取值
            //从输入框[认证方式]取值 ==> 译码
            strValue = cmbWifiStaWifiAuth.Text;
            AA_Sel_AuthValueDecode = GlobalCmnDalnerixVar.DictCaption2Value(strValue, this.M_DictWifiStaWifiAuth, ref nValue);
            if (nValue == 1)
            {
                AA_Input_AuthText = strValue;
                // The first mismatching entry ends the loop; entries that match or cannot be
                // decoded are skipped.
                for (int i = 0; i <= this.M_Obj_Ult_WifiAManage.M_LtWifiA.Count - 1; i += 1)
                {
                    Obj_Ult_WifiA oWA = this.M_Obj_Ult_WifiAManage.M_LtWifiA[i];
                    if (String.IsNullOrEmpty(oWA.WifiName) == false && String.IsNullOrEmpty(cmbWifiStaWifiName.Text) == false)
                    {
                        if (oWA.WifiName == cmbWifiStaWifiName.Text)
                        {
                            //从扫描方式取值 ==> 译码
                            if (String.IsNullOrEmpty(oWA.WifiAuth) == false)
                            {
                                AA_Sel_AuthValueDecodeText = GlobalCmnDalnerixVar.DictValue2Caption(oWA.WifiAuth, this.M_DictWifiStaWifiAuth, ref nValue);
                                if (nValue == 1)
                                {
                                }
                                else
                                {
                                    AA_Sel_AuthValueDecodeText = "";
                                }
                                if (String.IsNullOrEmpty(AA_Sel_AuthValueDecodeText) == false && String.IsNullOrEmpty(AA_Input_AuthText) == false)
                                {
                                    if (AA_Sel_AuthValueDecodeText != AA_Input_AuthText)
                                    {
                                        ARet_Tip = GlobalLangVar.SLang_All_00210254_14;
                                        ARet_Tip = ARet_Tip + GlobalCmnVar.MyNewLine + GlobalCmnVar.MyNewLine + GlobalLangVar.SLang_All_00210254_12;
                                        ARet_Tip = GlobalCmnVar.StringFullReplace(ARet_Tip, "{0}", AA_Input_AuthText);
                                        ARet_Tip = GlobalCmnVar.StringFullReplace(ARet_Tip, "{1}", AA_Sel_AuthValueDecodeText);

                                        blRetIsY = false;
                                        tmpfTip = ARet_Tip;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return blRetIsY;
        }

        private void cmbWifiStaWifiAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            bool blDoIsY = true;
            bool M_RetOkIsY = false;
            string AA_Tip_All = "";

            if (M_ToSet_WifiStaWifiAuth)
            {
                strTitle = this.cmbWifiStaWifiAuth.Text;
                strValue = GlobalCmnDalnerixVar.DictCaption2Value(strTitle, this.M_DictWifiStaWifiAuth, ref nValue);
                if (nValue == 1)
                {
                    // With authentication writing on, OPEN disables the password box, its get
                    // button and its show checkbox; any other caption, or writing off, enables
                    // them.
                    if (strValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                    {
                        //说明：
                        //当认证方式为OPEN方式时，不需要密码
                        blDoIsY = false;
                    }

                    //输入时候
                    //“关联”
                    M_RetOkIsY = this.Act_CheckWifiStaWifiAuth_Sel_Scan_IsSame(ref AA_Tip_All);
                    // A mismatch with the last scan is only shown here; btnSet_Click asks again
                    // and lets the user cancel.
                    if (M_RetOkIsY == false && !string.IsNullOrEmpty(AA_Tip_All))
                    {
                        GlobalCmnVar.ShowDefMsg(AA_Tip_All);
                    }
                }
            }

            this.txtWifiStaWifiPwd.Enabled = blDoIsY;
            this.btnGetWifiStaWifiPwd.Enabled = blDoIsY;
            this.chkWifiStaWifiPwdShowIs.Enabled = blDoIsY;
        }
        private void cmbWifiApWifiAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            bool blDoIsY = true;

            // Same rule as the station authentication handler, but without the scan mismatch
            // check; with authentication writing off, the password controls are always enabled.
            if (M_ToSet_WifiApWifiAuth)
            {
                strTitle = cmbWifiApWifiAuth.Text;
                strValue = GlobalCmnDalnerixVar.DictCaption2Value(strTitle, this.M_DictWifiApWifiAuth, ref nValue);
                if (nValue == 1)
                {
                    if (strValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                    {
                        //说明：
                        //当认证方式为OPEN方式时，不需要密码
                        blDoIsY = false;
                    }
                }
            }

            this.txtWifiApWifiPwd.Enabled = blDoIsY;
            this.btnGetWifiApWifiPwd.Enabled = blDoIsY;
            this.chkWifiApWifiPwdShowIs.Enabled = blDoIsY;

        }

        /// <summary>
        /// 无线Sta的Ssid改变
        /// </summary>
        private void Act_SetWifiStaWifiAuth_WhenWifiStaWifiNameChange()
        {
            int nValue = 0;
            string strTitle = "";
            string strValue = "";

            // Sets the station authentication combo to the caption decoded from every scanned
            // entry whose name equals the current text; with repeated names, the last match wins.
            // An empty scan list does nothing, and errors during the lookup are swallowed.
            for (int i = 0; i <= this.M_Obj_Ult_WifiAManage.M_LtWifiA.Count - 1; i += 1)
            {
                Obj_Ult_WifiA oWA = this.M_Obj_Ult_WifiAManage.M_LtWifiA[i];
                if (oWA.WifiName == cmbWifiStaWifiName.Text)
                {
                    try
                    {
                        strValue = oWA.WifiAuth;
                        strTitle = GlobalCmnDalnerixVar.DictValue2Caption(strValue, this.M_DictWifiStaWifiAuth, ref nValue);
                        if (nValue == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(this.cmbWifiStaWifiAuth, strTitle);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void cmbWifiStaWifiName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as textBox7_KeyPress, applied to the editable station-name combo.
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < Convert.ToChar(33) || e.KeyChar > Convert.ToChar(127)) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Also handles TextChanged, so a typed name is looked up as it stands after the key.
        /// </summary>
        private void cmbWifiStaWifiName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and selection, so the authentication combo follows the scan
            // list as soon as the typed name equals a scanned name.
            Act_SetWifiStaWifiAuth_WhenWifiStaWifiNameChange();
        }

        private void SetCtlState()
        {
            // Started on a background thread; Invoke runs the delegate on the UI thread and waits
            // for it. bEn is read when the delegate runs, not when the thread starts.
            this.Invoke(
                     new EventHandler(
                     delegate
                     {
                     this.Cursor = bEn ? Cursors.Default : Cursors.WaitCursor;
                     }));
        }

        /// <summary>
        /// Reads a reply from the printer. With a non-empty Para, it first sends a "getval" command
        /// wrapped in the GDS begin and end markers as ASCII and waits 100, 200 or 20 ms depending
        /// on the model lists. With an empty Para, as the scan uses, nothing is sent and it only
        /// reads. Errors show a message and return "".
        /// </summary>
        public string GetVal_1(string Para, int isleep, int iretry, bool bTest)
        {
            string strValue = "";
            string send = "";
            byte[] readbuffer = new byte[2048];
            try
            {
                if (Para.Trim() != "")
                {
                    send = PrinterGDS.Begin_CMD + "getval " + Para + PrinterGDS.CMD_End;
                    // The send length is the character count, which equals the byte count because
                    // the command is ASCII-encoded.
                    printer.WriteData(Encoding.GetEncoding("ASCII").GetBytes(send), send.Length);

                    if (GlobalConst.GetVal100ms.Contains("," + printer.ModelName + ","))
                        PublicFunction.delay(100);
                    else if (GlobalConst.GetVal200ms.Contains("," + printer.ModelName + ","))
                        PublicFunction.delay(200);
                    else
                        PublicFunction.delay(20);
                }
                // The read runs until end of data, using isleep and iretry from the caller; the
                // scan passes 20 and 400. A count of zero or less returns "".
                int k = printer.ReadDataUtilEOF(readbuffer, 0, 0, readbuffer.Length, isleep, iretry);
                if (k > 0)
                {
                    // A single trailing zero byte is excluded and any remaining trailing NULs are
                    // trimmed before decoding as UTF-8. Example: k = 5 with the last byte 0
                    // decodes 4 bytes.
                    strValue = Encoding.UTF8.GetString(readbuffer, 0, (readbuffer[k - 1] == 0) ? k - 1 : k).TrimEnd('\0');
                    return strValue;
                }
                return "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Sends the scan action, then reads the reply with GetVal_1. Each line of the form
        /// "[SSID]:name [AUTH]:auth [RSSI]:..." is parsed into a name and an authentication value.
        /// Only lines with both parts are added to the name combo and to the scan list. The wait
        /// cursor is shown through SetCtlState during the read and restored in the finally.
        /// </summary>
        private void btnWifiStaWifiNameScan_Click(object sender, EventArgs e)
        {
            string tmp = "";
            string tmp2 = "";
            string tmp3 = "";
            string s = "";//ssid
            string a = ""; //auth

            //检查打印机通信是否已经打开
            var ports = printer.IsPortOpen;
            try
            {
                //处理工作
                if (!printer.IsPortOpen) printer.OpenPort();

                // The scan action comes before the read, so the reply read below is the scan
                // result.
                P_GDS.DoActive(PrinterGDS.DO_wifi_scan);

                this.Cursor = Cursors.WaitCursor;
                bEn = false;

                // Sets the wait cursor through SetCtlState on a background thread; bEn was cleared
                // just before, so the delegate chooses the wait cursor.
                downloadThread = new Thread(new ThreadStart(SetCtlState));
                downloadThread.IsBackground = true;
                downloadThread.Start();

                // A reply of 5 characters or fewer is treated as failure; the old name list and
                // scan list are then kept.
                string result = GetVal_1("", 20, 400, true);
                if (result.Length > 5)
                {
                    SSIDList = result.Split('\n');

                    // The combo items and the scan list are cleared only once a usable reply has
                    // arrived, then rebuilt together from the same lines.
                    cmbWifiStaWifiName.Items.Clear();

                    M_Obj_Ult_WifiAManage.LtWifiA_Clear();

                    for (int t = 0; t < SSIDList.Length; t++)
                    {
                        s = "";
                        a = "";

                        tmp = SSIDList[t];
                        // Worked example: in "[SSID]:net1 [AUTH]:3 [RSSI]:-50", " [AUTH]:" starts
                        // at 11, so the name is Substring(7, 11 - 7) = "net1". A line not starting
                        // with "[SSID]:" gives no name.
                        if (tmp.IndexOf("[SSID]:") == 0 && tmp.IndexOf(" [AUTH]:") > 0)
                        {
                            tmp2 = "[SSID]:".Length.ToString();
                            tmp3 = (tmp.IndexOf(" [AUTH]:") - "[SSID]:".Length).ToString();
                            s = tmp.Substring(int.Parse(tmp2), int.Parse(tmp3));
                        }

                        // Continuing the example: the value starts at 11 + 8 = 19 and " [RSSI]:"
                        // starts at 20, so the auth is Substring(19, 20 - 11 - 8) = "3". Note that
                        // tmp is overwritten with the auth text here.
                        if (tmp.IndexOf(" [AUTH]:") > 0 && tmp.IndexOf(" [RSSI]:") > 0 && tmp.IndexOf(" [RSSI]:") > tmp.IndexOf("[AUTH]:"))
                        {
                            tmp2 = (tmp.IndexOf(" [AUTH]:") + " [AUTH]:".Length).ToString();
                            tmp3 = (tmp.IndexOf(" [RSSI]:") - tmp.IndexOf(" [AUTH]:") - " [AUTH]:".Length).ToString();
                            tmp = tmp.Substring(int.Parse(tmp2), int.Parse(tmp3));
                            a = tmp;
                        }

                        // A name shown twice in the scan is added twice, both to the combo and to
                        // the scan list.
                        if (string.IsNullOrEmpty(s) == false && string.IsNullOrEmpty(a) == false)
                        {
                            cmbWifiStaWifiName.Items.Add(s);
                        }

                        if (string.IsNullOrEmpty(s) == false && string.IsNullOrEmpty(a) == false)
                        {
                            // Each pair goes into the scan list that the authentication lookup and
                            // the mismatch check read.
                            Obj_Ult_WifiA oW = new Obj_Ult_WifiA();
                            oW.WifiName = s;
                            oW.WifiAuth = a;
                            this.M_Obj_Ult_WifiAManage.LtWifiA_Add(oW);
                        }
                    }
                }
                else
                {
                    // A short or empty reply only shows this message; the previous scan results
                    // stay in place.
                    MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.ReadDataNotSucess);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The second thread runs SetCtlState with bEn true to restore the default cursor;
                // the direct assignment below also restores it, and the port is closed only if
                // this handler opened it.
                bEn = true;

                downloadThread = new Thread(new ThreadStart(SetCtlState));
                downloadThread.IsBackground = true;
                downloadThread.Start();

                this.Cursor = Cursors.Default;
                //恢复通信状态
                if (!ports && printer.IsPortOpen) printer.ClosePort();
            }
        }
    }
}
