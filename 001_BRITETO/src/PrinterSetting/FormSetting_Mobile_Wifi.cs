/*
 * Windows Forms dialog that reads and writes a printer's Wifi settings over its port: the on/off
 * switch, station or access-point mode, network names, passwords, authentication, DHCP, static
 * address, gateway, MAC and module version. The constructor runs InitLanguage_SetShow, which sets
 * the M_ToGet/M_ToSet flags from CurrBriteto permissions and lays out the visible rows, then
 * InitLanguage, which fills captions, lists and enabled states from those flags. SetPrinter must
 * run before the form loads, because loading calls Act_DoGet to read every permitted value into
 * M_DevDataR and then into the controls. btnSet_Click validates with CheckValue, writes through
 * Command_Key.SetVal, saves the parameter zone and resets the printer.
 */
using System;
using System.Windows.Forms;
using System.Text;
using BRITETO.Printer;
using System.Collections.Generic;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// Wifi模块配置界面。
    /// </summary>
    public class FormSetting_Mobile_Wifi : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbWifiMod;
        private System.Windows.Forms.Button btnGet;
        /// <summary>
        /// Panel for the station-mode rows. The layout method gives pnlAp exactly the same bounds,
        /// so the two panels overlay, and Action__cmbWifiMod_SelectedIndexChanged enables the one
        /// for the chosen mode and brings it to the front.
        /// </summary>
        private System.Windows.Forms.Panel pnlSta;
        private System.Windows.Forms.Label lblWifiStaWifiDhcp;
        private System.Windows.Forms.TextBox txtWifiStaWifiIpAddr;
        private System.Windows.Forms.Label lblWifiStaWifiIpAddr;
        private System.Windows.Forms.TextBox txtWifiStaWifiPwd;
        private System.Windows.Forms.Label lblWifiStaWifiPwd;
        //20150623 Labels modify. 20150623_094500
        private System.Windows.Forms.Label lblWifiStaWifiName;
        private System.Windows.Forms.ComboBox cmbWifiStaWifiDhcp;
        private System.Windows.Forms.Panel pnlAp;
        private System.Windows.Forms.TextBox txtWifiApWifiPwd;
        private System.Windows.Forms.Label lblWifiApWifiPwd;
        private System.Windows.Forms.TextBox txtWifiApWifiName;
        private System.Windows.Forms.Label lblWifiApWifiName;
        private System.Windows.Forms.CheckBox chkWifiStaWifiPwdShowIs;
        private System.Windows.Forms.CheckBox chkWifiApWifiPwdShowIs;
        private System.Windows.Forms.TextBox txtWifiApWifiIpAddr;
        private System.Windows.Forms.Label lblWifiApWifiIpAddr;
        private System.Windows.Forms.TextBox txtWifiStaWifiName;
        private System.Windows.Forms.Button btnRestoreFactorySetting;
        private System.Windows.Forms.TextBox txtWifiStaWifiDefGateway;
        private System.Windows.Forms.Label lblWifiStaWifiDefGateway;
        /// <summary>
        /// Read-only status box beside the gateway row; InitLanguage fills it with the supported or
        /// unsupported language string, depending on the gateway permission.
        /// </summary>
        private System.Windows.Forms.TextBox txtTip_WifiStaWifiDefGateway;
        private System.Windows.Forms.ComboBox cmbWifiState;
        private System.Windows.Forms.Label lblWifiState;
        /// <summary>
        /// Read-only status box for the switch row; like the other txtSpt_ boxes it sits in the
        /// column whose left edge becomes the form's client width, which places it at or beyond the
        /// right edge outside debug builds.
        /// </summary>
        private System.Windows.Forms.TextBox txtSpt_WifiState;
        private System.Windows.Forms.TextBox txtTip_WifiState;
        /// <summary>
        /// One of six two-character boxes, one per MAC byte. InitLanguage caps each at MaxLength 2,
        /// CheckMAC filters typed keys, EnterSelectAll selects the text on entry, and
        /// Act_SetWifiMac parses each box as a hexadecimal byte.
        /// </summary>
        private System.Windows.Forms.TextBox txtWifiMac06;
        private System.Windows.Forms.TextBox txtWifiMac05;
        private System.Windows.Forms.TextBox txtWifiMac04;
        private System.Windows.Forms.TextBox txtWifiMac03;
        private System.Windows.Forms.TextBox txtWifiMac02;
        private System.Windows.Forms.TextBox txtWifiMac01;
        private System.Windows.Forms.Label lblWifiMac;
        private System.Windows.Forms.Button btnSetWifiMac;
        /// <summary>
        /// Its Left edge is captured as M_txtSpt_Left__OfForm in the layout method and used as the
        /// client width, so the panels, buttons and form all end where this column starts.
        /// </summary>
        private System.Windows.Forms.TextBox txtSpt_WifiMac;
        /// <summary>
        /// Enabled by Init1 only when the printer base name appears in
        /// FTN_WifiMod_btnRemarkEnabled__01_IsY; btnRemark_Click then shows the remark text
        /// collected there.
        /// </summary>
        private System.Windows.Forms.Button btnRemark;

        //20150623 Controls modify. 20150623_094500
        private System.Windows.Forms.CheckBox chkWifiStaWifiIpAddr;
        private System.Windows.Forms.TextBox txtTip_WifiStaWifiIpAddr;
        /// <summary>
        /// Need-password combo for AP mode, filled from M_DictWifiApWifiNeedPwd.
        /// cmbWifiApWifiNeedPwd_SelectedIndexChanged enables the AP password box only when the
        /// selected caption maps to the need-password On value.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWifiApWifiNeedPwd;
        private System.Windows.Forms.Label lblWifiApWifiNeedPwd;

        //Wifi加密方式
        private System.Windows.Forms.Label lblWifiApWifiAuth;
        /// <summary>
        /// AP authentication combo, filled from M_DictWifiApWifiAuth. Choosing the OPEN value
        /// disables the AP password controls, makes CheckValue skip the length test and makes
        /// btnSet_Click skip writing the password.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWifiApWifiAuth;
        private System.Windows.Forms.TextBox txtSpt_WifiApWifiAuth;
        private System.Windows.Forms.TextBox txtSpt_WifiApWifiNeedPwd;
        private System.Windows.Forms.TextBox txtSpt_WifiStaWifiAuth;
        private System.Windows.Forms.Label lblWifiStaWifiAuth;
        /// <summary>
        /// Station authentication combo, filled from M_DictWifiStaWifiAuth; the OPEN value disables
        /// the station password controls and skips both the length check and the password write.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbWifiStaWifiAuth;
        /// <summary>
        /// Per-field read buttons: each calls its own Action_DoRead_ helper, shows any error text,
        /// and overwrites only its own control on success, leaving every other field untouched.
        /// </summary>
        private System.Windows.Forms.Button btnGetWifiStaWifiName;
        private System.Windows.Forms.Button btnGetWifiStaWifiDefGateway;
        private System.Windows.Forms.Button btnGetWifiStaWifiIpAddr;
        private System.Windows.Forms.Button btnGetWifiStaWifiPwd;
        private System.Windows.Forms.Button btnGetWifiStaWifiAuth;
        private System.Windows.Forms.Button btnGetWifiStaWifiDhcp;
        private System.Windows.Forms.Button btnGetWifiApWifiPwd;
        private System.Windows.Forms.Button btnGetWifiApWifiIpAddr;
        private System.Windows.Forms.Button btnGetWifiApWifiAuth;
        private System.Windows.Forms.Button btnGetWifiApWifiNeedPwd;
        private System.Windows.Forms.Button btnGetWifiApWifiName;
        private System.Windows.Forms.Button btnGetWifiMod;
        private System.Windows.Forms.Button btnGetWifiState;
        private System.Windows.Forms.Button btnGetWifiMac;
        private TextBox txtSpt_WifiStaWifiDhcp;
        /// <summary>
        /// panel1 and panel2 hold the per-field read buttons for the station and AP rows
        /// respectively.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Top panel holding the MAC, version, switch and mode rows; the layout method sets its
        /// height from the rows its manager reports as visible.
        /// </summary>
        private Panel pnlWifiStateOrOther;
        private TextBox txtLbl_WifiProgramVer;
        /// <summary>
        /// Display of the Wifi module version; InitLanguage makes it non-editable and Act_DoGet
        /// fills it when M_ToGet_WifiProgramVer is set.
        /// </summary>
        private TextBox txtWifiProgramVer;
        private TextBox txtSpt_WifiProgramVer;

        /// <summary>
        /// Printer connection supplied by SetPrinter. Every read and write path uses it, and
        /// Act_DoGet reads its IsPortOpen before entering its try block, so SetPrinter has to run
        /// before the form is loaded.
        /// </summary>
        private BasePrinter printer;
        /// <summary>
        /// General-data command wrapper built over printer in SetPrinter; used for the parameter
        /// unlock, saving the parameter zone, printer and Wifi resets, and reading the module
        /// version.
        /// </summary>
        private PrinterGDS P_GDS;
        /// <summary>
        /// Key-value command wrapper built over printer in SetPrinter; every Wifi parameter is read
        /// and written through its GetVal and SetVal, always with byteSetParamLevel as the level
        /// argument.
        /// </summary>
        private Command_Key P_Key;
        /// <summary>
        /// Left edge of txtSpt_WifiMac, captured in SetShow_FormWidthOrOther_ParaSetDynamicA and
        /// reused as the client width and as the right limit of both mode panels and the restore
        /// button.
        /// </summary>
        private int M_txtSpt_Left__OfForm;

        /// <summary>
        /// Order matters: InitializeComponent creates the controls, Init1 needs M_BritetoName, and
        /// InitLanguage_SetShow sets the MAC and authentication permission flags that InitLanguage
        /// reads afterwards. The printer is still null throughout this chain, so none of these
        /// steps may use printer.
        /// </summary>
        public FormSetting_Mobile_Wifi()
        {
            InitializeComponent();
            // Printer base name cached for Init1, which matches it against comma-delimited FTN_
            // lists in the form ",name,".
            M_BritetoName = GlobalDalnerixVar.PrinterBasName;

            Init1();

            InitLanguage_SetShow();
            InitLanguage();
        }
        private System.ComponentModel.IContainer components = null;

        private string M_BritetoName = "";
        /// <summary>
        /// Level byte passed to every GetVal and SetVal. It starts at 1 and SetPrinter lowers it to
        /// 0 when GlobalConst.IsFactory is set; at 0, btnSet_Click and Act_SetWifiMac send
        /// PARA_unlock_para before writing anything.
        /// </summary>
        private byte byteSetParamLevel = 1;
        /// <summary>
        /// Values from the last full read, held as strings. Act_DoGet clears it with InitTempData,
        /// fills every field from the printer, and only then copies fields into the controls
        /// according to M_WifiShowStyle_Type.
        /// </summary>
        private DevData M_DevDataR = new DevData();
        /// <summary>
        /// Decides how Act_DoGet fills the controls: with CV_WifiShowStyle_02_ShowLastReadDataAll
        /// every read value is shown whatever mode is selected; with any other value only the
        /// fields belonging to the selected mode are filled.
        /// </summary>
        private int M_WifiShowStyle_Type = (int)GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll;
        /// <summary>
        /// Row managers for the three panels. InitLanguage_SetShow fills each with
        /// Obj_Ult_BritetoPara rows, and the layout method asks each to hide invisible rows and
        /// report the height of the remaining ones.
        /// </summary>
        private Obj_Ult_BritetoParaManage M_ObjUltBritetoParaManage_pnlWifiStateOrOther = new Obj_Ult_BritetoParaManage();
        private Obj_Ult_BritetoParaManage M_ObjUltBritetoParaManage_pnlSta = new Obj_Ult_BritetoParaManage();
        private Obj_Ult_BritetoParaManage M_ObjUltBritetoParaManage_pnlAp = new Obj_Ult_BritetoParaManage();

        //To Control Set Or Get Data.
        private bool M_ToGet_WifiProgramVer = false;//量商（含制造商和经销商）权限。
        private bool M_ToSet_WifiProgramVer = false;//量商（含制造商和经销商）权限。
        /// <summary>
        /// Get and Set gates per parameter. InitLanguage_SetShow and InitLanguage overwrite each of
        /// these from CurrBriteto permissions, so the initial values here only last until the
        /// constructor finishes; read helpers, CheckValue and btnSet_Click consult them.
        /// </summary>
        private bool M_ToGet_WifiMac = false;
        private bool M_ToSet_WifiMac = false;
        private bool M_ToGet_WifiStaWifiIpAddr = true;
        private bool M_ToSet_WifiStaWifiIpAddr = true;
        private bool M_ToGet_WifiApWifiNeedPwd = true;
        private bool M_ToSet_WifiApWifiNeedPwd = true;
        //Wifi加密方式
        private bool M_ToGet_WifiApWifiAuth = false;
        private bool M_ToSet_WifiApWifiAuth = false;
        private bool M_ToGet_WifiStaWifiAuth = false;
        private bool M_ToSet_WifiStaWifiAuth = false;
        private bool M_ToGet_WifiStaWifiDhcp = false;
        private bool M_ToSet_WifiStaWifiDhcp = false;
        //Wifi加密方式
        private Dictionary<string, string> M_DictWifiApWifiNeedPwd = new Dictionary<string, string>();
        /// <summary>
        /// Lookup tables between printer values and combo captions, filled in InitLanguage from
        /// CurrBriteto. DictCaption2Value and DictValue2Caption translate through them, and in
        /// every call here an iErrorId of 1 marks a successful lookup.
        /// </summary>
        private Dictionary<string, string> M_DictWifiApWifiAuth = new Dictionary<string, string>();
        private Dictionary<string, string> M_DictWifiStaWifiAuth = new Dictionary<string, string>();

        //Wifi密码长度限制
        private int M_WifiStaWifiPwd_MinLen = 8;
        /// <summary>
        /// Minimum password lengths used by CheckValue: with 8, a 7-character password is rejected.
        /// The check is skipped for station mode when authentication is OPEN, and for AP mode when
        /// need-password is Off or authentication is OPEN.
        /// </summary>
        private int M_WifiApWifiPwd_MinLen = 8;

        /// <summary>
        /// When set, the enable and disable helpers also clear the texts and selections they touch;
        /// while false, they only change enabled state and background colour and leave values in
        /// place.
        /// </summary>
        private bool M_ToCleanControlText1 = false;
        /// <summary>
        /// Re-entry guard for the DHCP combo: while false, cmbWifiStaWifiDhcp_SelectedIndexChanged
        /// ignores the event, so clearing the index from code cannot re-enable the static address
        /// and gateway rows.
        /// </summary>
        private bool cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
        /// <summary>
        /// Combo indices for the two modes, matching the order of the two items added to
        /// cmbWifiMod. WifiMod_Value2Index and WifiMod_Index2Value translate between these indices
        /// and the printer's mode values.
        /// </summary>
        private int cmbWifiMod_SelectedIndex_STA = 0;
        private int cmbWifiMod_SelectedIndex_AP = 1;
        /// <summary>
        /// DHCP combo indices. The printer's DHCP byte is written and read as the index itself, so
        /// on reading only 0 and 1 are applied to the combo and any other byte is ignored.
        /// </summary>
        private int cmbWifiStaWifiDhcp_SelectedIndex_Disable = 0;
        private int cmbWifiStaWifiDhcp_SelectedIndex_Enable = 1;

        /// <summary>
        /// Remark text that Init1 sets for names listed in FTN_WifiStaWifiIpAddr_Tip_01 and empties
        /// otherwise; btnRemark_Click appends it after the remark title.
        /// </summary>
        private string M_RemarkStr_1 = "";

        /// <summary>
        /// Read only in FormSetting_TP_Wifi_Load, and only in debug builds, where false disables
        /// the Set and restore buttons.
        /// </summary>
        public bool MOut_BritetoCfgWifiHaveIsY = true;//打印机是否有Wifi功能。

        /// <summary>
        /// Guards for the mode and switch combos, used like the DHCP guard.
        /// Action_cmbWifiState_SelectedIndexChanged clears the mode and DHCP guards while it resets
        /// the panels, and restores them in a finally block.
        /// </summary>
        private bool cmbWifiMod_SelectedIndexChanged_EnableIsY = true;
        private bool cmbWifiState_SelectedIndexChanged_EnableIsY = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built controls: positions, sizes and most captions come from the form's
        /// resources through ApplyResources. The event wiring here connects every button and combo
        /// to the handlers below, with textBox7_KeyPress shared by the name and password boxes and
        /// CheckMAC plus EnterSelectAll shared by the six MAC boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting_Mobile_Wifi));
            this.btnSet = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbWifiMod = new System.Windows.Forms.ComboBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.pnlSta = new System.Windows.Forms.Panel();
            this.txtSpt_WifiStaWifiDhcp = new System.Windows.Forms.TextBox();
            this.txtSpt_WifiStaWifiAuth = new System.Windows.Forms.TextBox();
            this.lblWifiStaWifiAuth = new System.Windows.Forms.Label();
            this.cmbWifiStaWifiAuth = new System.Windows.Forms.ComboBox();
            this.txtTip_WifiStaWifiIpAddr = new System.Windows.Forms.TextBox();
            this.chkWifiStaWifiIpAddr = new System.Windows.Forms.CheckBox();
            this.txtTip_WifiStaWifiDefGateway = new System.Windows.Forms.TextBox();
            this.lblWifiStaWifiDefGateway = new System.Windows.Forms.Label();
            this.txtWifiStaWifiName = new System.Windows.Forms.TextBox();
            this.txtWifiStaWifiDefGateway = new System.Windows.Forms.TextBox();
            this.chkWifiStaWifiPwdShowIs = new System.Windows.Forms.CheckBox();
            this.lblWifiStaWifiDhcp = new System.Windows.Forms.Label();
            this.txtWifiStaWifiIpAddr = new System.Windows.Forms.TextBox();
            this.lblWifiStaWifiIpAddr = new System.Windows.Forms.Label();
            this.txtWifiStaWifiPwd = new System.Windows.Forms.TextBox();
            this.lblWifiStaWifiPwd = new System.Windows.Forms.Label();
            this.lblWifiStaWifiName = new System.Windows.Forms.Label();
            this.cmbWifiStaWifiDhcp = new System.Windows.Forms.ComboBox();
            this.btnGetWifiStaWifiPwd = new System.Windows.Forms.Button();
            this.btnGetWifiStaWifiAuth = new System.Windows.Forms.Button();
            this.btnGetWifiStaWifiDhcp = new System.Windows.Forms.Button();
            this.btnGetWifiStaWifiDefGateway = new System.Windows.Forms.Button();
            this.btnGetWifiStaWifiIpAddr = new System.Windows.Forms.Button();
            this.btnGetWifiStaWifiName = new System.Windows.Forms.Button();
            this.pnlAp = new System.Windows.Forms.Panel();
            this.txtSpt_WifiApWifiAuth = new System.Windows.Forms.TextBox();
            this.txtSpt_WifiApWifiNeedPwd = new System.Windows.Forms.TextBox();
            this.lblWifiApWifiAuth = new System.Windows.Forms.Label();
            this.cmbWifiApWifiAuth = new System.Windows.Forms.ComboBox();
            this.lblWifiApWifiNeedPwd = new System.Windows.Forms.Label();
            this.cmbWifiApWifiNeedPwd = new System.Windows.Forms.ComboBox();
            this.txtWifiApWifiIpAddr = new System.Windows.Forms.TextBox();
            this.lblWifiApWifiIpAddr = new System.Windows.Forms.Label();
            this.chkWifiApWifiPwdShowIs = new System.Windows.Forms.CheckBox();
            this.txtWifiApWifiPwd = new System.Windows.Forms.TextBox();
            this.lblWifiApWifiPwd = new System.Windows.Forms.Label();
            this.txtWifiApWifiName = new System.Windows.Forms.TextBox();
            this.lblWifiApWifiName = new System.Windows.Forms.Label();
            this.btnGetWifiApWifiPwd = new System.Windows.Forms.Button();
            this.btnGetWifiApWifiIpAddr = new System.Windows.Forms.Button();
            this.btnGetWifiApWifiAuth = new System.Windows.Forms.Button();
            this.btnGetWifiApWifiNeedPwd = new System.Windows.Forms.Button();
            this.btnGetWifiApWifiName = new System.Windows.Forms.Button();
            this.btnRestoreFactorySetting = new System.Windows.Forms.Button();
            this.cmbWifiState = new System.Windows.Forms.ComboBox();
            this.lblWifiState = new System.Windows.Forms.Label();
            this.txtSpt_WifiState = new System.Windows.Forms.TextBox();
            this.txtTip_WifiState = new System.Windows.Forms.TextBox();
            this.txtWifiMac06 = new System.Windows.Forms.TextBox();
            this.txtWifiMac05 = new System.Windows.Forms.TextBox();
            this.txtWifiMac04 = new System.Windows.Forms.TextBox();
            this.txtWifiMac03 = new System.Windows.Forms.TextBox();
            this.txtWifiMac02 = new System.Windows.Forms.TextBox();
            this.txtWifiMac01 = new System.Windows.Forms.TextBox();
            this.lblWifiMac = new System.Windows.Forms.Label();
            this.btnSetWifiMac = new System.Windows.Forms.Button();
            this.txtSpt_WifiMac = new System.Windows.Forms.TextBox();
            this.btnRemark = new System.Windows.Forms.Button();
            this.btnGetWifiMod = new System.Windows.Forms.Button();
            this.btnGetWifiState = new System.Windows.Forms.Button();
            this.btnGetWifiMac = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlWifiStateOrOther = new System.Windows.Forms.Panel();
            this.txtLbl_WifiProgramVer = new System.Windows.Forms.TextBox();
            this.txtWifiProgramVer = new System.Windows.Forms.TextBox();
            this.txtSpt_WifiProgramVer = new System.Windows.Forms.TextBox();
            this.pnlSta.SuspendLayout();
            this.pnlAp.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlWifiStateOrOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmbWifiMod
            // 
            this.cmbWifiMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiMod.FormattingEnabled = true;
            this.cmbWifiMod.Items.AddRange(new object[] {
            resources.GetString("cmbWifiMod.Items"),
            resources.GetString("cmbWifiMod.Items1")});
            resources.ApplyResources(this.cmbWifiMod, "cmbWifiMod");
            this.cmbWifiMod.Name = "cmbWifiMod";
            this.cmbWifiMod.SelectedIndexChanged += new System.EventHandler(this.cmbWifiMod_SelectedIndexChanged);
            // 
            // btnGet
            // 
            resources.ApplyResources(this.btnGet, "btnGet");
            this.btnGet.Name = "btnGet";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // pnlSta
            // 
            this.pnlSta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSta.Controls.Add(this.txtSpt_WifiStaWifiDhcp);
            this.pnlSta.Controls.Add(this.txtSpt_WifiStaWifiAuth);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiAuth);
            this.pnlSta.Controls.Add(this.cmbWifiStaWifiAuth);
            this.pnlSta.Controls.Add(this.txtTip_WifiStaWifiIpAddr);
            this.pnlSta.Controls.Add(this.chkWifiStaWifiIpAddr);
            this.pnlSta.Controls.Add(this.txtTip_WifiStaWifiDefGateway);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiDefGateway);
            this.pnlSta.Controls.Add(this.txtWifiStaWifiName);
            this.pnlSta.Controls.Add(this.txtWifiStaWifiDefGateway);
            this.pnlSta.Controls.Add(this.chkWifiStaWifiPwdShowIs);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiDhcp);
            this.pnlSta.Controls.Add(this.txtWifiStaWifiIpAddr);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiIpAddr);
            this.pnlSta.Controls.Add(this.txtWifiStaWifiPwd);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiPwd);
            this.pnlSta.Controls.Add(this.lblWifiStaWifiName);
            this.pnlSta.Controls.Add(this.cmbWifiStaWifiDhcp);
            resources.ApplyResources(this.pnlSta, "pnlSta");
            this.pnlSta.Name = "pnlSta";
            // 
            // txtSpt_WifiStaWifiDhcp
            // 
            this.txtSpt_WifiStaWifiDhcp.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiStaWifiDhcp, "txtSpt_WifiStaWifiDhcp");
            this.txtSpt_WifiStaWifiDhcp.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiStaWifiDhcp.Name = "txtSpt_WifiStaWifiDhcp";
            this.txtSpt_WifiStaWifiDhcp.ReadOnly = true;
            // 
            // txtSpt_WifiStaWifiAuth
            // 
            this.txtSpt_WifiStaWifiAuth.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiStaWifiAuth, "txtSpt_WifiStaWifiAuth");
            this.txtSpt_WifiStaWifiAuth.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiStaWifiAuth.Name = "txtSpt_WifiStaWifiAuth";
            this.txtSpt_WifiStaWifiAuth.ReadOnly = true;
            // 
            // lblWifiStaWifiAuth
            // 
            resources.ApplyResources(this.lblWifiStaWifiAuth, "lblWifiStaWifiAuth");
            this.lblWifiStaWifiAuth.Name = "lblWifiStaWifiAuth";
            // 
            // cmbWifiStaWifiAuth
            // 
            this.cmbWifiStaWifiAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiStaWifiAuth.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWifiStaWifiAuth, "cmbWifiStaWifiAuth");
            this.cmbWifiStaWifiAuth.Name = "cmbWifiStaWifiAuth";
            this.cmbWifiStaWifiAuth.SelectedIndexChanged += new System.EventHandler(this.cmbWifiStaWifiAuth_SelectedIndexChanged);
            // 
            // txtTip_WifiStaWifiIpAddr
            // 
            this.txtTip_WifiStaWifiIpAddr.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtTip_WifiStaWifiIpAddr, "txtTip_WifiStaWifiIpAddr");
            this.txtTip_WifiStaWifiIpAddr.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTip_WifiStaWifiIpAddr.Name = "txtTip_WifiStaWifiIpAddr";
            this.txtTip_WifiStaWifiIpAddr.ReadOnly = true;
            // 
            // chkWifiStaWifiIpAddr
            // 
            this.chkWifiStaWifiIpAddr.Checked = true;
            this.chkWifiStaWifiIpAddr.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkWifiStaWifiIpAddr, "chkWifiStaWifiIpAddr");
            this.chkWifiStaWifiIpAddr.Name = "chkWifiStaWifiIpAddr";
            this.chkWifiStaWifiIpAddr.UseVisualStyleBackColor = true;
            this.chkWifiStaWifiIpAddr.CheckedChanged += new System.EventHandler(this.chkWifiStaWifiIpAddr_CheckedChanged);
            // 
            // txtTip_WifiStaWifiDefGateway
            // 
            this.txtTip_WifiStaWifiDefGateway.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtTip_WifiStaWifiDefGateway, "txtTip_WifiStaWifiDefGateway");
            this.txtTip_WifiStaWifiDefGateway.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTip_WifiStaWifiDefGateway.Name = "txtTip_WifiStaWifiDefGateway";
            this.txtTip_WifiStaWifiDefGateway.ReadOnly = true;
            // 
            // lblWifiStaWifiDefGateway
            // 
            resources.ApplyResources(this.lblWifiStaWifiDefGateway, "lblWifiStaWifiDefGateway");
            this.lblWifiStaWifiDefGateway.Name = "lblWifiStaWifiDefGateway";
            // 
            // txtWifiStaWifiName
            // 
            resources.ApplyResources(this.txtWifiStaWifiName, "txtWifiStaWifiName");
            this.txtWifiStaWifiName.Name = "txtWifiStaWifiName";
            this.txtWifiStaWifiName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress);
            // 
            // txtWifiStaWifiDefGateway
            // 
            resources.ApplyResources(this.txtWifiStaWifiDefGateway, "txtWifiStaWifiDefGateway");
            this.txtWifiStaWifiDefGateway.Name = "txtWifiStaWifiDefGateway";
            this.txtWifiStaWifiDefGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWifiStaWifiDefGateway_KeyPress);
            // 
            // chkWifiStaWifiPwdShowIs
            // 
            resources.ApplyResources(this.chkWifiStaWifiPwdShowIs, "chkWifiStaWifiPwdShowIs");
            this.chkWifiStaWifiPwdShowIs.Name = "chkWifiStaWifiPwdShowIs";
            this.chkWifiStaWifiPwdShowIs.UseVisualStyleBackColor = true;
            this.chkWifiStaWifiPwdShowIs.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblWifiStaWifiDhcp
            // 
            resources.ApplyResources(this.lblWifiStaWifiDhcp, "lblWifiStaWifiDhcp");
            this.lblWifiStaWifiDhcp.Name = "lblWifiStaWifiDhcp";
            // 
            // txtWifiStaWifiIpAddr
            // 
            resources.ApplyResources(this.txtWifiStaWifiIpAddr, "txtWifiStaWifiIpAddr");
            this.txtWifiStaWifiIpAddr.Name = "txtWifiStaWifiIpAddr";
            // 
            // lblWifiStaWifiIpAddr
            // 
            resources.ApplyResources(this.lblWifiStaWifiIpAddr, "lblWifiStaWifiIpAddr");
            this.lblWifiStaWifiIpAddr.Name = "lblWifiStaWifiIpAddr";
            // 
            // txtWifiStaWifiPwd
            // 
            resources.ApplyResources(this.txtWifiStaWifiPwd, "txtWifiStaWifiPwd");
            this.txtWifiStaWifiPwd.Name = "txtWifiStaWifiPwd";
            this.txtWifiStaWifiPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress);
            // 
            // lblWifiStaWifiPwd
            // 
            resources.ApplyResources(this.lblWifiStaWifiPwd, "lblWifiStaWifiPwd");
            this.lblWifiStaWifiPwd.Name = "lblWifiStaWifiPwd";
            // 
            // lblWifiStaWifiName
            // 
            resources.ApplyResources(this.lblWifiStaWifiName, "lblWifiStaWifiName");
            this.lblWifiStaWifiName.Name = "lblWifiStaWifiName";
            // 
            // cmbWifiStaWifiDhcp
            // 
            this.cmbWifiStaWifiDhcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiStaWifiDhcp.FormattingEnabled = true;
            this.cmbWifiStaWifiDhcp.Items.AddRange(new object[] {
            resources.GetString("cmbWifiStaWifiDhcp.Items"),
            resources.GetString("cmbWifiStaWifiDhcp.Items1")});
            resources.ApplyResources(this.cmbWifiStaWifiDhcp, "cmbWifiStaWifiDhcp");
            this.cmbWifiStaWifiDhcp.Name = "cmbWifiStaWifiDhcp";
            this.cmbWifiStaWifiDhcp.SelectedIndexChanged += new System.EventHandler(this.cmbWifiStaWifiDhcp_SelectedIndexChanged);
            // 
            // btnGetWifiStaWifiPwd
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiPwd, "btnGetWifiStaWifiPwd");
            this.btnGetWifiStaWifiPwd.Name = "btnGetWifiStaWifiPwd";
            this.btnGetWifiStaWifiPwd.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiPwd.Click += new System.EventHandler(this.btnGetWifiStaWifiPwd_Click);
            // 
            // btnGetWifiStaWifiAuth
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiAuth, "btnGetWifiStaWifiAuth");
            this.btnGetWifiStaWifiAuth.Name = "btnGetWifiStaWifiAuth";
            this.btnGetWifiStaWifiAuth.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiAuth.Click += new System.EventHandler(this.btnGetWifiStaWifiAuth_Click);
            // 
            // btnGetWifiStaWifiDhcp
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiDhcp, "btnGetWifiStaWifiDhcp");
            this.btnGetWifiStaWifiDhcp.Name = "btnGetWifiStaWifiDhcp";
            this.btnGetWifiStaWifiDhcp.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiDhcp.Click += new System.EventHandler(this.btnGetWifiStaWifiDhcp_Click);
            // 
            // btnGetWifiStaWifiDefGateway
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiDefGateway, "btnGetWifiStaWifiDefGateway");
            this.btnGetWifiStaWifiDefGateway.Name = "btnGetWifiStaWifiDefGateway";
            this.btnGetWifiStaWifiDefGateway.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiDefGateway.Click += new System.EventHandler(this.btnGetWifiStaWifiDefGateway_Click);
            // 
            // btnGetWifiStaWifiIpAddr
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiIpAddr, "btnGetWifiStaWifiIpAddr");
            this.btnGetWifiStaWifiIpAddr.Name = "btnGetWifiStaWifiIpAddr";
            this.btnGetWifiStaWifiIpAddr.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiIpAddr.Click += new System.EventHandler(this.btnGetWifiStaWifiIpAddr_Click);
            // 
            // btnGetWifiStaWifiName
            // 
            resources.ApplyResources(this.btnGetWifiStaWifiName, "btnGetWifiStaWifiName");
            this.btnGetWifiStaWifiName.Name = "btnGetWifiStaWifiName";
            this.btnGetWifiStaWifiName.UseVisualStyleBackColor = true;
            this.btnGetWifiStaWifiName.Click += new System.EventHandler(this.btnGetWifiStaWifiName_Click);
            // 
            // pnlAp
            // 
            this.pnlAp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAp.Controls.Add(this.txtSpt_WifiApWifiAuth);
            this.pnlAp.Controls.Add(this.txtSpt_WifiApWifiNeedPwd);
            this.pnlAp.Controls.Add(this.lblWifiApWifiAuth);
            this.pnlAp.Controls.Add(this.cmbWifiApWifiAuth);
            this.pnlAp.Controls.Add(this.lblWifiApWifiNeedPwd);
            this.pnlAp.Controls.Add(this.cmbWifiApWifiNeedPwd);
            this.pnlAp.Controls.Add(this.txtWifiApWifiIpAddr);
            this.pnlAp.Controls.Add(this.lblWifiApWifiIpAddr);
            this.pnlAp.Controls.Add(this.chkWifiApWifiPwdShowIs);
            this.pnlAp.Controls.Add(this.txtWifiApWifiPwd);
            this.pnlAp.Controls.Add(this.lblWifiApWifiPwd);
            this.pnlAp.Controls.Add(this.txtWifiApWifiName);
            this.pnlAp.Controls.Add(this.lblWifiApWifiName);
            resources.ApplyResources(this.pnlAp, "pnlAp");
            this.pnlAp.Name = "pnlAp";
            // 
            // txtSpt_WifiApWifiAuth
            // 
            this.txtSpt_WifiApWifiAuth.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiApWifiAuth, "txtSpt_WifiApWifiAuth");
            this.txtSpt_WifiApWifiAuth.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiApWifiAuth.Name = "txtSpt_WifiApWifiAuth";
            this.txtSpt_WifiApWifiAuth.ReadOnly = true;
            // 
            // txtSpt_WifiApWifiNeedPwd
            // 
            this.txtSpt_WifiApWifiNeedPwd.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiApWifiNeedPwd, "txtSpt_WifiApWifiNeedPwd");
            this.txtSpt_WifiApWifiNeedPwd.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiApWifiNeedPwd.Name = "txtSpt_WifiApWifiNeedPwd";
            this.txtSpt_WifiApWifiNeedPwd.ReadOnly = true;
            // 
            // lblWifiApWifiAuth
            // 
            resources.ApplyResources(this.lblWifiApWifiAuth, "lblWifiApWifiAuth");
            this.lblWifiApWifiAuth.Name = "lblWifiApWifiAuth";
            // 
            // cmbWifiApWifiAuth
            // 
            this.cmbWifiApWifiAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiApWifiAuth.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWifiApWifiAuth, "cmbWifiApWifiAuth");
            this.cmbWifiApWifiAuth.Name = "cmbWifiApWifiAuth";
            this.cmbWifiApWifiAuth.SelectedIndexChanged += new System.EventHandler(this.cmbWifiApWifiAuth_SelectedIndexChanged);
            // 
            // lblWifiApWifiNeedPwd
            // 
            resources.ApplyResources(this.lblWifiApWifiNeedPwd, "lblWifiApWifiNeedPwd");
            this.lblWifiApWifiNeedPwd.Name = "lblWifiApWifiNeedPwd";
            // 
            // cmbWifiApWifiNeedPwd
            // 
            this.cmbWifiApWifiNeedPwd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiApWifiNeedPwd.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWifiApWifiNeedPwd, "cmbWifiApWifiNeedPwd");
            this.cmbWifiApWifiNeedPwd.Name = "cmbWifiApWifiNeedPwd";
            this.cmbWifiApWifiNeedPwd.SelectedIndexChanged += new System.EventHandler(this.cmbWifiApWifiNeedPwd_SelectedIndexChanged);
            // 
            // txtWifiApWifiIpAddr
            // 
            resources.ApplyResources(this.txtWifiApWifiIpAddr, "txtWifiApWifiIpAddr");
            this.txtWifiApWifiIpAddr.Name = "txtWifiApWifiIpAddr";
            // 
            // lblWifiApWifiIpAddr
            // 
            resources.ApplyResources(this.lblWifiApWifiIpAddr, "lblWifiApWifiIpAddr");
            this.lblWifiApWifiIpAddr.Name = "lblWifiApWifiIpAddr";
            // 
            // chkWifiApWifiPwdShowIs
            // 
            resources.ApplyResources(this.chkWifiApWifiPwdShowIs, "chkWifiApWifiPwdShowIs");
            this.chkWifiApWifiPwdShowIs.Name = "chkWifiApWifiPwdShowIs";
            this.chkWifiApWifiPwdShowIs.UseVisualStyleBackColor = true;
            this.chkWifiApWifiPwdShowIs.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // txtWifiApWifiPwd
            // 
            resources.ApplyResources(this.txtWifiApWifiPwd, "txtWifiApWifiPwd");
            this.txtWifiApWifiPwd.Name = "txtWifiApWifiPwd";
            this.txtWifiApWifiPwd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress);
            // 
            // lblWifiApWifiPwd
            // 
            resources.ApplyResources(this.lblWifiApWifiPwd, "lblWifiApWifiPwd");
            this.lblWifiApWifiPwd.Name = "lblWifiApWifiPwd";
            // 
            // txtWifiApWifiName
            // 
            resources.ApplyResources(this.txtWifiApWifiName, "txtWifiApWifiName");
            this.txtWifiApWifiName.Name = "txtWifiApWifiName";
            this.txtWifiApWifiName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox7_KeyPress);
            // 
            // lblWifiApWifiName
            // 
            resources.ApplyResources(this.lblWifiApWifiName, "lblWifiApWifiName");
            this.lblWifiApWifiName.Name = "lblWifiApWifiName";
            // 
            // btnGetWifiApWifiPwd
            // 
            resources.ApplyResources(this.btnGetWifiApWifiPwd, "btnGetWifiApWifiPwd");
            this.btnGetWifiApWifiPwd.Name = "btnGetWifiApWifiPwd";
            this.btnGetWifiApWifiPwd.UseVisualStyleBackColor = true;
            this.btnGetWifiApWifiPwd.Click += new System.EventHandler(this.btnGetWifiApWifiPwd_Click);
            // 
            // btnGetWifiApWifiIpAddr
            // 
            resources.ApplyResources(this.btnGetWifiApWifiIpAddr, "btnGetWifiApWifiIpAddr");
            this.btnGetWifiApWifiIpAddr.Name = "btnGetWifiApWifiIpAddr";
            this.btnGetWifiApWifiIpAddr.UseVisualStyleBackColor = true;
            this.btnGetWifiApWifiIpAddr.Click += new System.EventHandler(this.btnGetWifiApWifiIpAddr_Click);
            // 
            // btnGetWifiApWifiAuth
            // 
            resources.ApplyResources(this.btnGetWifiApWifiAuth, "btnGetWifiApWifiAuth");
            this.btnGetWifiApWifiAuth.Name = "btnGetWifiApWifiAuth";
            this.btnGetWifiApWifiAuth.UseVisualStyleBackColor = true;
            this.btnGetWifiApWifiAuth.Click += new System.EventHandler(this.btnGetWifiApWifiAuth_Click);
            // 
            // btnGetWifiApWifiNeedPwd
            // 
            resources.ApplyResources(this.btnGetWifiApWifiNeedPwd, "btnGetWifiApWifiNeedPwd");
            this.btnGetWifiApWifiNeedPwd.Name = "btnGetWifiApWifiNeedPwd";
            this.btnGetWifiApWifiNeedPwd.UseVisualStyleBackColor = true;
            this.btnGetWifiApWifiNeedPwd.Click += new System.EventHandler(this.btnGetWifiApWifiNeedPwd_Click);
            // 
            // btnGetWifiApWifiName
            // 
            resources.ApplyResources(this.btnGetWifiApWifiName, "btnGetWifiApWifiName");
            this.btnGetWifiApWifiName.Name = "btnGetWifiApWifiName";
            this.btnGetWifiApWifiName.UseVisualStyleBackColor = true;
            this.btnGetWifiApWifiName.Click += new System.EventHandler(this.btnGetWifiApWifiName_Click);
            // 
            // btnRestoreFactorySetting
            // 
            resources.ApplyResources(this.btnRestoreFactorySetting, "btnRestoreFactorySetting");
            this.btnRestoreFactorySetting.Name = "btnRestoreFactorySetting";
            this.btnRestoreFactorySetting.UseVisualStyleBackColor = true;
            this.btnRestoreFactorySetting.Click += new System.EventHandler(this.btnRestoreFactorySetting_Click);
            // 
            // cmbWifiState
            // 
            this.cmbWifiState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWifiState.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWifiState, "cmbWifiState");
            this.cmbWifiState.Name = "cmbWifiState";
            this.cmbWifiState.SelectedIndexChanged += new System.EventHandler(this.cmbWifiState_SelectedIndexChanged);
            // 
            // lblWifiState
            // 
            resources.ApplyResources(this.lblWifiState, "lblWifiState");
            this.lblWifiState.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblWifiState.Name = "lblWifiState";
            // 
            // txtSpt_WifiState
            // 
            this.txtSpt_WifiState.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiState, "txtSpt_WifiState");
            this.txtSpt_WifiState.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiState.Name = "txtSpt_WifiState";
            this.txtSpt_WifiState.ReadOnly = true;
            // 
            // txtTip_WifiState
            // 
            this.txtTip_WifiState.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtTip_WifiState, "txtTip_WifiState");
            this.txtTip_WifiState.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTip_WifiState.Name = "txtTip_WifiState";
            this.txtTip_WifiState.ReadOnly = true;
            // 
            // txtWifiMac06
            // 
            resources.ApplyResources(this.txtWifiMac06, "txtWifiMac06");
            this.txtWifiMac06.Name = "txtWifiMac06";
            this.txtWifiMac06.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // txtWifiMac05
            // 
            resources.ApplyResources(this.txtWifiMac05, "txtWifiMac05");
            this.txtWifiMac05.Name = "txtWifiMac05";
            this.txtWifiMac05.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // txtWifiMac04
            // 
            resources.ApplyResources(this.txtWifiMac04, "txtWifiMac04");
            this.txtWifiMac04.Name = "txtWifiMac04";
            this.txtWifiMac04.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // txtWifiMac03
            // 
            resources.ApplyResources(this.txtWifiMac03, "txtWifiMac03");
            this.txtWifiMac03.Name = "txtWifiMac03";
            this.txtWifiMac03.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // txtWifiMac02
            // 
            resources.ApplyResources(this.txtWifiMac02, "txtWifiMac02");
            this.txtWifiMac02.Name = "txtWifiMac02";
            this.txtWifiMac02.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // txtWifiMac01
            // 
            resources.ApplyResources(this.txtWifiMac01, "txtWifiMac01");
            this.txtWifiMac01.Name = "txtWifiMac01";
            this.txtWifiMac01.Enter += new System.EventHandler(this.EnterSelectAll);
            this.txtWifiMac01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckMAC);
            // 
            // lblWifiMac
            // 
            resources.ApplyResources(this.lblWifiMac, "lblWifiMac");
            this.lblWifiMac.Name = "lblWifiMac";
            // 
            // btnSetWifiMac
            // 
            resources.ApplyResources(this.btnSetWifiMac, "btnSetWifiMac");
            this.btnSetWifiMac.Name = "btnSetWifiMac";
            this.btnSetWifiMac.UseVisualStyleBackColor = true;
            this.btnSetWifiMac.Click += new System.EventHandler(this.btnSetWifiMac_Click);
            // 
            // txtSpt_WifiMac
            // 
            this.txtSpt_WifiMac.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiMac, "txtSpt_WifiMac");
            this.txtSpt_WifiMac.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiMac.Name = "txtSpt_WifiMac";
            this.txtSpt_WifiMac.ReadOnly = true;
            // 
            // btnRemark
            // 
            resources.ApplyResources(this.btnRemark, "btnRemark");
            this.btnRemark.Name = "btnRemark";
            this.btnRemark.UseVisualStyleBackColor = true;
            this.btnRemark.Click += new System.EventHandler(this.btnRemark_Click);
            // 
            // btnGetWifiMod
            // 
            resources.ApplyResources(this.btnGetWifiMod, "btnGetWifiMod");
            this.btnGetWifiMod.Name = "btnGetWifiMod";
            this.btnGetWifiMod.UseVisualStyleBackColor = true;
            this.btnGetWifiMod.Click += new System.EventHandler(this.btnGetWifiMod_Click);
            // 
            // btnGetWifiState
            // 
            resources.ApplyResources(this.btnGetWifiState, "btnGetWifiState");
            this.btnGetWifiState.Name = "btnGetWifiState";
            this.btnGetWifiState.UseVisualStyleBackColor = true;
            this.btnGetWifiState.Click += new System.EventHandler(this.btnGetWifiState_Click);
            // 
            // btnGetWifiMac
            // 
            resources.ApplyResources(this.btnGetWifiMac, "btnGetWifiMac");
            this.btnGetWifiMac.Name = "btnGetWifiMac";
            this.btnGetWifiMac.UseVisualStyleBackColor = true;
            this.btnGetWifiMac.Click += new System.EventHandler(this.btnGetWifiMac_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGetWifiStaWifiName);
            this.panel1.Controls.Add(this.btnGetWifiStaWifiPwd);
            this.panel1.Controls.Add(this.btnGetWifiStaWifiIpAddr);
            this.panel1.Controls.Add(this.btnGetWifiStaWifiAuth);
            this.panel1.Controls.Add(this.btnGetWifiStaWifiDefGateway);
            this.panel1.Controls.Add(this.btnGetWifiStaWifiDhcp);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnGetWifiApWifiPwd);
            this.panel2.Controls.Add(this.btnGetWifiApWifiName);
            this.panel2.Controls.Add(this.btnGetWifiApWifiIpAddr);
            this.panel2.Controls.Add(this.btnGetWifiApWifiNeedPwd);
            this.panel2.Controls.Add(this.btnGetWifiApWifiAuth);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pnlWifiStateOrOther
            // 
            this.pnlWifiStateOrOther.Controls.Add(this.txtLbl_WifiProgramVer);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiProgramVer);
            this.pnlWifiStateOrOther.Controls.Add(this.cmbWifiState);
            this.pnlWifiStateOrOther.Controls.Add(this.cmbWifiMod);
            this.pnlWifiStateOrOther.Controls.Add(this.label13);
            this.pnlWifiStateOrOther.Controls.Add(this.lblWifiState);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac01);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac02);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac03);
            this.pnlWifiStateOrOther.Controls.Add(this.btnSetWifiMac);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac04);
            this.pnlWifiStateOrOther.Controls.Add(this.lblWifiMac);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac05);
            this.pnlWifiStateOrOther.Controls.Add(this.txtWifiMac06);
            resources.ApplyResources(this.pnlWifiStateOrOther, "pnlWifiStateOrOther");
            this.pnlWifiStateOrOther.Name = "pnlWifiStateOrOther";
            // 
            // txtLbl_WifiProgramVer
            // 
            this.txtLbl_WifiProgramVer.BackColor = System.Drawing.SystemColors.Control;
            this.txtLbl_WifiProgramVer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtLbl_WifiProgramVer, "txtLbl_WifiProgramVer");
            this.txtLbl_WifiProgramVer.Name = "txtLbl_WifiProgramVer";
            this.txtLbl_WifiProgramVer.ReadOnly = true;
            // 
            // txtWifiProgramVer
            // 
            resources.ApplyResources(this.txtWifiProgramVer, "txtWifiProgramVer");
            this.txtWifiProgramVer.Name = "txtWifiProgramVer";
            // 
            // txtSpt_WifiProgramVer
            // 
            this.txtSpt_WifiProgramVer.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtSpt_WifiProgramVer, "txtSpt_WifiProgramVer");
            this.txtSpt_WifiProgramVer.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtSpt_WifiProgramVer.Name = "txtSpt_WifiProgramVer";
            this.txtSpt_WifiProgramVer.ReadOnly = true;
            // 
            // FormSetting_Mobile_Wifi
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSpt_WifiProgramVer);
            this.Controls.Add(this.pnlWifiStateOrOther);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnGetWifiMac);
            this.Controls.Add(this.txtTip_WifiState);
            this.Controls.Add(this.btnGetWifiState);
            this.Controls.Add(this.btnGetWifiMod);
            this.Controls.Add(this.btnRemark);
            this.Controls.Add(this.txtSpt_WifiMac);
            this.Controls.Add(this.txtSpt_WifiState);
            this.Controls.Add(this.btnRestoreFactorySetting);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.pnlSta);
            this.Controls.Add(this.pnlAp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting_Mobile_Wifi";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormSetting_TP_Wifi_Load);
            this.pnlSta.ResumeLayout(false);
            this.pnlSta.PerformLayout();
            this.pnlAp.ResumeLayout(false);
            this.pnlAp.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlWifiStateOrOther.ResumeLayout(false);
            this.pnlWifiStateOrOther.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sizes and places the panels and buttons from the rows that remain visible. Outside debug
        /// builds each row manager hides rows whose VisibleIsY is false and returns the height of
        /// the rest; pnlSta gets the taller of the station and AP heights, and pnlAp copies its
        /// bounds so the two overlay. Widths are cut at txtSpt_WifiMac.Left and the form shrinks to
        /// fit and is centred. In debug builds the designer layout stays and the form becomes
        /// resizable.
        /// </summary>
        private void SetShow_FormWidthOrOther_ParaSetDynamicA()
        {
            int iHeightMax = 0;
            int iHeightPnl = 0;
            int iHeightPnlWifiStateOrOther = 0;
            int iHeightPnlSta = 0;
            int iHeightPnlAp = 0;
            int iHeightPnlB = 0;

            int iTop = 0;
            int iWid = 0;
            // Spacing in pixels between the stacked buttons and between Get and Set side by side.
            int iGap = 6;

            if (GlobalUtilityVar.GIsDebug)
            {
            }
            else
            {
                //20200221 11:50
                M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_DoCtlVisible(txtWifiMac01.Top, ref iHeightPnlWifiStateOrOther);
                //20200304 163000
                M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_DoCtlVisible(txtWifiStaWifiName.Top, ref iHeightPnlSta);
                // The AP manager also starts from the station name box's Top, so both panels
                // measure their rows from the same offset and their heights are comparable.
                M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_DoCtlVisible(txtWifiStaWifiName.Top, ref iHeightPnlAp);

                //20200303 15:30
                pnlWifiStateOrOther.Height = iHeightPnlWifiStateOrOther;
                iHeightPnl = iHeightPnlSta;
                // Use the larger of the two heights so pnlSta, and pnlAp copied from it below, can
                // hold either set of rows without clipping.
                iHeightMax = iHeightPnlSta;
                iHeightPnlB = iHeightPnlAp;
                if (iHeightPnlB > iHeightMax)
                {
                    iHeightMax = iHeightPnlB;
                }
                // Place the station panel 6 pixels below the top panel, whose height was just
                // recomputed from its visible rows.
                pnlSta.Top=pnlWifiStateOrOther.Top+pnlWifiStateOrOther.Height+6;
                pnlSta.Height = iHeightMax;
            }

            iTop=0;
            iWid = 0;

            if (GlobalUtilityVar.GIsDebug)
            {
            }
            else
            {
                // Give pnlAp the exact bounds of pnlSta; only one of them is enabled and in front
                // at a time, chosen by the mode combo.
                pnlAp.Top = pnlSta.Top;
                pnlAp.Left = pnlSta.Left;
                pnlAp.Width = pnlSta.Width;
                pnlAp.Height = pnlSta.Height;
            }

            if (GlobalUtilityVar.GIsDebug)
            {
                // Debug builds keep a resizable border so the designer layout can be inspected;
                // all other builds use a fixed border.
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            else
            {
                //20150207
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
            }

            if (GlobalUtilityVar.GIsDebug)
            {
            }
            else
            {
                //20150207 09:20
                M_txtSpt_Left__OfForm = txtSpt_WifiMac.Left;

                //20150207
                txtSpt_WifiState.Left = M_txtSpt_Left__OfForm;
                // Both panels end at the status column, so their right edges line up with the
                // restore button's right edge.
                pnlSta.Width = M_txtSpt_Left__OfForm - pnlSta.Left;
                pnlAp.Width = M_txtSpt_Left__OfForm - pnlAp.Left;
                // Worked example: status column at 400 and restore button at left 10 give a
                // restore width of 400 - 20 = 380, a Get width of (400 - 20 - 6) / 2 = 187, and a
                // Set left of 10 + 187 + 6 = 203, so Set ends at 390 exactly like the restore
                // button.
                btnRestoreFactorySetting.Width = M_txtSpt_Left__OfForm - btnRestoreFactorySetting.Left * 2;
                btnGet.Width = (M_txtSpt_Left__OfForm - btnRestoreFactorySetting.Left * 2 - iGap) / 2;
                btnGet.Left = btnRestoreFactorySetting.Left;
                btnSet.Width = btnGet.Width;
                btnSet.Left = btnGet.Left + btnGet.Width + iGap;
                // Stack the restore and remark buttons just under the station panel, then Get and
                // Set one gap under those.
                btnRestoreFactorySetting.Top = pnlSta.Top + pnlSta.Height + iGap;
                btnRemark.Top = btnRestoreFactorySetting.Top;
                btnGet.Top = btnRestoreFactorySetting.Top + btnRestoreFactorySetting.Height + iGap;
                btnSet.Top = btnGet.Top;

                //20150623 09:30
                this.Width = M_txtSpt_Left__OfForm;

                if (GlobalUtilityVar.GIsDebug)
                {
                }
                else
                {
                    // ClientSize replaces the width set just above with a client area as wide as
                    // the status column's left edge and tall enough for the Get row plus 12
                    // pixels.
                    iWid = M_txtSpt_Left__OfForm;
                    iTop = btnGet.Top + btnGet.Height + 12;
                    this.ClientSize = new System.Drawing.Size(iWid, iTop);
                    // Centre on the primary screen using the client size: a 400 by 300 client on a
                    // 1920 by 1080 screen places the form at left 760 and top 390.
                    this.Left = (Screen.PrimaryScreen.Bounds.Width - iWid) / 2;
                    this.Top = (Screen.PrimaryScreen.Bounds.Height - iTop) / 2;
                }
            }
        }

        /// <summary>
        /// Sets the name length permissions on CurrBriteto, applies MaxLength to the two name
        /// boxes, optionally disables writes in debug builds, and then performs a full read through
        /// btnGet_Click, so printer must already have been set.
        /// </summary>
        private void FormSetting_TP_Wifi_Load(object sender, System.EventArgs e)
        {
            //20200219 187
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiName_LenNum = GlobalConstVar.CV_WifiNameLen_019;
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiName_LenState = GlobalConstVar.CV_WifiNameLen_01_SetIsY;
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiApWifiName_LenNum = GlobalConstVar.CV_WifiNameLen_031;
            GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiApWifiName_LenState = GlobalConstVar.CV_WifiNameLen_01_SetIsY;
            // The length permissions are written to CurrBriteto just above, before the MaxLength
            // values are taken from it.
            txtWifiStaWifiName.MaxLength = GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiNameMaxLen(GlobalConstVar.CV_WifiNameLen_019);
            txtWifiApWifiName.MaxLength = GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNameMaxLen(GlobalConstVar.CV_WifiNameLen_031);

            //20150708 Change 20150708_095400
            if (GlobalUtilityVar.GIsDebug)
            {
                // MOut_BritetoCfgWifiHaveIsY disables the Set and restore buttons only in debug
                // builds.
                if (!MOut_BritetoCfgWifiHaveIsY)
                {
                    btnSet.Enabled = false;
                    btnRestoreFactorySetting.Enabled = false;
                }
            }

            // btnGet_Click uses neither argument and goes straight to Act_DoGet, so nulls are
            // passed.
            btnGet_Click(null, null);
        }

        /// <summary>
        /// Builds the row lists for the three panels and decides which rows are visible. Each list
        /// is cleared first, so a repeated call rebuilds the rows instead of adding duplicates.
        /// </summary>
        public void InitLanguage_SetShow()
        {
            string tmpfTip1 = "";

            Obj_Ult_BritetoPara aObj_Ult_BritetoPara = null;

            // Each Obj_Ult_BritetoPara groups one row's controls with its height and a VisibleIsY
            // flag. SetShow_FormWidthOrOther_ParaSetDynamicA hands these lists to
            // LtBritetoPara_DoCtlVisible. The permission checks here also set the M_ToGet and
            // M_ToSet flags that InitLanguage and the read and write paths use.
            M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_Clear();
            //LtUltBritetoPara191-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            // Every row starts visible; the permission checks that follow some rows may switch
            // VisibleIsY off again.
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210233_12;
            //20200304 173300
            aObj_Ult_BritetoPara.TheHeight = txtWifiMac01.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiMac);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac01);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac02);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac03);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac04);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac05);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiMac06);
            aObj_Ult_BritetoPara.LtCtl_Add(btnSetWifiMac);
            M_ToGet_WifiMac = false;
            M_ToSet_WifiMac = false;
            // MAC row: readable when the permission type is RIsY_WIsY, and writable too only when
            // GlobalDalnerixVar.IsFactory is set. Any other permission type hides the row and
            // clears both flags, which InitLanguage turns into disabled boxes and buttons.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_WifiMac_GetAndSetStyle_Type == GlobalConstVar.CV_Permission_WifiMac_GetAndSetStyle_01_RIsY_WIsY)
            {
                if (GlobalDalnerixVar.IsFactory)
                {
                    M_ToGet_WifiMac = true;
                    M_ToSet_WifiMac = true;
                    aObj_Ult_BritetoPara.VisibleIsY = true;
                }
                else
                {
                    M_ToGet_WifiMac = true;
                    M_ToSet_WifiMac = false;
                    aObj_Ult_BritetoPara.VisibleIsY = true;
                }
            }
            else
            {
                M_ToGet_WifiMac = false;
                M_ToSet_WifiMac = false;
                aObj_Ult_BritetoPara.VisibleIsY = false;
            }
            //LtUltBritetoPara191+
            //LtUltBritetoPara1292-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210179_13;
            //20200304 173300
            aObj_Ult_BritetoPara.TheHeight = txtWifiProgramVer.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(txtLbl_WifiProgramVer);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiProgramVer);
            M_ToGet_WifiProgramVer = false;
            M_ToSet_WifiProgramVer = false;
            tmpfTip1 = "";
            // In debug or programmer builds the version tip starts with the row title and a suffix
            // string; the supported or unsupported text is appended after it either way.
            if (GlobalUtilityVar.GIsDebug || GlobalUtilityVar.GSwitchProgrammer)
            {
                tmpfTip1 = tmpfTip1 + GlobalLangVar.SLang_All_00210179_13 + GlobalLangVar.SLang_All_00010002_11;
            }
            // The version row is shown and readable only when either the base name or
            // PrinterBasName__01 appears in the MAC list FTN_WifiMac_GetAndSetStyle_01_RIsY_WIsY.
            // M_ToSet_WifiProgramVer stays false in both branches.
            if (GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName, GlobalConst.FTN_WifiMac_GetAndSetStyle_01_RIsY_WIsY) || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiMac_GetAndSetStyle_01_RIsY_WIsY))
            {
                tmpfTip1 += GlobalLangVar.SLang_All_00010024_11;
                M_ToGet_WifiProgramVer = true;
                M_ToSet_WifiProgramVer = false;
                aObj_Ult_BritetoPara.VisibleIsY = true;
            }
            else
            {
                tmpfTip1 += GlobalLangVar.SLang_All_00010023_11;
                M_ToGet_WifiProgramVer = false;
                M_ToSet_WifiProgramVer = false;
                aObj_Ult_BritetoPara.VisibleIsY = false;
            }
            // The composed tip goes straight into the version status box, unlike the other rows
            // whose tips InitLanguage writes.
            txtSpt_WifiProgramVer.Text = tmpfTip1;
            //LtUltBritetoPara1292+
            //LtUltBritetoPara1010-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_Pos_00010038_12;
            //20200304 173300
            aObj_Ult_BritetoPara.TheHeight = cmbWifiState.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            // The switch-state and mode rows are always visible; whether they can be used is
            // decided later in InitLanguage and by the switch combo's handler.
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiState);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiState);
            //LtUltBritetoPara1010+
            //LtUltBritetoPara1110-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlWifiStateOrOther.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_Pos_00010037_12;
            //20200304 173300
            aObj_Ult_BritetoPara.TheHeight = cmbWifiMod.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(label13);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiMod);
            //LtUltBritetoPara1110+

            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Clear();
            //20200226
            //LtUltBritetoPara1789-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210128_51;
            // Station rows in display order: name, DHCP, static address, gateway, authentication,
            // password and show-password. Only the authentication row has a visibility check here.
            aObj_Ult_BritetoPara.TheHeight = txtWifiStaWifiName.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiName);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiStaWifiName);
            //LtUltBritetoPara1789+
            //LtUltBritetoPara1130-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210015_11;
            aObj_Ult_BritetoPara.TheHeight = cmbWifiStaWifiDhcp.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiDhcp);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiStaWifiDhcp);
            //LtUltBritetoPara1130+
            //LtUltBritetoPara1132-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00010029_11;
            aObj_Ult_BritetoPara.TheHeight = txtWifiStaWifiIpAddr.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiIpAddr);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiStaWifiIpAddr);
            // The static-address checkbox belongs to the address row and is hidden or shown with
            // it.
            aObj_Ult_BritetoPara.LtCtl_Add(chkWifiStaWifiIpAddr);
            //LtUltBritetoPara1132+
            //LtUltBritetoPara1134-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00010029_13;
            aObj_Ult_BritetoPara.TheHeight = txtWifiStaWifiDefGateway.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiDefGateway);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiStaWifiDefGateway);
            //LtUltBritetoPara1134+
            //LtUltBritetoPara1135-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210187_11;
            aObj_Ult_BritetoPara.TheHeight = cmbWifiStaWifiAuth.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiAuth);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiStaWifiAuth);
            M_ToGet_WifiStaWifiAuth = false;
            M_ToSet_WifiStaWifiAuth = false;
            // The authentication row is the only station row hidden by permission; the flags set
            // here also decide whether CheckValue validates the auth caption and whether
            // btnSet_Click writes the auth value.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103160002__WifiStaWifiAuth_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103160002__WifiStaWifiAuth_GetAndSetStyle__01_RIsY_WIsY)
            {
                txtSpt_WifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00010004_11;
                M_ToGet_WifiStaWifiAuth = true;
                M_ToSet_WifiStaWifiAuth = true;
                lblWifiStaWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsY;
                aObj_Ult_BritetoPara.VisibleIsY = true;
            }
            else
            {
                txtSpt_WifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00010003_11;
                M_ToGet_WifiStaWifiAuth = false;
                M_ToSet_WifiStaWifiAuth = false;
                lblWifiStaWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsN;
                aObj_Ult_BritetoPara.VisibleIsY = false;
            }
            //LtUltBritetoPara1135+
            //LtUltBritetoPara1701-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210129_22;
            aObj_Ult_BritetoPara.TheHeight = txtWifiStaWifiPwd.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiStaWifiPwd);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiStaWifiPwd);
            //LtUltBritetoPara1701+
            //LtUltBritetoPara1140-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlSta.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210189_11;
            aObj_Ult_BritetoPara.TheHeight = chkWifiStaWifiPwdShowIs.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(chkWifiStaWifiPwdShowIs);
            //LtUltBritetoPara1140+

            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Clear();
            //LtUltBritetoPara1780-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            // AP rows in display order: name, address, need-password, authentication, password and
            // show-password.
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210128_51;
            aObj_Ult_BritetoPara.TheHeight = txtWifiApWifiName.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiApWifiName);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiApWifiName);
            //LtUltBritetoPara1780+
            //LtUltBritetoPara1145-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00010029_11;
            aObj_Ult_BritetoPara.TheHeight = txtWifiApWifiIpAddr.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiApWifiIpAddr);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiApWifiIpAddr);
            //LtUltBritetoPara1145+
            //LtUltBritetoPara1146-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210129_13;
            aObj_Ult_BritetoPara.TheHeight = cmbWifiApWifiNeedPwd.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiApWifiNeedPwd);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiApWifiNeedPwd);
            //LtUltBritetoPara1146+
            //LtUltBritetoPara1147-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210187_11;
            // The AP authentication row takes its height from the need-password combo, a control
            // of the same kind.
            aObj_Ult_BritetoPara.TheHeight = cmbWifiApWifiNeedPwd.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiApWifiAuth);
            aObj_Ult_BritetoPara.LtCtl_Add(cmbWifiApWifiAuth);
            //20150625 添加一个自动隐藏Auth设置的功能。
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103250002__WifiApWifiAuth_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103250002__WifiApWifiAuth_GetAndSetStyle__01_RIsY_WIsY)
            {
                // AP authentication get and set both follow this single permission type;
                // InitLanguage later enables cmbWifiApWifiAuth from M_ToSet_WifiApWifiAuth alone.
                txtSpt_WifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00010004_11;
                M_ToGet_WifiApWifiAuth = true;
                M_ToSet_WifiApWifiAuth = true;
                lblWifiApWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsY;
                aObj_Ult_BritetoPara.VisibleIsY = true;
            }
            else
            {
                txtSpt_WifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00010003_11;
                M_ToGet_WifiApWifiAuth = false;
                M_ToSet_WifiApWifiAuth = false;
                lblWifiApWifiAuth.ForeColor = GlobalConstVar.Color_SupportIsN;
                aObj_Ult_BritetoPara.VisibleIsY = false;
            }
            //LtUltBritetoPara1147+
            //LtUltBritetoPara1704-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210129_22;
            aObj_Ult_BritetoPara.TheHeight = txtWifiApWifiPwd.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(lblWifiApWifiPwd);
            aObj_Ult_BritetoPara.LtCtl_Add(txtWifiApWifiPwd);
            //LtUltBritetoPara1704+
            //LtUltBritetoPara1148-
            aObj_Ult_BritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlAp.LtBritetoPara_Add(aObj_Ult_BritetoPara);
            aObj_Ult_BritetoPara.VisibleIsY = true;
            aObj_Ult_BritetoPara.TheTitle = GlobalLangVar.SLang_All_00210189_11;
            aObj_Ult_BritetoPara.TheHeight = chkWifiApWifiPwdShowIs.Height;
            aObj_Ult_BritetoPara.LtCtl_Clear();
            aObj_Ult_BritetoPara.LtCtl_Add(chkWifiApWifiPwdShowIs);
            //LtUltBritetoPara1148+

            //20200330-190129
            if (GlobalUtilityVar.GIsDebug)
            {
            }
            else
            {
                // Layout runs only after every row and visibility flag exists, because it measures
                // only the rows left visible.
                SetShow_FormWidthOrOther_ParaSetDynamicA();
            }
        }

        /// <summary>
        /// Applies language strings and enables controls from the permission flags. It relies on
        /// InitLanguage_SetShow having set the MAC and authentication flags, and sets the DHCP,
        /// static-address and need-password flags itself. It ends with both mode panels disabled
        /// until a read or a mode choice enables one.
        /// </summary>
        public void InitLanguage()
        {
            //20150623 modify. 20150623_094500

            int iErrorId = 0;

            string tmpfValueStr = "";
            string tmpfCaptionStr = "";

            this.Text = GlobalLangVar.SLang_All_00210091_17;

            // Each label is its row title followed by a shared suffix string.
            lblWifiMac.Text = GlobalLangVar.SLang_All_00210233_12 + GlobalLangVar.SLang_All_00010002_11;

            label13.Text = GlobalLangVar.SLang_Pos_00010037_12 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiStaWifiName.Text = GlobalLangVar.SLang_All_00210128_51 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiStaWifiDhcp.Text = GlobalLangVar.SLang_All_00210015_11 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiStaWifiIpAddr.Text = GlobalLangVar.SLang_All_00010029_11 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_All_00010029_13 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiStaWifiPwd.Text = GlobalLangVar.SLang_All_00210129_22 + GlobalLangVar.SLang_All_00010002_11;

            lblWifiApWifiName.Text = GlobalLangVar.SLang_All_00210128_51 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiApWifiIpAddr.Text = GlobalLangVar.SLang_All_00010029_11 + GlobalLangVar.SLang_All_00010002_11;
            lblWifiApWifiPwd.Text = GlobalLangVar.SLang_All_00210129_22 + GlobalLangVar.SLang_All_00010002_11;

            // Two characters per box: one byte as two hex digits, the same X2 form
            // Action_DoRead_WifiMac produces.
            txtWifiMac01.MaxLength = 2;
            txtWifiMac02.MaxLength = 2;
            txtWifiMac03.MaxLength = 2;
            txtWifiMac04.MaxLength = 2;
            txtWifiMac05.MaxLength = 2;
            txtWifiMac06.MaxLength = 2;

            if (M_ToGet_WifiMac || M_ToSet_WifiMac)
            {
                // Get and Set: boxes editable and both buttons enabled. Get only: boxes read-only
                // and emptied, only the read button enabled. Neither flag: everything disabled,
                // emptied and the label coloured as unsupported.
                if (M_ToGet_WifiMac && M_ToSet_WifiMac)
                {
                    this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_Pos_00010004_11;
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac01);
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac02);
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac03);
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac04);
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac05);
                    GlobalCmnVar.SetEditEnabledToY(txtWifiMac06);
                    btnSetWifiMac.Enabled = true;
                    btnGetWifiMac.Enabled = true;
                    lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsY;
                }
                else if (M_ToGet_WifiMac)
                {
                    // Read-only MAC: the boxes stay empty until a read fills them.
                    this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_All_00010026_24;

                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac01);
                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac02);
                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac03);
                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac04);
                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac05);
                    GlobalCmnVar.SetEditEnabledToN(txtWifiMac06);
                    txtWifiMac01.Text = "";
                    txtWifiMac02.Text = "";
                    txtWifiMac03.Text = "";
                    txtWifiMac04.Text = "";
                    txtWifiMac05.Text = "";
                    txtWifiMac06.Text = "";
                    btnSetWifiMac.Enabled = false;
                    btnGetWifiMac.Enabled = true;
                    lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsY;
                }
            }
            else
            {
                this.txtSpt_WifiMac.Text = GlobalLangVar.SLang_Pos_00010003_11;

                GlobalCmnVar.SetEditEnabledToN(txtWifiMac01);
                GlobalCmnVar.SetEditEnabledToN(txtWifiMac02);
                GlobalCmnVar.SetEditEnabledToN(txtWifiMac03);
                GlobalCmnVar.SetEditEnabledToN(txtWifiMac04);
                GlobalCmnVar.SetEditEnabledToN(txtWifiMac05);
                GlobalCmnVar.SetEditEnabledToN(txtWifiMac06);
                txtWifiMac01.Text = "";
                txtWifiMac02.Text = "";
                txtWifiMac03.Text = "";
                txtWifiMac04.Text = "";
                txtWifiMac05.Text = "";
                txtWifiMac06.Text = "";
                btnSetWifiMac.Enabled = false;
                btnGetWifiMac.Enabled = false;
                lblWifiMac.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            this.txtLbl_WifiProgramVer.Text = GlobalLangVar.SLang_All_00210179_13;
            // The version box is never editable; it only displays what Act_DoGet reads.
            GlobalCmnVar.SetEditEnabledToN(txtWifiProgramVer);
            lblWifiState.Text = GlobalLangVar.SLang_Pos_00010038_11;
            txtTip_WifiState.Text = "";
            // The switch permission decides whether the state combo and its read button work;
            // without it Action__WifiMod_CanIs treats Wifi as always on.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
            {
                this.txtSpt_WifiState.Text = GlobalLangVar.SLang_Pos_00010004_11;
                this.cmbWifiState.Enabled = true;
                this.btnGetWifiState.Enabled = true;
                lblWifiState.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                this.txtSpt_WifiState.Text = GlobalLangVar.SLang_Pos_00010003_11;
                this.cmbWifiState.Enabled = false;
                this.btnGetWifiState.Enabled = false;
                lblWifiState.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            Dictionary<string, string> tmpfDictWifiStateInfo = new Dictionary<string, string>();
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref tmpfDictWifiStateInfo);
            // Fill the switch combo from CurrBriteto; the same dictionary is used further down to
            // find the caption for the Off value.
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(tmpfDictWifiStateInfo, cmbWifiState);
            //20200702 113
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDhcp_GetAndSetIsN)
            {
                // Without DHCP permission the combo is cleared to -1. CheckValue and btnSet_Click
                // only handle static settings when the index equals the Disable index 0, so the
                // static address and gateway are then neither validated nor written.
                this.txtSpt_WifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00010003_11;
                this.cmbWifiStaWifiDhcp.Enabled = false;
                this.cmbWifiStaWifiDhcp.SelectedIndex = -1;
                lblWifiStaWifiDhcp.ForeColor = GlobalConstVar.Color_SupportIsN;
                M_ToGet_WifiStaWifiDhcp = false;
                M_ToSet_WifiStaWifiDhcp = false;
            }
            else
            {
                this.txtSpt_WifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00010004_11;
                this.cmbWifiStaWifiDhcp.Enabled = true;
                lblWifiStaWifiDhcp.ForeColor = GlobalConstVar.Color_SupportIsY;
                M_ToGet_WifiStaWifiDhcp = true;
                M_ToSet_WifiStaWifiDhcp = true;
            }
            //20200222 1116-0130
            //lblWifiStaWifiIpAddr
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__Type != GlobalConstVar.CV_PmsRes_0103130002__WifiStaWifiIpAddr_GetAndSetStyle__04_RIsN_WIsN_SupportIsN)
            {
                // Every permission type other than 04 unsupported enables the static address box
                // and both flags; the type is compared only against that one constant.
                txtTip_WifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00010004_11;
                this.txtWifiStaWifiIpAddr.Enabled = true;
                this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                this.txtWifiStaWifiIpAddr.Text = "";
                M_ToGet_WifiStaWifiIpAddr = true;
                M_ToSet_WifiStaWifiIpAddr = true;
                lblWifiStaWifiIpAddr.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                txtTip_WifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00010003_11;
                this.txtWifiStaWifiIpAddr.Enabled = false;
                this.txtWifiStaWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                this.txtWifiStaWifiIpAddr.Text = "";
                M_ToGet_WifiStaWifiIpAddr = false;
                M_ToSet_WifiStaWifiIpAddr = false;
                lblWifiStaWifiIpAddr.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            //20200222 1116-0133
            //lblWifiStaWifiDefGateway
            lblWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010081_11;
            // The gateway permission enables or disables the gateway box and, together with it,
            // btnGetWifiStaWifiDhcp.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
            {
                txtTip_WifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010004_11;
                this.txtWifiStaWifiDefGateway.Enabled = true;
                this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                this.txtWifiStaWifiDefGateway.Text = "";
                btnGetWifiStaWifiDhcp.Enabled = true;
                lblWifiStaWifiDefGateway.ForeColor = GlobalConstVar.Color_SupportIsY;
            }
            else
            {
                txtTip_WifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00010003_11;
                this.txtWifiStaWifiDefGateway.Enabled = false;
                this.txtWifiStaWifiDefGateway.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                this.txtWifiStaWifiDefGateway.Text = "";
                btnGetWifiStaWifiDhcp.Enabled = false;
                lblWifiStaWifiDefGateway.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            lblWifiStaWifiAuth.Text = GlobalLangVar.SLang_All_00210187_11;
            // Fill the station auth dictionary and combo first so captions exist for lookups in
            // CheckValue, btnSet_Click and Act_DoGet.
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthInfo(ref M_DictWifiStaWifiAuth);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictWifiStaWifiAuth, cmbWifiStaWifiAuth);
            if (M_ToGet_WifiStaWifiAuth || M_ToSet_WifiStaWifiAuth)
            {
                this.cmbWifiStaWifiAuth.Enabled = true;
                this.btnGetWifiStaWifiAuth.Enabled = true;
            }
            else
            {
                this.cmbWifiStaWifiAuth.Enabled = false;
                // With neither flag set the selection is cleared, so no auth caption is shown for
                // an unsupported setting.
                this.cmbWifiStaWifiAuth.SelectedIndex = -1;
                this.btnGetWifiStaWifiAuth.Enabled = false;
            }
            this.chkWifiStaWifiPwdShowIs.Text = GlobalLangVar.SLang_All_00210189_11;
            lblWifiApWifiNeedPwd.Text = GlobalLangVar.SLang_All_00210129_13;
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdInfo(ref M_DictWifiApWifiNeedPwd);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictWifiApWifiNeedPwd, cmbWifiApWifiNeedPwd);
            // Only type 04 unsupported turns the need-password row off; every other type,
            // including unknown, enables it with both flags set.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__04_RIsN_WIsN_SupportIsN)
            {
                this.txtSpt_WifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00010003_11;
                this.cmbWifiApWifiNeedPwd.Enabled = false;
                this.cmbWifiApWifiNeedPwd.SelectedIndex = -1;
                this.btnGetWifiApWifiNeedPwd.Enabled = false;
                M_ToGet_WifiApWifiNeedPwd = false;
                M_ToSet_WifiApWifiNeedPwd = false;
                lblWifiApWifiNeedPwd.ForeColor = GlobalConstVar.Color_SupportIsN;
            }
            else
            {
                this.txtSpt_WifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00010004_11;
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = true;
                M_ToGet_WifiApWifiNeedPwd = true;
                M_ToSet_WifiApWifiNeedPwd = true;
                lblWifiApWifiNeedPwd.ForeColor = GlobalConstVar.Color_SupportIsY;
            }

            lblWifiApWifiAuth.Text = GlobalLangVar.SLang_All_00210187_11;
            GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthInfo(ref M_DictWifiApWifiAuth);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictWifiApWifiAuth, cmbWifiApWifiAuth);
            // The AP authentication combo follows the set flag alone, which InitLanguage_SetShow
            // sets together with the get flag.
            if (M_ToSet_WifiApWifiAuth)
            {
                this.cmbWifiApWifiAuth.Enabled = true;
                this.btnGetWifiApWifiAuth.Enabled = true;
            }
            else
            {
                this.cmbWifiApWifiAuth.Enabled = false;
                this.cmbWifiApWifiAuth.SelectedIndex = -1;
                this.btnGetWifiApWifiAuth.Enabled = false;
            }
            chkWifiApWifiPwdShowIs.Text = GlobalLangVar.SLang_All_00210189_11;
            // Preselect the caption of the switch's Off value when the lookup succeeds. This can
            // raise cmbWifiState_SelectedIndexChanged, and the lines after it override part of
            // what that handler enables.
            tmpfValueStr = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
            tmpfCaptionStr = GlobalCmnDalnerixVar.DictValue2Caption(tmpfValueStr, tmpfDictWifiStateInfo, ref iErrorId);
            if (iErrorId == 1)
            {
                GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiState, tmpfCaptionStr);
            }
            // Both panels and the mode read button start disabled. A disabled panel disables all
            // its children whatever their own Enabled values, until a mode selection or read
            // enables the active panel.
            this.pnlSta.Enabled = false;
            this.pnlAp.Enabled = false;
            this.btnGetWifiMod.Enabled = false;
            this.btnRestoreFactorySetting.Text = GlobalLangVar.SLang_All_00210129_20;
            this.btnRemark.Text = GlobalLangVar.SLang_All_00210174_12;
            this.btnGet.Text = GlobalLangVar.SLang_All_00210102_11;
            this.btnSet.Text = GlobalLangVar.SLang_All_00210102_16;
            this.btnSetWifiMac.Text = GlobalLangVar.SLang_Pos_00010024_11;
            btnGetWifiMac.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiState.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiMod.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiName.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiDhcp.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiDefGateway.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiAuth.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiStaWifiPwd.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiApWifiName.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiApWifiIpAddr.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiApWifiNeedPwd.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiApWifiAuth.Text = GlobalLangVar.SLang_Pos_00030002_11;
            btnGetWifiApWifiPwd.Text = GlobalLangVar.SLang_Pos_00030002_11;
        }

        /// <summary>
        /// Stores the port and builds both command wrappers over it; this must happen before the
        /// form loads. In factory builds, judged by GlobalConst.IsFactory, the parameter level
        /// drops to 0, which makes the write paths unlock parameters first.
        /// </summary>
        public void SetPrinter(BasePrinter print)
        {
            printer = print;

            P_GDS = new PrinterGDS(printer);
            P_Key = new Command_Key(printer);

            if (GlobalConst.IsFactory)
            {
                // Only GlobalConst.IsFactory is checked here; the MAC row visibility in
                // InitLanguage_SetShow reads GlobalDalnerixVar.IsFactory instead.
                byteSetParamLevel = 0;
            }
        }

        /// <summary>
        /// WifiMod控件的值转为对应的索引。
        /// </summary>
        /// <param name="tmpfValue"></param>
        /// <param name="tmpfOkIsY"></param>
        /// <returns></returns>
        private int WifiMod_Value2Index(int tmpfValue, ref bool tmpfOkIsY)
        {
            // Any value other than 1 or 2 returns -1 with tmpfOkIsY false, and callers then leave
            // the mode combo unchanged.
            int retIndex = -1;

            tmpfOkIsY = false;

            // Models listed in FTN_WifiMod_Value__01_0Off_2STA_1AP, by model name or by
            // PrinterBasName__01, use 2 for station and 1 for access point; all others use 1 for
            // station and 2 for access point. The list is matched as ",name,", so a model A1 does
            // not match an entry A10. Example: value 2 gives index 0 (STA) for a listed model and
            // index 1 (AP) otherwise.
            if (GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP))
            {
                //20200219
                if (tmpfValue == 2)
                {
                    retIndex = cmbWifiMod_SelectedIndex_STA;
                    tmpfOkIsY = true;
                }
                else if (tmpfValue == 1)
                {
                    retIndex = cmbWifiMod_SelectedIndex_AP;
                    tmpfOkIsY = true;
                }
            }
            else
            {
                //20200219
                if (tmpfValue == 1)
                {
                    retIndex = cmbWifiMod_SelectedIndex_STA;
                    tmpfOkIsY = true;
                }
                else if (tmpfValue == 2)
                {
                    retIndex = cmbWifiMod_SelectedIndex_AP;
                    tmpfOkIsY = true;
                }
            }

            return retIndex;
        }

        /// <summary>
        /// WifiMod的索引值转为实际的值。
        /// </summary>
        /// <param name="tmpfIndex"></param>
        /// <param name="tmpfOkIsY"></param>
        /// <returns></returns>
        private int WifiMod_Index2Value(int tmpfIndex, ref bool tmpfOkIsY)
        {
            // The default 1 is returned with tmpfOkIsY false when the index is neither STA nor AP,
            // for example -1 with no selection; btnSet_Click writes the mode only when tmpfOkIsY
            // is true.
            int retValue = 1;

            tmpfOkIsY = false;

            // Inverse of WifiMod_Value2Index under the same model test: for a listed model index 0
            // maps to 2 and index 1 to 1, otherwise index 0 maps to 1 and index 1 to 2.
            if (GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiMod_Value__01_0Off_2STA_1AP))
            {
                //20200219
                if (tmpfIndex == cmbWifiMod_SelectedIndex_STA)
                {
                    retValue = 2;
                    tmpfOkIsY = true;
                }
                else if (tmpfIndex == cmbWifiMod_SelectedIndex_AP)
                {
                    retValue = 1;
                    tmpfOkIsY = true;
                }
            }
            else
            {
                //20200219
                if (tmpfIndex == cmbWifiMod_SelectedIndex_STA)
                {
                    retValue = 1;
                    tmpfOkIsY = true;
                }
                else if (tmpfIndex == cmbWifiMod_SelectedIndex_AP)
                {
                    retValue = 2;
                    tmpfOkIsY = true;
                }
            }

            return retValue;
        }

        /// <summary>
        /// Key filter for the MAC boxes: characters outside the range CV_KeyChar_048_C0 to
        /// CV_KeyChar_070_CF are dropped except backspace (8), and characters strictly between
        /// CV_KeyChar_057_C9 and CV_KeyChar_065_CA are dropped too. Setting Handled keeps the
        /// character out of the box; Act_SetWifiMac still parses whatever text ends up there.
        /// </summary>
        private void CheckMAC(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < GlobalConstVar.CV_KeyChar_048_C0 || e.KeyChar > GlobalConstVar.CV_KeyChar_070_CF) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if (e.KeyChar < GlobalConstVar.CV_KeyChar_065_CA && e.KeyChar > GlobalConstVar.CV_KeyChar_057_C9)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting all on entry lets typing replace both digits; with MaxLength 2 and a full box,
        /// typing without a selection would add nothing.
        /// </summary>
        private void EnterSelectAll(object sender, System.EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Name-based setup run from the constructor. The remark button is enabled only for listed
        /// names. For names in FTN_WifiStaWifiIpAddr_Tip_01 the static-address checkbox starts
        /// unticked with the box emptied and a remark text stored; for all others it stays ticked
        /// and editable.
        /// </summary>
        private void Init1()
        {
            if (GlobalConst.FTN_WifiMod_btnRemarkEnabled__01_IsY.Contains("," + M_BritetoName + ","))
            {
                btnRemark.Enabled = true;
            }
            else
            {
                btnRemark.Enabled = false;
            }

            if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + M_BritetoName + ","))
            {
                M_RemarkStr_1 = GlobalLangVar.SLang_All_00210178_11;

                //20200221 remove
                chkWifiStaWifiIpAddr.Checked = false;
                // The checkbox starts ticked from the designer, so unticking it just above raised
                // chkWifiStaWifiIpAddr_CheckedChanged; its unticked branch does not use printer,
                // which is still null at this point.
                GlobalCmnVar.SetEditEnabledToN(txtWifiStaWifiIpAddr);
                txtWifiStaWifiIpAddr.Text = "";
            }
            else
            {
                M_RemarkStr_1 = "";
                // Already ticked from the designer, so this raises no CheckedChanged event; the
                // ticked branch of that handler would read printer.ModelName before SetPrinter has
                // run.
                chkWifiStaWifiIpAddr.Checked = true;
                GlobalCmnVar.SetEditEnabledToY(txtWifiStaWifiIpAddr);
            }
        }

        /// <summary>
        /// Forwards to the action only while the guard is on, so code that changes the index with
        /// the guard cleared skips the panel switching.
        /// </summary>
        private void cmbWifiMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbWifiMod_SelectedIndexChanged_EnableIsY)
            {
                Action__cmbWifiMod_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// Shows the chosen mode's panel: the matching panel is enabled and brought to the front.
        /// Index -1 falls into the first else and enables pnlAp, but the second test then disables
        /// the fields of both modes.
        /// </summary>
        private void Action__cmbWifiMod_SelectedIndexChanged()
        {
            if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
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

            if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
            {
                // Disable the fields of the other mode first, then enable the chosen one; both
                // helpers only touch their own mode's controls.
                Action_SetWifiModApEnableToN();
                Action_SetWifiModStaEnableToY();
            }
            else if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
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
        /// Enables the AP name and address controls and, when permitted, authentication. The
        /// need-password block runs only for permission type 00 unknown: the combo is enabled while
        /// the password box stays disabled until cmbWifiApWifiNeedPwd_SelectedIndexChanged sees the
        /// On value.
        /// </summary>
        private void Action_SetWifiModApEnableToY()
        {
            bool iToEnabledIsY = true;

            this.txtWifiApWifiName.Enabled = iToEnabledIsY;
            this.txtWifiApWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            if (M_ToCleanControlText1)
            {
                this.txtWifiApWifiName.Text = "";
            }
            this.btnGetWifiApWifiName.Enabled = iToEnabledIsY;

            this.txtWifiApWifiIpAddr.Enabled = iToEnabledIsY;
            this.txtWifiApWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            if (M_ToCleanControlText1)
            {
                this.txtWifiApWifiIpAddr.Text = "";
            }
            this.btnGetWifiApWifiIpAddr.Enabled = iToEnabledIsY;

            // The auth combo is enabled when either flag is set; its read button only when reading
            // is allowed.
            if (M_ToGet_WifiApWifiAuth || M_ToSet_WifiApWifiAuth)
            {
                if (M_ToCleanControlText1)
                {
                    this.cmbWifiApWifiAuth.SelectedIndex = -1;
                }
                this.cmbWifiApWifiAuth.Enabled = iToEnabledIsY;
            }
            if (M_ToGet_WifiApWifiAuth)
            {
                this.btnGetWifiApWifiAuth.Enabled = iToEnabledIsY;
            }

            // Need-password handling here is limited to the unknown permission type; for every
            // other type the combo keeps the state InitLanguage gave it.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
            {
                if (M_ToCleanControlText1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiNeedPwd, GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOff());
                }
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = iToEnabledIsY;

                this.txtWifiApWifiPwd.Enabled = false;
                this.txtWifiApWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
                if (M_ToCleanControlText1)
                {
                    this.txtWifiApWifiPwd.Text = "";
                }
                this.btnGetWifiApWifiPwd.Enabled = false;
                // Show-password is unticked and disabled along with the password box.
                this.chkWifiApWifiPwdShowIs.Checked = false;
                this.chkWifiApWifiPwdShowIs.Enabled = false;
            }
        }

        /// <summary>
        /// Disables every AP field. Under the unknown need-password type the combo is still reset
        /// to the Off caption, whether or not M_ToCleanControlText1 is set, and the combo and its
        /// read button stay enabled.
        /// </summary>
        private void Action_SetWifiModApEnableToN()
        {
            bool iToEnabledIsY = false;

            this.txtWifiApWifiName.Enabled = iToEnabledIsY;
            this.txtWifiApWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            if (M_ToCleanControlText1)
            {
                this.txtWifiApWifiName.Text = "";
            }
            this.btnGetWifiApWifiName.Enabled = iToEnabledIsY;

            this.txtWifiApWifiIpAddr.Enabled = iToEnabledIsY;
            this.txtWifiApWifiIpAddr.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            if (M_ToCleanControlText1)
            {
                this.txtWifiApWifiIpAddr.Text = "";
            }
            this.btnGetWifiApWifiIpAddr.Enabled = iToEnabledIsY;

            if (M_ToCleanControlText1)
            {
                this.cmbWifiApWifiAuth.SelectedIndex = -1;
            }
            this.cmbWifiApWifiAuth.Enabled = iToEnabledIsY;
            this.btnGetWifiApWifiAuth.Enabled = iToEnabledIsY;

            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
            {
                GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiNeedPwd, GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOff());
                this.cmbWifiApWifiNeedPwd.Enabled = true;
                this.btnGetWifiApWifiNeedPwd.Enabled = true;

                this.txtWifiApWifiPwd.Enabled = false;
                this.txtWifiApWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                if (M_ToCleanControlText1)
                {
                    this.txtWifiApWifiPwd.Text = "";
                }
                this.btnGetWifiApWifiPwd.Enabled = iToEnabledIsY;
                this.chkWifiApWifiPwdShowIs.Checked = false;
                this.chkWifiApWifiPwdShowIs.Enabled = false;
            }
        }

        /// <summary>
        /// Enables station name and password and, by permission, DHCP and authentication. Address
        /// and gateway are disabled here and open only when a DHCP Disable selection reaches
        /// Action__cmbWifiStaWifiDhcp_SelectedIndexChanged.
        /// </summary>
        private void Action_SetWifiModStaEnableToY()
        {
            bool iToEnabledIsY = true;

            this.txtWifiStaWifiName.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiName.Text = "";
            }
            this.btnGetWifiStaWifiName.Enabled = iToEnabledIsY;

            if (M_ToGet_WifiStaWifiDhcp || M_ToSet_WifiStaWifiDhcp)
            {
                this.cmbWifiStaWifiDhcp.Enabled = iToEnabledIsY;
                this.cmbWifiStaWifiDhcp.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
                try
                {
                    // Guard the DHCP handler while its index may be cleared so it cannot re-enable
                    // the address rows; the finally restores the guard even if a call throws.
                    cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = false;
                    if (M_ToCleanControlText1)
                    {
                        this.cmbWifiStaWifiDhcp.SelectedIndex = -1;
                    }
                    Action_SetWifiStaWifiIpAddrEnableToN();
                    Action_SetWifiStaWifiDefGatewayEnableToN();
                }
                finally
                {
                    cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
                }
                this.btnGetWifiStaWifiDhcp.Enabled = iToEnabledIsY;
            }

            if (M_ToGet_WifiStaWifiAuth || M_ToSet_WifiStaWifiAuth)
            {
                this.cmbWifiStaWifiAuth.Enabled = iToEnabledIsY;
            }
            // The auth read button needs read permission; the combo only needs either flag.
            if (M_ToGet_WifiStaWifiAuth)
            {
                this.btnGetWifiStaWifiAuth.Enabled = iToEnabledIsY;
            }

            this.txtWifiStaWifiPwd.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsY;
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiPwd.Text = "";
            }
            this.btnGetWifiStaWifiPwd.Enabled = iToEnabledIsY;
            if (M_ToCleanControlText1)
            {
                this.chkWifiStaWifiPwdShowIs.Checked = false;
            }
            this.chkWifiStaWifiPwdShowIs.Enabled = iToEnabledIsY;
        }

        /// <summary>
        /// Disables every station field and unticks show-password; the DHCP guard again stops a
        /// cleared index from running the address handler.
        /// </summary>
        private void Action_SetWifiModStaEnableToN()
        {
            bool iToEnabledIsY = false;

            this.txtWifiStaWifiName.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiName.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiName.Text = "";
            }
            this.btnGetWifiStaWifiName.Enabled = iToEnabledIsY;

            this.cmbWifiStaWifiDhcp.Enabled = iToEnabledIsY;
            this.cmbWifiStaWifiDhcp.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            try
            {
                cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = false;
                if (M_ToCleanControlText1)
                {
                    this.cmbWifiStaWifiDhcp.SelectedIndex = -1;
                }
                this.btnGetWifiStaWifiDhcp.Enabled = iToEnabledIsY;
                Action_SetWifiStaWifiIpAddrEnableToN();
                Action_SetWifiStaWifiDefGatewayEnableToN();
            }
            finally
            {
                cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY = true;
            }

            if (M_ToCleanControlText1)
            {
                this.cmbWifiStaWifiAuth.SelectedIndex = -1;
            }
            this.cmbWifiStaWifiAuth.Enabled = iToEnabledIsY;
            this.btnGetWifiStaWifiAuth.Enabled = iToEnabledIsY;

            this.txtWifiStaWifiPwd.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiPwd.BackColor = GlobalConstVar.Color_TxtEnabledIsN;
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiPwd.Text = "";
            }
            this.btnGetWifiStaWifiPwd.Enabled = iToEnabledIsY;
            // Unticking raises checkBox1_CheckedChanged, which masks the station password again.
            this.chkWifiStaWifiPwdShowIs.Checked = false;
            this.chkWifiStaWifiPwdShowIs.Enabled = iToEnabledIsY;
        }

        /// <summary>
        /// Validates the form before a write and returns the first problem as a message, or an
        /// empty string when nothing is wrong. Nothing is checked when Action__WifiMod_CanIs is
        /// false, because btnSet_Click then writes only the switch and mode. Station checks: name,
        /// auth caption, password length unless OPEN, DHCP selection, and address and gateway only
        /// with DHCP disabled. AP checks: name, need-password and auth captions, password length
        /// unless Off or OPEN, and address.
        /// </summary>
        private string CheckValue()
        {
            string retError = "";
            int iErrorId = 0;
            string strValueWifiApWifiNeedPwd_Pwd = "";
            string strCaptionWifiApWifiNeedPwd_Pwd = "";
            string strSelectedWifiApWifiNeedPwdValue = "";
            string strSelectedWifiApWifiNeedPwdCaption = "";
            string strSelectedWifiApWifiAuthValue = "";
            string strSelectedWifiApWifiAuthCaption = "";
            string strSelectedWifiStaWifiAuthValue = "";
            string strSelectedWifiStaWifiAuthCaption = "";
            bool tmpfWifiApWifiPwd_CanIsY = true;
            bool tmpfWifiStaWifiPwd_CanIsY = true;

            if (Action__WifiMod_CanIs())
            {
                if (cmbWifiMod.SelectedIndex < 0)
                {
                    // Wifi is on but no mode is chosen.
                    return PrinterConfigure.ResourceMine.WIFIModeEmp;
                }

                if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                {
                    // Trimming means a name of only spaces counts as empty, while btnSet_Click
                    // writes the untrimmed text.
                    if (txtWifiStaWifiName.Text.Trim() == "")
                    {
                        return PrinterConfigure.ResourceMine.WIFINameEmp;
                    }

                    // An auth caption missing from M_DictWifiStaWifiAuth, including an empty
                    // selection, is reported as not chosen.
                    if (M_ToSet_WifiStaWifiAuth)
                    {
                        strSelectedWifiStaWifiAuthCaption = cmbWifiStaWifiAuth.Text;
                        strSelectedWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiStaWifiAuthCaption, M_DictWifiStaWifiAuth, ref iErrorId);
                        if (iErrorId != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210187_11);
                        }
                    }

                    // A second lookup of the same caption decides whether a password is needed:
                    // the OPEN value skips the length check.
                    if (M_ToSet_WifiStaWifiAuth)
                    {
                        strSelectedWifiStaWifiAuthCaption = cmbWifiStaWifiAuth.Text;
                        strSelectedWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiStaWifiAuthCaption, M_DictWifiStaWifiAuth, ref iErrorId);
                        if (iErrorId == 1)
                        {
                            if (strSelectedWifiStaWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                            {
                                tmpfWifiStaWifiPwd_CanIsY = false;
                            }
                        }
                    }

                    if (tmpfWifiStaWifiPwd_CanIsY)
                    {
                        // Length counts the raw text. Example: with the minimum 8, a 7-character
                        // password returns the language message with {0} replaced by the password
                        // title and {1} by 8.
                        if (txtWifiStaWifiPwd.Text.Length < M_WifiStaWifiPwd_MinLen)
                        {
                            retError = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010019_11, "{0}", GlobalLangVar.SLang_All_00010018_11);
                            retError = GlobalCmnVar.StringFullReplace(retError, "{1}", M_WifiStaWifiPwd_MinLen.ToString());
                            return retError;
                        }
                    }

                    if (M_ToSet_WifiStaWifiDhcp)
                    {
                        // DHCP must be chosen only when it is settable; without permission the
                        // index is -1 and the static checks below are skipped.
                        if (cmbWifiStaWifiDhcp.SelectedIndex == -1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210015_11);
                        }
                    }
                    // Static settings matter only with DHCP disabled, index 0.
                    if (cmbWifiStaWifiDhcp.SelectedIndex == cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                    {
                        // The address is validated only when the checkbox is ticked and set
                        // permission is on, the same conditions under which btnSet_Click parses
                        // and writes it.
                        if (chkWifiStaWifiIpAddr.Checked)
                        {
                            if (M_ToSet_WifiStaWifiIpAddr)
                            {
                                if (!PublicFunction.CheckIP(txtWifiStaWifiIpAddr.Text.Trim()))
                                {
                                    return PrinterConfigure.ResourceMine.InvalidIP;
                                }
                            }
                        }

                        // With the gateway permission, the gateway must be present and pass
                        // CheckIP before any write.
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                        {
                            if (string.IsNullOrEmpty(txtWifiStaWifiDefGateway.Text.Trim()))
                            {
                                return string.Format(GlobalLangVar.SLang_Pos_00010060_11, GlobalLangVar.SLang_Pos_00010081_12);
                            }
                            if (!PublicFunction.CheckIP(txtWifiStaWifiDefGateway.Text.Trim()))
                            {
                                return GlobalLangVar.SCmn_ResourceMine_InvalidGateway;
                            }
                        }
                    }
                }
                else if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                {
                    if (txtWifiApWifiName.Text.Trim() == "")
                    {
                        return PrinterConfigure.ResourceMine.WIFINameEmp;
                    }

                    // Each failed combo lookup, including no selection, returns a not-chosen
                    // message naming that field.
                    if (M_ToSet_WifiApWifiNeedPwd)
                    {
                        strSelectedWifiApWifiNeedPwdCaption = cmbWifiApWifiNeedPwd.Text;
                        strSelectedWifiApWifiNeedPwdValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiApWifiNeedPwdCaption, M_DictWifiApWifiNeedPwd, ref iErrorId);
                        if (iErrorId != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210129_13);
                        }
                    }

                    if (M_ToSet_WifiApWifiAuth)
                    {
                        strSelectedWifiApWifiAuthCaption = cmbWifiApWifiAuth.Text;
                        strSelectedWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiApWifiAuthCaption, M_DictWifiApWifiAuth, ref iErrorId);
                        if (iErrorId != 1)
                        {
                            return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_All_00210187_11);
                        }
                    }

                    // Need-password Off removes the password requirement; this lookup runs even
                    // without set permission, using whatever caption is shown.
                    strCaptionWifiApWifiNeedPwd_Pwd = cmbWifiApWifiNeedPwd.Text;
                    strValueWifiApWifiNeedPwd_Pwd = GlobalCmnDalnerixVar.DictCaption2Value(strCaptionWifiApWifiNeedPwd_Pwd, M_DictWifiApWifiNeedPwd, ref iErrorId);
                    if (iErrorId == 1)
                    {
                        if (strValueWifiApWifiNeedPwd_Pwd == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdValueOff())
                        {
                            tmpfWifiApWifiPwd_CanIsY = false;
                        }
                    }

                    // OPEN authentication also removes the password requirement.
                    if (M_ToSet_WifiApWifiAuth)
                    {
                        strSelectedWifiApWifiAuthCaption = cmbWifiApWifiAuth.Text;
                        strSelectedWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiApWifiAuthCaption, M_DictWifiApWifiAuth, ref iErrorId);
                        if (iErrorId == 1)
                        {
                            if (strSelectedWifiApWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                            {
                                tmpfWifiApWifiPwd_CanIsY = false;
                            }
                        }
                    }

                    if (tmpfWifiApWifiPwd_CanIsY)
                    {
                        if (txtWifiApWifiPwd.Text.Length < M_WifiApWifiPwd_MinLen)
                        {
                            retError = GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010019_11, "{0}", GlobalLangVar.SLang_All_00010018_11);
                            retError = GlobalCmnVar.StringFullReplace(retError, "{1}", M_WifiApWifiPwd_MinLen.ToString());
                            return retError;
                        }
                    }

                    // The AP address is always validated in AP mode, because btnSet_Click always
                    // parses and writes it there.
                    if (!PublicFunction.CheckIP(txtWifiApWifiIpAddr.Text.Trim()))
                    {
                        return PrinterConfigure.ResourceMine.InvalidIP;
                    }
                }
                else
                {
                    // Reached with a selected index that is neither STA nor AP while Wifi is on;
                    // the mode is then reported as not chosen.
                    if (Action__WifiMod_CanIs())
                    {
                        return GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_Pos_00010059_11, "{0}", GlobalLangVar.SLang_Pos_00010037_12);
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Writes the form to the printer. After CheckValue passes it opens the port if needed,
        /// unlocks parameters at level 0, writes the switch and mode, then the fields of the chosen
        /// mode, and finally saves the parameter zone, waits 100 ms, rereads old data and resets
        /// the printer. Any exception, such as a failed byte.Parse, is shown in a message box and
        /// skips the save. The port is closed afterwards only if it was closed before.
        /// </summary>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            string retError = CheckValue();
            if (retError != "")
            {
                MessageBox.Show(retError);
                return;
            }
            // Remembered so the finally restores the port to its earlier state.
            bool OriginalIsOpen = printer.IsPortOpen;
            string[] arrWifiStaWifiIpAddr = null;
            byte[] arrWifiStaWifiIpAddrValue = new byte[4];
            string[] arrWifiStaWifiDefGateway = null;
            byte[] arrWifiStaWifiDefGatewayValue = new byte[4];
            bool retStrIsY = false;

            int iValue = 0;
            int iValue_Step2 = 0;
            bool tmpfOkIsY = false;
            int iErrorId = 0;
            string strSelectedWifiStaWifiAuthCaption = "";
            string strSelectedWifiStaWifiAuthValue = "";
            bool tmpfWifiStaWifiAuth_CanIsY = true;
            string strSelectedWifiApWifiNeedPwdCaption = "";
            string strSelectedWifiApWifiNeedPwdValue = "";
            string strSelectedWifiApWifiAuthCaption = "";
            string strSelectedWifiApWifiAuthValue = "";
            bool tmpfCmnHandleIDsForNewWifiPwdIsOn_Bool = true;

            try
            {
                //1011-
                if (!printer.IsPortOpen) printer.OpenPort();
                // At level 0 the parameters are unlocked before any write.
                if (byteSetParamLevel == 0)
                {
                    P_GDS.DoActive(PrinterGDS.PARA_unlock_para);
                }

                //添加Wifi开关,设置放在设置Wifi模式的前面。20190420.
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    // Switch Off: the Off value goes both to the switch key and to the mode key.
                    // Switch On: the switch gets the On value and the mode comes from
                    // WifiMod_Index2Value.
                    if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_02_Off())
                    {
                        //20200219
                        //20200229
                        iValue = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off());
                        // The mode key also receives the Off value; Act_DoGet and
                        // Action_DoRead_WifiState read the switch state back from that same mode
                        // byte.
                        iValue_Step2 = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off());
                        tmpfOkIsY = true;
                    }
                    else
                    {
                        //20200219
                        iValue = int.Parse(GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On());
                        iValue_Step2 = WifiMod_Index2Value(cmbWifiMod.SelectedIndex, ref tmpfOkIsY);
                    }
                    // The separate switch key is written only for models in
                    // FTN_WifiSwitch_IKey_132__01_RIsY_WIsY; other models receive the switch state
                    // only through the mode value.
                    if (GlobalConst.FTN_WifiSwitch_IKey_132__01_RIsY_WIsY.Contains("," + printer.ModelName + ","))
                    {
                        //20200307
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiSwitch, (byte)iValue);
                    }
                }
                else
                {
                    //20200322
                    iValue_Step2 = cmbWifiMod.SelectedIndex + 1;
                    // Without switch permission the mode is index plus 1: STA index 0 writes 1 and
                    // AP index 1 writes 2. CheckValue has already rejected index -1 in this case
                    // because Action__WifiMod_CanIs is true.
                    tmpfOkIsY = true;
                }

                //20200219
                if (tmpfOkIsY)
                {
                    // The mode is written only when its value is known; an unmapped index leaves
                    // the printer's mode unchanged.
                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_mode, (byte)iValue_Step2);
                }

                // With the switch off, nothing below is written; only the switch and mode change.
                if (Action__WifiMod_CanIs())
                {
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                    {
                        // The SSID is written as text with 32 as the length argument; the box's
                        // MaxLength was set from CurrBriteto in the Load handler.
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_ssid, this.txtWifiStaWifiName.Text, false, (byte)32);
                        if (M_ToSet_WifiStaWifiDhcp)
                        {
                            // The DHCP index itself is the written value: 0 disabled, 1 enabled.
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_dhcp_enable, (byte)cmbWifiStaWifiDhcp.SelectedIndex);
                        }
                        if (cmbWifiStaWifiDhcp.SelectedIndex == cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                        {
                            if (chkWifiStaWifiIpAddr.Checked)
                            {
                                if (M_ToSet_WifiStaWifiIpAddr)
                                {
                                    arrWifiStaWifiIpAddr = this.txtWifiStaWifiIpAddr.Text.Split('.');
                                    //20150914
                                    if (GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New))
                                    {
                                        arrWifiStaWifiIpAddrValue[0] = byte.Parse(arrWifiStaWifiIpAddr[0]);
                                        arrWifiStaWifiIpAddrValue[1] = byte.Parse(arrWifiStaWifiIpAddr[1]);
                                        arrWifiStaWifiIpAddrValue[2] = byte.Parse(arrWifiStaWifiIpAddr[2]);
                                        arrWifiStaWifiIpAddrValue[3] = byte.Parse(arrWifiStaWifiIpAddr[3]);
                                    }
                                    else
                                    {
                                        arrWifiStaWifiIpAddrValue[0] = byte.Parse(arrWifiStaWifiIpAddr[3]);
                                        arrWifiStaWifiIpAddrValue[1] = byte.Parse(arrWifiStaWifiIpAddr[2]);
                                        arrWifiStaWifiIpAddrValue[2] = byte.Parse(arrWifiStaWifiIpAddr[1]);
                                        arrWifiStaWifiIpAddrValue[3] = byte.Parse(arrWifiStaWifiIpAddr[0]);
                                    }
                                    // Four bytes written under PARA_wifi_sta_ip.
                                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_ip, arrWifiStaWifiIpAddrValue);
                                }
                            }

                            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                            {
                                retStrIsY = true;
                                if (retStrIsY)
                                {
                                    // The gateway uses its own order list, tested on model name
                                    // only; unlisted models get the same reversal as the address.
                                    arrWifiStaWifiDefGateway = this.txtWifiStaWifiDefGateway.Text.Split('.');
                                    //20150914
                                    if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                                    {
                                        arrWifiStaWifiDefGatewayValue[0] = byte.Parse(arrWifiStaWifiDefGateway[0]);
                                        arrWifiStaWifiDefGatewayValue[1] = byte.Parse(arrWifiStaWifiDefGateway[1]);
                                        arrWifiStaWifiDefGatewayValue[2] = byte.Parse(arrWifiStaWifiDefGateway[2]);
                                        arrWifiStaWifiDefGatewayValue[3] = byte.Parse(arrWifiStaWifiDefGateway[3]);
                                    }
                                    else
                                    {
                                        arrWifiStaWifiDefGatewayValue[0] = byte.Parse(arrWifiStaWifiDefGateway[3]);
                                        arrWifiStaWifiDefGatewayValue[1] = byte.Parse(arrWifiStaWifiDefGateway[2]);
                                        arrWifiStaWifiDefGatewayValue[2] = byte.Parse(arrWifiStaWifiDefGateway[1]);
                                        arrWifiStaWifiDefGatewayValue[3] = byte.Parse(arrWifiStaWifiDefGateway[0]);
                                    }
                                    P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_gateway, arrWifiStaWifiDefGatewayValue);
                                }
                                retStrIsY = false;
                            }
                        }

                        // The auth value comes from the caption lookup; the OPEN value stops the
                        // station password from being written.
                        if (M_ToSet_WifiStaWifiAuth)
                        {
                            strSelectedWifiStaWifiAuthCaption = cmbWifiStaWifiAuth.Text;
                            strSelectedWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiStaWifiAuthCaption, M_DictWifiStaWifiAuth, ref iErrorId);
                            if (iErrorId == 1)
                            {
                                // byte.Parse of the dictionary value; text that is not a byte
                                // throws and aborts before the save.
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiStaWifiAuth, byte.Parse(strSelectedWifiStaWifiAuthValue));
                                if (strSelectedWifiStaWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                                {
                                    tmpfWifiStaWifiAuth_CanIsY = false;
                                }
                            }
                        }
                        // The flag stays true when auth is not settable, so the password is then
                        // written every time.
                        if (tmpfWifiStaWifiAuth_CanIsY)
                        {
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_sta_pwd, this.txtWifiStaWifiPwd.Text, false, (byte)32);
                        }
                    }
                    else
                    {
                        // AP mode: name, address, need-password, authentication, then the password
                        // if it is still required.
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_ssid, this.txtWifiApWifiName.Text, false, (byte)32);
                        // The station address arrays are reused for the AP address, with the same
                        // dotted-or-reversed order rule.
                        arrWifiStaWifiIpAddr = this.txtWifiApWifiIpAddr.Text.Split('.');
                        //20150914
                        if (GlobalConst.FTN_WifiApWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New))
                        {
                            arrWifiStaWifiIpAddrValue[0] = byte.Parse(arrWifiStaWifiIpAddr[0]);
                            arrWifiStaWifiIpAddrValue[1] = byte.Parse(arrWifiStaWifiIpAddr[1]);
                            arrWifiStaWifiIpAddrValue[2] = byte.Parse(arrWifiStaWifiIpAddr[2]);
                            arrWifiStaWifiIpAddrValue[3] = byte.Parse(arrWifiStaWifiIpAddr[3]);
                        }
                        else
                        {
                            arrWifiStaWifiIpAddrValue[0] = byte.Parse(arrWifiStaWifiIpAddr[3]);
                            arrWifiStaWifiIpAddrValue[1] = byte.Parse(arrWifiStaWifiIpAddr[2]);
                            arrWifiStaWifiIpAddrValue[2] = byte.Parse(arrWifiStaWifiIpAddr[1]);
                            arrWifiStaWifiIpAddrValue[3] = byte.Parse(arrWifiStaWifiIpAddr[0]);
                        }
                        // Four bytes written under PARA_wifi_ap_ip.
                        P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_ip, arrWifiStaWifiIpAddrValue);
                        //Wifi口令根据Wifi密码类型来设置。20150625
                        if (M_ToSet_WifiApWifiNeedPwd)
                        {
                            // Need-password is written from the caption lookup; a failed lookup
                            // writes nothing for it.
                            strSelectedWifiApWifiNeedPwdCaption = cmbWifiApWifiNeedPwd.Text;
                            strSelectedWifiApWifiNeedPwdValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiApWifiNeedPwdCaption, M_DictWifiApWifiNeedPwd, ref iErrorId);
                            if (iErrorId == 1)
                            {
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_pwd_require, byte.Parse(strSelectedWifiApWifiNeedPwdValue));
                            }
                        }
                        if (M_ToSet_WifiApWifiAuth)
                        {
                            strSelectedWifiApWifiAuthCaption = cmbWifiApWifiAuth.Text;
                            strSelectedWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictCaption2Value(strSelectedWifiApWifiAuthCaption, M_DictWifiApWifiAuth, ref iErrorId);
                            if (iErrorId == 1)
                            {
                                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_WifiApWifiAuth, byte.Parse(strSelectedWifiApWifiAuthValue));
                                // OPEN authentication turns off the AP password write.
                                if (strSelectedWifiApWifiAuthValue == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                                {
                                    tmpfCmnHandleIDsForNewWifiPwdIsOn_Bool = false;
                                }
                            }
                        }
                        // With the need-password permission type unknown, the password is also
                        // skipped unless the combo shows the On caption.
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0103230002__WifiApWifiNeedPwd_GetAndSetStyle__00_Unknown)
                        {
                            if (cmbWifiApWifiNeedPwd.Text != GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdTitleOn())
                            {
                                //20150918_001550
                                tmpfCmnHandleIDsForNewWifiPwdIsOn_Bool = false;
                            }
                        }
                        if (tmpfCmnHandleIDsForNewWifiPwdIsOn_Bool)
                        {
                            // Written with 32 as the length argument, like the network names.
                            P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_ap_pwd, this.txtWifiApWifiPwd.Text, false, (byte)32);
                        }
                    }
                }

                // Save, pause 100 ms, reread old data, then reset; the success message asks the
                // user to wait for the restart.
                P_GDS.DoActive(PrinterGDS.DO_save_param_zone);
                System.Threading.Thread.Sleep(100);
                printer.ReadOldData();
                P_GDS.DoActive(PrinterGDS.DO_reset_printer);

                MessageBox.Show(PrinterConfigure.ResourceMine.SettingsSuccess + Environment.NewLine + PrinterConfigure.ResourceMine.WaitForRestaring);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //1011+
                if ((!OriginalIsOpen) && (printer.IsPortOpen))
                    printer.ClosePort();
            }
        }

        /// <summary>
        /// Writes the six MAC boxes as one 8-byte value under PARA_wifi_mac__Alike_EthMac, then
        /// saves and resets like btnSet_Click. Each box is parsed as hexadecimal; an empty or
        /// non-hex box throws FormatException, which is shown and skips the save. Example: boxes 00
        /// 1A 2B 3C 4D 5E give bytes 00,1A,2B,3C,4D,5E,00,00.
        /// </summary>
        private void Act_SetWifiMac()
        {
            bool OriginalIsOpen = printer.IsPortOpen;
            try
            {
                //1011-
                if (!printer.IsPortOpen) printer.OpenPort();
                if (byteSetParamLevel == 0)
                {
                    P_GDS.DoActive(PrinterGDS.PARA_unlock_para);
                }
                // Eight bytes with only six filled; the last two stay zero, matching the 8-byte
                // read in Action_DoRead_WifiMac.
                byte[] iWirelessMACValue = new byte[8];
                iWirelessMACValue[0] = byte.Parse(txtWifiMac01.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                iWirelessMACValue[1] = byte.Parse(txtWifiMac02.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                iWirelessMACValue[2] = byte.Parse(txtWifiMac03.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                iWirelessMACValue[3] = byte.Parse(txtWifiMac04.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                iWirelessMACValue[4] = byte.Parse(txtWifiMac05.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                iWirelessMACValue[5] = byte.Parse(txtWifiMac06.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                P_Key.SetVal(byteSetParamLevel, Command_Key.PARA_wifi_mac__Alike_EthMac, iWirelessMACValue);

                P_GDS.DoActive(PrinterGDS.DO_save_param_zone);
                System.Threading.Thread.Sleep(100);
                printer.ReadOldData();
                P_GDS.DoActive(PrinterGDS.DO_reset_printer);

                MessageBox.Show(PrinterConfigure.ResourceMine.SettingsSuccess + Environment.NewLine + PrinterConfigure.ResourceMine.WaitForRestaring);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //1011+
                if ((!OriginalIsOpen) && (printer.IsPortOpen))
                    printer.ClosePort();
            }
        }

        /// <summary>
        /// True when the printer has no switch permission, or has it and the state combo shows the
        /// On caption; the caption comparison makes an empty or Off selection count as off.
        /// </summary>
        private bool Action__WifiMod_CanIs()
        {
            bool tmpfCanIs = false;

            if (!GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY || (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY && cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On()))
            {
                tmpfCanIs = true;
            }

            return tmpfCanIs;
        }

        /// <summary>
        /// 20200221 158
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbWifiStaWifiDhcp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard pattern as the mode combo: the action runs only while the flag is on.
            if (cmbWifiStaWifiDhcp_SelectedIndexChanged_EnableIsY)
            {
                Action__cmbWifiStaWifiDhcp_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// 20200228 188
        /// </summary>
        private void Action_SetWifiStaWifiIpAddrEnableToY()
        {
            // Enables the address box and its read button. The checkbox is usable only with set
            // permission; when clearing is on it is reset to unticked for models in
            // FTN_WifiStaWifiIpAddr_Tip_01 and ticked for all others.
            bool iToEnabledIsY = true;

            //lblWifiStaWifiIpAddr
            this.txtWifiStaWifiIpAddr.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiIpAddr.BackColor = iToEnabledIsY ? GlobalConstVar.Color_TxtEnabledIsY : GlobalConstVar.Color_TxtEnabledIsN;

            //20200627
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiIpAddr.Text = "";
            }

            this.btnGetWifiStaWifiIpAddr.Enabled = iToEnabledIsY;

            //20200228 188
            //Add chkWifiStaWifiIpAddr
            if (M_ToSet_WifiStaWifiIpAddr)
            {
                //20200228 18814
                if (M_ToCleanControlText1)
                {
                    if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + printer.ModelName + ","))
                    {
                        chkWifiStaWifiIpAddr.Checked = false;
                    }
                    else
                    {
                        chkWifiStaWifiIpAddr.Checked = true;
                    }
                }
                chkWifiStaWifiIpAddr.Enabled = true;
            }
            else
            {
                // Without set permission the checkbox is unticked and disabled, so CheckValue and
                // btnSet_Click skip the address.
                chkWifiStaWifiIpAddr.Checked = false;
                chkWifiStaWifiIpAddr.Enabled = false;
            }
        }

        /// <summary>
        /// 20200228 188
        /// </summary>
        private void Action_SetWifiStaWifiIpAddrEnableToN()
        {
            // Disables the address box, its read button and the checkbox; the tick itself is
            // cleared only when M_ToCleanControlText1 is set.
            bool iToEnabledIsY = false;

            //lblWifiStaWifiIpAddr
            this.txtWifiStaWifiIpAddr.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiIpAddr.BackColor = iToEnabledIsY ? GlobalConstVar.Color_TxtEnabledIsY : GlobalConstVar.Color_TxtEnabledIsN;

            //20200627
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiIpAddr.Text = "";
            }
        
            this.btnGetWifiStaWifiIpAddr.Enabled = iToEnabledIsY;

            //20200228 188
            //Add chkWifiStaWifiIpAddr
            chkWifiStaWifiIpAddr.Enabled = false;

            //20200627
            if (M_ToCleanControlText1)
            {
                chkWifiStaWifiIpAddr.Checked = false;
            }
        }

        /// <summary>
        /// 20200228 188
        /// </summary>
        private void Action_SetWifiStaWifiDefGatewayEnableToY()
        {
            // The gateway box and its read button enable together; the gateway has no checkbox of
            // its own.
            bool iToEnabledIsY = true;

            //lblWifiStaWifiDefGateway
            this.txtWifiStaWifiDefGateway.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiDefGateway.BackColor = iToEnabledIsY ? GlobalConstVar.Color_TxtEnabledIsY : GlobalConstVar.Color_TxtEnabledIsN;

            //20200627
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiDefGateway.Text = "";
            }
        
            //20200228 188
            btnGetWifiStaWifiDefGateway.Enabled = iToEnabledIsY;
        }

        /// <summary>
        /// 20200228 188
        /// </summary>
        private void Action_SetWifiStaWifiDefGatewayEnableToN()
        {
            bool iToEnabledIsY = false;

            //lblWifiStaWifiDefGateway
            this.txtWifiStaWifiDefGateway.Enabled = iToEnabledIsY;
            this.txtWifiStaWifiDefGateway.BackColor = iToEnabledIsY ? GlobalConstVar.Color_TxtEnabledIsY : GlobalConstVar.Color_TxtEnabledIsN;

            //20200627
            if (M_ToCleanControlText1)
            {
                this.txtWifiStaWifiDefGateway.Text = "";
            }

            //20200228 188
            btnGetWifiStaWifiDefGateway.Enabled = iToEnabledIsY;
        }

        /// <summary>
        /// 20200221 158
        /// </summary>
        private void Action__cmbWifiStaWifiDhcp_SelectedIndexChanged()
        {
            // DHCP Disable opens the address row by set permission and the gateway row by gateway
            // permission; Enable or no selection closes both.
            if (cmbWifiStaWifiDhcp.SelectedIndex == cmbWifiStaWifiDhcp_SelectedIndex_Disable)
            {
                //20200228 188
                if (M_ToSet_WifiStaWifiIpAddr)
                {
                    Action_SetWifiStaWifiIpAddrEnableToY();
                }
                else
                {
                    Action_SetWifiStaWifiIpAddrEnableToN();
                }

                //20200228 188
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    Action_SetWifiStaWifiDefGatewayEnableToY();
                }
            }
            else
            {
                //20200228 188
                Action_SetWifiStaWifiIpAddrEnableToN();

                //20200228 188
                Action_SetWifiStaWifiDefGatewayEnableToN();
            }
        }

        /// <summary>
        /// Reads the station SSID with 32 as the length argument. Pattern shared by every
        /// Action_DoRead_ helper: a null printer returns false; the port is opened only if closed
        /// and closed in the inner finally only if opened here; an exception becomes a language
        /// message plus an error string in tmpfTip1 and false is returned. Both outputs are cleared
        /// first, so a failed read returns empty text.
        /// </summary>
        private bool Action_DoRead_WifiStaWifiName(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_sta_ssid, (byte)32);
                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The {0} placeholder is filled with nothing, then GetErrNoStr appends a fixed
                    // code and the exception text.
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_084100", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        /// <summary>
        /// Shows any error text, and updates the box only on success, so a failed read keeps the
        /// current text.
        /// </summary>
        private void btnGetWifiStaWifiName_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1419
            bool ok = false;
            string strTipWifiStaWifiName = "";
            string strValueWifiStaWifiName = "";
            ok = Action_DoRead_WifiStaWifiName(printer, P_GDS, P_Key, ref strTipWifiStaWifiName, ref strValueWifiStaWifiName);
            if (!string.IsNullOrEmpty(strTipWifiStaWifiName))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiName);
            }
            if (ok)
            {
                txtWifiStaWifiName.Text = strValueWifiStaWifiName;
            }
        }

        /// <summary>
        /// Reads the DHCP byte and returns it as decimal text, so 1 comes back as "1".
        /// </summary>
        private bool Action_DoRead_WifiStaWifiDhcp(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfPARA_wifi_dhcp_enable = 0;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_dhcp_enable, ref tmpfPARA_wifi_dhcp_enable);
                        tmpfValue = tmpfPARA_wifi_dhcp_enable.ToString();

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_091900", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }

        /// <summary>
        /// btnGet按键事件最好不要和btnGetXxxx按键事件调用相关的Action函数，以免该Action函数的公共变量冲突。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetWifiStaWifiDhcp_Click(object sender, System.EventArgs e)
        {
            // Applied only with read permission and only for 0 or 1, which are both printer values
            // and combo indices; any other byte leaves the selection. A changed index raises the
            // DHCP handler, which opens or closes the address rows.
            bool ok = false;
            string strTipWifiStaWifiDhcp = "";
            string strValueWifiStaWifiDhcp = "";

            if (M_ToGet_WifiStaWifiDhcp)
            {
                ok = Action_DoRead_WifiStaWifiDhcp(printer, P_GDS, P_Key, ref strTipWifiStaWifiDhcp, ref strValueWifiStaWifiDhcp);
                if (!string.IsNullOrEmpty(strTipWifiStaWifiDhcp))
                {
                    GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiDhcp);
                }
                if (ok)
                {
                    if (strValueWifiStaWifiDhcp == cmbWifiStaWifiDhcp_SelectedIndex_Disable.ToString() || strValueWifiStaWifiDhcp == cmbWifiStaWifiDhcp_SelectedIndex_Enable.ToString())
                    {
                        cmbWifiStaWifiDhcp.SelectedIndex = int.Parse(strValueWifiStaWifiDhcp);
                    }
                }
            }
        }

        /// <summary>
        /// Reads four address bytes when M_ToGet_WifiStaWifiIpAddr is set and joins them in dotted
        /// form, reversed for unlisted models. Without the flag it still returns true with an empty
        /// value. Example: bytes 20,1,168,192 from an unlisted model show as 192.168.1.20.
        /// </summary>
        private bool Action_DoRead_WifiStaWifiIpAddr(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte[] tmpfPARA_wifi_sta_ip = new byte[4];
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiStaWifiIpAddr)
                        {
                            // Four bytes with 4 as the length argument, filled through the ref
                            // array.
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_sta_ip, ref tmpfPARA_wifi_sta_ip, (byte)4);
                            //0928-
                            if (GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New))
                            {
                                tmpfValue = tmpfPARA_wifi_sta_ip[0] + "." + tmpfPARA_wifi_sta_ip[1] + "." + tmpfPARA_wifi_sta_ip[2] + "." + tmpfPARA_wifi_sta_ip[3];
                            }
                            else
                            {
                                tmpfValue = tmpfPARA_wifi_sta_ip[3] + "." + tmpfPARA_wifi_sta_ip[2] + "." + tmpfPARA_wifi_sta_ip[1] + "." + tmpfPARA_wifi_sta_ip[0];
                            }
                            //0928+
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_101800", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiStaWifiIpAddr_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1424
            bool ok = false;
            string strTipWifiStaWifiIpAddr = "";
            string strValueWifiStaWifiIpAddr = "";
            ok = Action_DoRead_WifiStaWifiIpAddr(printer, P_GDS, P_Key, ref strTipWifiStaWifiIpAddr, ref strValueWifiStaWifiIpAddr);
            if (!string.IsNullOrEmpty(strTipWifiStaWifiIpAddr))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiIpAddr);
            }
            if (ok)
            {
                txtWifiStaWifiIpAddr.Text = strValueWifiStaWifiIpAddr;
            }
        }

        /// <summary>
        /// Same as the address read, but gated by the gateway permission and ordered by
        /// FTN_WifiStaWifiDefGateway_ValueOrder__02_New tested on model name only.
        /// </summary>
        private bool Action_DoRead_WifiStaWifiDefGateway(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte[] tmpfPARA_wifi_sta_gateway = new byte[4];
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                        {
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_sta_gateway, ref tmpfPARA_wifi_sta_gateway, (byte)4);
                            //0928-
                            if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                            {
                                tmpfValue = tmpfPARA_wifi_sta_gateway[0] + "." + tmpfPARA_wifi_sta_gateway[1] + "." + tmpfPARA_wifi_sta_gateway[2] + "." + tmpfPARA_wifi_sta_gateway[3];
                            }
                            else
                            {
                                tmpfValue = tmpfPARA_wifi_sta_gateway[3] + "." + tmpfPARA_wifi_sta_gateway[2] + "." + tmpfPARA_wifi_sta_gateway[1] + "." + tmpfPARA_wifi_sta_gateway[0];
                            }
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_101700", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiStaWifiDefGateway_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1429
            bool ok = false;
            string strTipWifiStaWifiDefGateway = "";
            string strValueWifiStaWifiDefGateway = "";
            ok = Action_DoRead_WifiStaWifiDefGateway(printer, P_GDS, P_Key, ref strTipWifiStaWifiDefGateway, ref strValueWifiStaWifiDefGateway);
            if (!string.IsNullOrEmpty(strTipWifiStaWifiDefGateway))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiDefGateway);
            }
            if (ok)
            {
                txtWifiStaWifiDefGateway.Text = strValueWifiStaWifiDefGateway;
            }
        }

        /// <summary>
        /// Reads the station auth byte as decimal text when M_ToGet_WifiStaWifiAuth is set;
        /// otherwise returns true with an empty value.
        /// </summary>
        private bool Action_DoRead_WifiStaWifiAuth(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfPARA_WifiStaWifiAuth = 0;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiStaWifiAuth)
                        {
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_WifiStaWifiAuth, ref tmpfPARA_WifiStaWifiAuth);
                            tmpfValue = tmpfPARA_WifiStaWifiAuth.ToString();
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        /// <summary>
        /// Maps the read value to its caption through M_DictWifiStaWifiAuth; a value missing from
        /// the dictionary leaves the combo unchanged.
        /// </summary>
        private void btnGetWifiStaWifiAuth_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1434
            bool ok = false;
            string strTipWifiStaWifiAuth = "";
            string strValueWifiStaWifiAuth = "";
            int iErrorId = 0;
            string strValue2WifiStaWifiAuth = "";
            string strCaption2WifiStaWifiAuth = "";
            ok = Action_DoRead_WifiStaWifiAuth(printer, P_GDS, P_Key, ref strTipWifiStaWifiAuth, ref strValueWifiStaWifiAuth);
            if (!string.IsNullOrEmpty(strTipWifiStaWifiAuth))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiAuth);
            }
            if (ok)
            {
                strValue2WifiStaWifiAuth = strValueWifiStaWifiAuth;
                strCaption2WifiStaWifiAuth = GlobalCmnDalnerixVar.DictValue2Caption(strValue2WifiStaWifiAuth, M_DictWifiStaWifiAuth, ref iErrorId);
                if(iErrorId==1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiStaWifiAuth, strCaption2WifiStaWifiAuth);
                }
            }
        }

        /// <summary>
        /// Reads the station password with 32 as the length argument; this read has no permission
        /// flag of its own.
        /// </summary>
        private bool Action_DoRead_WifiStaWifiPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_sta_pwd, (byte)32);
                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_101300", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiStaWifiPwd_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1439
            bool ok = false;
            string strTipWifiStaWifiPwd = "";
            string strValueWifiStaWifiPwd = "";
            ok = Action_DoRead_WifiStaWifiPwd(printer, P_GDS, P_Key, ref strTipWifiStaWifiPwd, ref strValueWifiStaWifiPwd);
            if (!string.IsNullOrEmpty(strTipWifiStaWifiPwd))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiStaWifiPwd);
            }
            if (ok)
            {
                txtWifiStaWifiPwd.Text = strValueWifiStaWifiPwd;
            }
        }

        /// <summary>
        /// Reads the AP SSID with 32 as the length argument, without a permission flag.
        /// </summary>
        private bool Action_DoRead_WifiApWifiName(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_ap_ssid, (byte)32);

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_112300", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }

        private void btnGetWifiApWifiName_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1444
            bool ok = false;
            string strTipWifiApWifiName = "";
            string strValueWifiApWifiName = "";
            ok = Action_DoRead_WifiApWifiName(printer, P_GDS, P_Key, ref strTipWifiApWifiName, ref strValueWifiApWifiName);
            if (!string.IsNullOrEmpty(strTipWifiApWifiName))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiApWifiName);
            }
            if (ok)
            {
                txtWifiApWifiName.Text = strValueWifiApWifiName;
            }
        }

        /// <summary>
        /// Reads the four AP address bytes and joins them in dotted form, in stored order or
        /// reversed depending on the model test below.
        /// </summary>
        private bool Action_DoRead_WifiApWifiIpAddr(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte[] tmpfPARA_wifi_ap_ip = new byte[4];
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_ap_ip, ref tmpfPARA_wifi_ap_ip, (byte)4);

                        //0928-
                        if (GlobalConst.FTN_WifiApWifiIpAddr_ValueOrder__02_New.Contains("," + printer.ModelName + ",") || GlobalCmnVar.ContainsBritetoName(GlobalDalnerixVar.PrinterBasName__01, GlobalConst.FTN_WifiStaWifiIpAddr_ValueOrder__02_New))
                        {
                            // AP order test: the AP list by model name, or the station list by
                            // PrinterBasName__01, the same test btnSet_Click uses when writing.
                            tmpfValue = tmpfPARA_wifi_ap_ip[0] + "." + tmpfPARA_wifi_ap_ip[1] + "." + tmpfPARA_wifi_ap_ip[2] + "." + tmpfPARA_wifi_ap_ip[3];
                        }
                        else
                        {
                            tmpfValue = tmpfPARA_wifi_ap_ip[3] + "." + tmpfPARA_wifi_ap_ip[2] + "." + tmpfPARA_wifi_ap_ip[1] + "." + tmpfPARA_wifi_ap_ip[0];
                        }
                        //0928+

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_101800", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiApWifiIpAddr_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1450
            bool ok = false;
            string strTipWifiApWifiIpAddr = "";
            string strValueWifiApWifiIpAddr = "";
            ok = Action_DoRead_WifiApWifiIpAddr(printer, P_GDS, P_Key, ref strTipWifiApWifiIpAddr, ref strValueWifiApWifiIpAddr);
            if (!string.IsNullOrEmpty(strTipWifiApWifiIpAddr))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiApWifiIpAddr);
            }
            if (ok)
            {
                txtWifiApWifiIpAddr.Text = strValueWifiApWifiIpAddr;
            }
        }

        /// <summary>
        /// Reads the need-password byte as decimal text when M_ToGet_WifiApWifiNeedPwd is set;
        /// otherwise returns true with an empty value.
        /// </summary>
        private bool Action_DoRead_WifiApWifiNeedPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfLocalWifiNeedPwd = 0;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiApWifiNeedPwd)
                        {
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_pwd_require, ref tmpfLocalWifiNeedPwd);
                            tmpfValue = tmpfLocalWifiNeedPwd.ToString();
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_104700", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiApWifiNeedPwd_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1455
            bool ok = false;
            string strTipWifiApWifiNeedPwd = "";
            string strValueWifiApWifiNeedPwd = "";
            int iErrorId = 0;
            string strValue2WifiApWifiNeedPwd = "";
            string strCaption2WifiApWifiNeedPwd = "";
            ok = Action_DoRead_WifiApWifiNeedPwd(printer, P_GDS, P_Key, ref strTipWifiApWifiNeedPwd, ref strValueWifiApWifiNeedPwd);
            if (!string.IsNullOrEmpty(strTipWifiApWifiNeedPwd))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiApWifiNeedPwd);
            }
            if (ok)
            {
                strValue2WifiApWifiNeedPwd = strValueWifiApWifiNeedPwd;
                // Translates the value to its caption; setting it can raise
                // cmbWifiApWifiNeedPwd_SelectedIndexChanged, which enables the AP password only
                // for the On value.
                strCaption2WifiApWifiNeedPwd = GlobalCmnDalnerixVar.DictValue2Caption(strValue2WifiApWifiNeedPwd, M_DictWifiApWifiNeedPwd, ref iErrorId);
                if (iErrorId == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiNeedPwd, strCaption2WifiApWifiNeedPwd);
                }
            }
        }

        /// <summary>
        /// Reads the AP auth byte as decimal text when M_ToGet_WifiApWifiAuth is set.
        /// </summary>
        private bool Action_DoRead_WifiApWifiAuth(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfPARA_WifiApWifiAuth = 0;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiApWifiAuth)
                        {
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_WifiApWifiAuth, ref tmpfPARA_WifiApWifiAuth);
                            tmpfValue = tmpfPARA_WifiApWifiAuth.ToString();
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiApWifiAuth_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1502
            bool ok = false;
            string strTipWifiApWifiAuth = "";
            string strValueWifiApWifiAuth = "";
            int iErrorId = 0;
            string strValue2WifiApWifiAuth = "";
            string strCaption2WifiApWifiAuth = "";
            ok = Action_DoRead_WifiApWifiAuth(printer, P_GDS, P_Key, ref strTipWifiApWifiAuth, ref strValueWifiApWifiAuth);
            if (!string.IsNullOrEmpty(strTipWifiApWifiAuth))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiApWifiAuth);
            }
            if (ok)
            {
                strValue2WifiApWifiAuth = strValueWifiApWifiAuth;
                // An unknown auth value leaves the combo as it was.
                strCaption2WifiApWifiAuth = GlobalCmnDalnerixVar.DictValue2Caption(strValue2WifiApWifiAuth, M_DictWifiApWifiAuth, ref iErrorId);
                if (iErrorId == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiAuth, strCaption2WifiApWifiAuth);
                }
            }
        }

        /// <summary>
        /// Reads the AP password with 32 as the length argument, without a permission flag.
        /// </summary>
        private bool Action_DoRead_WifiApWifiPwd(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfValue = tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_ap_pwd, (byte)32);
                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_112400", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        private void btnGetWifiApWifiPwd_Click(object sender, System.EventArgs e)
        {
            //20200503-1312-1508
            bool ok = false;
            string strTipWifiApWifiPwd = "";
            string strValueWifiApWifiPwd = "";
            ok = Action_DoRead_WifiApWifiPwd(printer, P_GDS, P_Key, ref strTipWifiApWifiPwd, ref strValueWifiApWifiPwd);
            if (!string.IsNullOrEmpty(strTipWifiApWifiPwd))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiApWifiPwd);
            }
            if (ok)
            {
                txtWifiApWifiPwd.Text = strValueWifiApWifiPwd;
            }
        }

        /// <summary>
        /// Reads 8 bytes and formats the first six as uppercase two-digit hex, returned joined in
        /// tmpfValue, such as 001A2B3C4D5E, and per box; the last two bytes are ignored. Without
        /// M_ToGet_WifiMac every output stays empty and true is returned.
        /// </summary>
        private bool Action_DoRead_WifiMac(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue, ref string tmpfWifiMac01Value, ref string tmpfWifiMac02Value, ref string tmpfWifiMac03Value, ref string tmpfWifiMac04Value, ref string tmpfWifiMac05Value, ref string tmpfWifiMac06Value)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";
            tmpfWifiMac01Value = "";
            tmpfWifiMac02Value = "";
            tmpfWifiMac03Value = "";
            tmpfWifiMac04Value = "";
            tmpfWifiMac05Value = "";
            tmpfWifiMac06Value = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte[] bytWifiMAC = new byte[8];
                try
                {
                    try
                    {
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiMac)
                        {
                            //0930-
                            bytWifiMAC = new byte[8];
                            // The array length, 8, is passed as the length argument.
                            tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_mac__Alike_EthMac, ref bytWifiMAC, (byte)bytWifiMAC.Length);
                            tmpfValue = bytWifiMAC[0].ToString("X2") + bytWifiMAC[1].ToString("X2") + bytWifiMAC[2].ToString("X2") + bytWifiMAC[3].ToString("X2") + bytWifiMAC[4].ToString("X2") + bytWifiMAC[5].ToString("X2");
                            tmpfWifiMac01Value = bytWifiMAC[0].ToString("X2");
                            tmpfWifiMac02Value = bytWifiMAC[1].ToString("X2");
                            tmpfWifiMac03Value = bytWifiMAC[2].ToString("X2");
                            tmpfWifiMac04Value = bytWifiMAC[3].ToString("X2");
                            tmpfWifiMac05Value = bytWifiMAC[4].ToString("X2");
                            tmpfWifiMac06Value = bytWifiMAC[5].ToString("X2");
                            //0930+
                        }
                        tmpfIsOK = true;
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_141000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }

        /// <summary>
        /// Empties the six boxes before reading; Refresh repaints them at once, before the blocking
        /// read runs on the UI thread, and debug builds add a DoSleep(2000) pause.
        /// </summary>
        private void btnGetWifiMac_Click(object sender, System.EventArgs e)
        {
            //20200624-1135
            txtWifiMac01.Text = "";
            txtWifiMac02.Text = "";
            txtWifiMac03.Text = "";
            txtWifiMac04.Text = "";
            txtWifiMac05.Text = "";
            txtWifiMac06.Text = "";
            txtWifiMac01.Refresh();
            txtWifiMac02.Refresh();
            txtWifiMac03.Refresh();
            txtWifiMac04.Refresh();
            txtWifiMac05.Refresh();
            txtWifiMac06.Refresh();
            if (GlobalUtilityVar.GIsDebug)
            {
                GlobalCmnVar.DoSleep(2000);
            }

            //20200503-1313
            bool ok = false;
            string strTipWifiMac = "";
            string strValueWifiMac = "";
            string strValueWifiMac01Value = "";
            string strValueWifiMac02Value = "";
            string strValueWifiMac03Value = "";
            string strValueWifiMac04Value = "";
            string strValueWifiMac05Value = "";
            string strValueWifiMac06Value = "";
            // The boxes are filled only on success; after a failure they stay empty from the
            // clearing above.
            ok = Action_DoRead_WifiMac(printer, P_GDS, P_Key, ref strTipWifiMac, ref strValueWifiMac, ref strValueWifiMac01Value, ref strValueWifiMac02Value, ref strValueWifiMac03Value, ref strValueWifiMac04Value, ref strValueWifiMac05Value, ref strValueWifiMac06Value);
            if (!string.IsNullOrEmpty(strTipWifiMac))
            {
                GlobalCmnVar.ShowDefMsg(strTipWifiMac);
            }
            if (ok)
            {
                txtWifiMac01.Text = strValueWifiMac01Value;
                txtWifiMac02.Text = strValueWifiMac02Value;
                txtWifiMac03.Text = strValueWifiMac03Value;
                txtWifiMac04.Text = strValueWifiMac04Value;
                txtWifiMac05.Text = strValueWifiMac05Value;
                txtWifiMac06.Text = strValueWifiMac06Value;
            }
        }

        /// <summary>
        /// Reads the module version through the P_GDS field when M_ToGet_WifiProgramVer is set;
        /// otherwise returns true with an empty value.
        /// </summary>
        private bool Action_DoRead_WifiProgramVer(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";
            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        if (M_ToGet_WifiProgramVer)
                        {
                            tmpfValue = P_GDS.GetVal(PrinterGDS.PARA_wifi_version);
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_141000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }

        /// <summary>
        /// Reads the mode byte and derives the switch value from it: equal to the switch's Off
        /// value gives Off, anything else On. Without switch permission tmpfValue stays empty, so
        /// btnGetWifiState_Click finds no caption.
        /// </summary>
        private bool Action_DoRead_WifiState(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfWifiMode = 0;
                try
                {
                    try
                    {
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_mode, ref tmpfWifiMode);
                        // The raw mode is stored in M_DevDataR, while tmpfValue carries only the
                        // derived switch value.
                        M_DevDataR.WifiMode = tmpfWifiMode.ToString();
                        //20200622 0949
                        //Add Control Is_OpenWifiFunc.
                        if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                        {
                            if (tmpfWifiMode.ToString() == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off())
                            {
                                tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
                            }
                            else
                            {
                                tmpfValue = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On();
                            }
                        }

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        /// <summary>
        /// Maps the switch value to its caption through a fresh dictionary; selecting it can raise
        /// the state handler, which enables or resets the mode controls.
        /// </summary>
        private void btnGetWifiState_Click(object sender, System.EventArgs e)
        {
            //20200503-1313
            bool ok;
            string tmpfTip2 = "";
            string strValueX = "";
            string strValue2X = "";
            string strCaption2X = "";
            int iErrorId = 0;
            ok = Action_DoRead_WifiState(printer, P_GDS, P_Key, ref tmpfTip2, ref strValueX);
            if (!string.IsNullOrEmpty(tmpfTip2))
            {
                GlobalCmnVar.ShowDefMsg(tmpfTip2);
            }
            if (ok)
            {
                strValue2X = strValueX;
                Dictionary<string, string> tmpfDictWifiStateInfo = new Dictionary<string, string>();
                GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref tmpfDictWifiStateInfo);
                strCaption2X = GlobalCmnDalnerixVar.DictValue2Caption(strValue2X, tmpfDictWifiStateInfo, ref iErrorId);
                if (iErrorId == 1)
                {
                    GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiState, strCaption2X);
                }
            }
        }

        /// <summary>
        /// Reads the raw mode byte as decimal text; callers decide what it means.
        /// </summary>
        private bool Action_DoRead_WifiMod(BasePrinter tmpfBritetoObj, PrinterGDS tmpfBritetoGdsObj, Command_Key tmpfBritetoCommandKeyObj, ref string tmpfTip1, ref string tmpfValue)
        {
            bool tmpfIsOK = false;
            string tmpfTip1n2 = "";

            tmpfTip1 = "";
            tmpfValue = "";

            if (tmpfBritetoObj == null)
            {
                tmpfIsOK = false;
            }
            else
            {
                bool preIsOpen = tmpfBritetoObj.IsPortOpen;
                bool tmpfIsOpenB = false;
                byte tmpfParamLevelB = byteSetParamLevel;
                byte tmpfWifiMode = 0;
                try
                {
                    try
                    {
                        //0930-
                        if (!preIsOpen)
                        {
                            tmpfIsOpenB = true;
                            tmpfBritetoObj.OpenPort();
                        }

                        tmpfBritetoCommandKeyObj.GetVal(tmpfParamLevelB, Command_Key.PARA_wifi_mode, ref tmpfWifiMode);
                        tmpfValue = tmpfWifiMode.ToString();

                        tmpfIsOK = true;
                        //0930+
                    }
                    finally
                    {
                        if (tmpfIsOpenB)
                        {
                            tmpfBritetoObj.ClosePort();
                        }
                    }
                }
                catch (Exception ex)
                {
                    tmpfTip1n2 = GlobalLangVar.SLang_All_00010010_11;
                    tmpfTip1n2 = GlobalCmnVar.StringFullReplace(tmpfTip1n2, "{0}", "");
                    tmpfTip1n2 = tmpfTip1n2 + GlobalCmnVar.GetErrNoStr("20201229_092000", ex.Message);
                    tmpfTip1 = tmpfTip1n2;
                }
            }

            return tmpfIsOK;
        }
        /// <summary>
        /// With switch permission the value goes through WifiMod_Value2Index and only a known value
        /// changes the selection; without it the index is value minus 1, so 2 selects AP.
        /// </summary>
        private void btnGetWifiMod_Click(object sender, System.EventArgs e)
        {
            //20200503-1313
            bool ok;
            string tmpfTip2 = "";
            string strValueX = "";
            int iWifiModeIndex = -1;
            bool tmpfOkIsY = false;
            ok = Action_DoRead_WifiMod(printer, P_GDS, P_Key, ref tmpfTip2, ref strValueX);
            if (!string.IsNullOrEmpty(tmpfTip2))
            {
                GlobalCmnVar.ShowDefMsg(tmpfTip2);
            }
            if (ok)
            {
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    iWifiModeIndex = WifiMod_Value2Index(byte.Parse(strValueX), ref tmpfOkIsY);
                    if (tmpfOkIsY)
                    {
                        this.cmbWifiMod.SelectedIndex = iWifiModeIndex;
                    }
                }
                else
                {
                        // A value of 0 gives index -1, which clears the selection.
                        this.cmbWifiMod.SelectedIndex = byte.Parse(strValueX) - 1;
                }
            }
        }

        /// <summary>
        /// Full read behind btnGet and form load. With btnGet disabled and a wait cursor, it opens
        /// the port if needed, reads MAC and version when permitted, then the mode, sets the switch
        /// and mode combos, reads every station and AP value into M_DevDataR, and copies them into
        /// controls according to M_WifiShowStyle_Type. Tip texts from single reads are not shown;
        /// an exception ends the read in a message box. The finally restores port, button and
        /// cursor.
        /// </summary>
        private void Act_DoGet()
        {
            byte iWifiMode = 0;
            int iWifiModeTemp = -1;
            bool tmpfOkIsY = false;
            bool tmpfCmnHandleIDsForNewWifiPwdIsN = false;
            string wifiMac01Value = "";
            string wifiMac02Value = "";
            string wifiMac03Value = "";
            string wifiMac04Value = "";
            string wifiMac05Value = "";
            string wifiMac06Value = "";
            byte[] iWifiApIP = new byte[4];
            byte[] iWifiStaIP = new byte[4];
            bool tmpfWifiStaWifiDefGateway_CanIsY;
            //20150923-1740
            //These variable SetValue from 'tmpfSelectedWifiStaWifiAuthValue' And 'tmpfSelectedWifiApWifiAuthValue'.
            string tmpfWifiStaWifiAuthValue = null;
            string tmpfWifiApWifiAuthValue = null;
            string tmpfTip1n3 = "";
            string tmpfValue1n3 = "";
            int tmpfErrorId = 0;
            string tmpfValue1 = "";
            string strValue2 = "";
            string strCaption2 = "";
            // Read outside the try, so printer must already be set; the finally closes the port
            // only if this method opened it.
            bool preIsOpen = printer.IsPortOpen;
            try
            {
                //1011-
                btnGet.Enabled = false;

                // Wait cursor through GlobalCmnVar, with Arrow recorded as the cursor to restore;
                // SetCursorStop in the finally undoes it.
                GlobalCmnVar.Cursor_OfTemp_OfOld_UseIsY = true;
                GlobalCmnVar.Cursor_OfTemp_OfOld_Value = Cursors.Arrow;
                GlobalCmnVar.SetCursorStart(this);

                if (!printer.IsPortOpen)
                {
                    printer.OpenPort();
                }
                //20200226
                M_DevDataR.InitTempData();
                // The MAC boxes are overwritten even when the read fails, because the helper
                // empties its outputs first.
                if (M_ToGet_WifiMac)
                {
                    //Read WifiMac
                    Action_DoRead_WifiMac(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1, ref wifiMac01Value, ref wifiMac02Value, ref wifiMac03Value, ref wifiMac04Value, ref wifiMac05Value, ref wifiMac06Value);
                    txtWifiMac01.Text = wifiMac01Value;
                    txtWifiMac02.Text = wifiMac02Value;
                    txtWifiMac03.Text = wifiMac03Value;
                    txtWifiMac04.Text = wifiMac04Value;
                    txtWifiMac05.Text = wifiMac05Value;
                    txtWifiMac06.Text = wifiMac06Value;
                }
                if (M_ToGet_WifiProgramVer)
                {
                    //Read WifiProgramVer
                    tmpfValue1 = "";
                    // tmpfValue1 is reset first so a skipped or failed version read shows an empty
                    // box.
                    Action_DoRead_WifiProgramVer(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1);
                    txtWifiProgramVer.Text = tmpfValue1;
                }
                // The mode read decides what the later fields mean. If it failed, tmpfValue1n3 is
                // empty and byte.Parse throws into the catch, so no further values are read.
                Action_DoRead_WifiMod(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                iWifiMode = byte.Parse(tmpfValue1n3);
                M_DevDataR.WifiMode = tmpfValue1n3;

                //添加Wifi开关。
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
                {
                    // Any mode other than the Off value counts as on, mirroring btnSet_Click,
                    // which writes the Off value into the mode key.
                    if (iWifiMode.ToString() == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off())
                    {
                        strValue2 = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_02_Off();
                    }
                    else
                    {
                        strValue2 = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchValue_01_On();
                    }
                    Dictionary<string, string> tmpfDictWifiStateInfo = new Dictionary<string, string>();
                    GlobalCmnDalnerixVar.CurrBriteto.GetWifiStateInfo(ref tmpfDictWifiStateInfo);
                    strCaption2 = GlobalCmnDalnerixVar.DictValue2Caption(strValue2, tmpfDictWifiStateInfo, ref tmpfErrorId);
                    if (tmpfErrorId == 1)
                    {
                        // Selecting the caption can raise the state handler; Off disables the mode
                        // combo and both panels.
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiState, strCaption2);
                    }
                    // The mode index is set only when the state shows On and the value maps; a
                    // changed index raises the mode handler, which enables the matching panel.
                    if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On())
                    {
                        iWifiModeTemp = WifiMod_Value2Index(iWifiMode, ref tmpfOkIsY);
                        if (tmpfOkIsY)
                        {
                            this.cmbWifiMod.SelectedIndex = iWifiModeTemp;
                        }
                    }
                }
                else
                {   
                    //20200322
                    this.cmbWifiMod.SelectedIndex = iWifiMode - 1;
                }
                //20200309 184
                if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                {
                    // Enables the panel for the selected mode directly, which also covers an index
                    // that did not change and so raised no event.
                    pnlSta.Enabled = true;
                    pnlAp.Enabled = false;
                }
                else if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                {
                    pnlSta.Enabled = false;
                    pnlAp.Enabled = true;
                }

                //Read WifiStaWifiName
                Action_DoRead_WifiStaWifiName(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                // Values for both modes are read whatever the selected mode; which of them reach
                // the controls is decided further down.
                M_DevDataR.WifiStaWifiName = tmpfValue1n3;

                //20200229
                if(M_ToGet_WifiStaWifiAuth)
                {
                    //Read WifiStaWifiAuth
                    Action_DoRead_WifiStaWifiAuth(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                    M_DevDataR.WifiStaWifiAuth = tmpfValue1n3;
                }

                //Read WifiStaWifiPwd
                Action_DoRead_WifiStaWifiPwd(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                M_DevDataR.WifiStaWifiPwd = tmpfValue1n3;
                //Read WifiStaWifiDhcp
                Action_DoRead_WifiStaWifiDhcp(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                M_DevDataR.WifiStaWifiDhcp = tmpfValue1n3;
                // An invalid DHCP byte is only reported in debug builds; it stays in M_DevDataR
                // and is skipped when the combo is filled.
                if (tmpfValue1n3 == cmbWifiStaWifiDhcp_SelectedIndex_Disable.ToString() || tmpfValue1n3 == cmbWifiStaWifiDhcp_SelectedIndex_Enable.ToString())
                {
                }
                else
                {
                    if (GlobalUtilityVar.GIsDebug)
                    {
                        GlobalCmnVar.ShowDefMsg(GlobalUtilityVar.GetLangDStr("TEST:从打印机获取的DHCP的值不合法," + tmpfValue1n3));
                    }
                }
                if (M_ToGet_WifiStaWifiIpAddr)
                {
                    //Read WifiStaWifiIpAddr
                    Action_DoRead_WifiStaWifiIpAddr(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                    M_DevDataR.WifiStaWifiIpAddr = tmpfValue1n3;
                }
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    tmpfWifiStaWifiDefGateway_CanIsY = true;
                    if (tmpfWifiStaWifiDefGateway_CanIsY)
                    {
                        Action_DoRead_WifiStaWifiDefGateway(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                        // The gateway is read only with the gateway permission; M_DevDataR keeps
                        // its InitTempData value otherwise.
                        M_DevDataR.WifiStaWifiDefGateway = tmpfValue1n3;
                    }
                    tmpfWifiStaWifiDefGateway_CanIsY = false;
                }
                //Read WifiApWifiName
                Action_DoRead_WifiApWifiName(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                M_DevDataR.WifiApWifiName = tmpfValue1n3;
                Action_DoRead_WifiApWifiIpAddr(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                M_DevDataR.WifiApWifiIpAddr = tmpfValue1n3;
                Action_DoRead_WifiApWifiPwd(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                M_DevDataR.WifiApWifiPwd = tmpfValue1n3;
                //Read WifiApWifiNeedPwd
                if (M_ToGet_WifiApWifiNeedPwd)
                {
                    Action_DoRead_WifiApWifiNeedPwd(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                    M_DevDataR.WifiApWifiNeedPwd = tmpfValue1n3;
                }

                //Read WifiApWifiAuth
                if (M_ToGet_WifiApWifiAuth)
                {
                    Action_DoRead_WifiApWifiAuth(printer, P_GDS, P_Key, ref tmpfTip1n3, ref tmpfValue1n3);
                    M_DevDataR.WifiApWifiAuth = tmpfValue1n3;
                }

                //20200301
                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                // Each control below uses the same test: fill it when showing all read data,
                // otherwise only when the selected mode owns it.
                if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                }

                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    txtWifiStaWifiName.Text = M_DevDataR.WifiStaWifiName;
                }

                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                if (M_ToGet_WifiStaWifiAuth)
                {
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                        {
                            tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                        }
                    }
                }

                // The stored auth value is turned into its caption through M_DictWifiStaWifiAuth;
                // a value not in the dictionary leaves the combo as it was.
                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    tmpfWifiStaWifiAuthValue = M_DevDataR.WifiStaWifiAuth;
                    tmpfWifiApWifiAuthValue = GlobalCmnDalnerixVar.DictValue2Caption(tmpfWifiStaWifiAuthValue, M_DictWifiStaWifiAuth, ref tmpfErrorId);
                    if (tmpfErrorId == 1)
                    {
                        GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiStaWifiAuth, tmpfWifiApWifiAuthValue);
                    }
                }
                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                }

                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    txtWifiStaWifiPwd.Text = M_DevDataR.WifiStaWifiPwd;
                }
                //20200229
                if (M_ToGet_WifiStaWifiDhcp)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                        {
                            tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                        }
                    }
                    // Only 0 or 1 are applied; a changed index raises the DHCP handler, which
                    // opens the address rows for Disable.
                    if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                    {
                        if (M_DevDataR.WifiStaWifiDhcp == cmbWifiStaWifiDhcp_SelectedIndex_Disable.ToString() || M_DevDataR.WifiStaWifiDhcp == cmbWifiStaWifiDhcp_SelectedIndex_Enable.ToString())
                        {
                            cmbWifiStaWifiDhcp.SelectedIndex = int.Parse(M_DevDataR.WifiStaWifiDhcp);
                        }
                    }
                }
                //20200229
                if (M_ToGet_WifiStaWifiIpAddr)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                        {
                            // In mode-only display the address is shown only in station mode with
                            // DHCP disabled, using the DHCP index set just above.
                            if (cmbWifiStaWifiDhcp.SelectedIndex == cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                            {
                                tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                            }
                        }
                    }

                    if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                    {
                        txtWifiStaWifiIpAddr.Text = M_DevDataR.WifiStaWifiIpAddr;
                    }
                }
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiStaWifiDefGateway_GetAndSetIsY)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        tmpfWifiStaWifiDefGateway_CanIsY = true;
                        if (tmpfWifiStaWifiDefGateway_CanIsY)
                        {
                            //20200301
                            if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_STA)
                            {
                                //20200229
                                if (cmbWifiStaWifiDhcp.SelectedIndex == cmbWifiStaWifiDhcp_SelectedIndex_Disable)
                                {
                                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                                }
                            }
                        }
                        tmpfWifiStaWifiDefGateway_CanIsY = false;
                    }

                    if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                    {
                        // Both branches assign the same stored text; the byte order was already
                        // applied when the gateway was read.
                        if (GlobalConst.FTN_WifiStaWifiDefGateway_ValueOrder__02_New.Contains("," + printer.ModelName + ","))
                        {
                            txtWifiStaWifiDefGateway.Text = M_DevDataR.WifiStaWifiDefGateway;
                        }
                        else
                        {
                            txtWifiStaWifiDefGateway.Text = M_DevDataR.WifiStaWifiDefGateway;
                        }
                    }
                }
                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                }
                else
                {
                    // The AP name, address and password follow the same rule with the AP index in
                    // mode-only display.
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                }

                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    txtWifiApWifiName.Text = M_DevDataR.WifiApWifiName;
                }
                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                }

                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    txtWifiApWifiIpAddr.Text = M_DevDataR.WifiApWifiIpAddr;
                }
                tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                }
                else
                {
                    if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                }

                if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                {
                    txtWifiApWifiPwd.Text = M_DevDataR.WifiApWifiPwd;
                }
                //20200229
                if (M_ToGet_WifiApWifiNeedPwd)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                        {
                            tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                        }
                    }

                    // Need-password value to caption through M_DictWifiApWifiNeedPwd; selecting it
                    // can raise its handler, which enables the AP password only for the On value.
                    if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                    {
                        tmpfWifiApWifiAuthValue = M_DevDataR.WifiApWifiNeedPwd;
                        tmpfWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictValue2Caption(tmpfWifiApWifiAuthValue, M_DictWifiApWifiNeedPwd, ref tmpfErrorId);
                        if (tmpfErrorId == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiNeedPwd, tmpfWifiStaWifiAuthValue);
                        }
                    }
                }

                //20200229
                if (M_ToGet_WifiApWifiAuth)
                {
                    tmpfCmnHandleIDsForNewWifiPwdIsN = false;
                    if (M_WifiShowStyle_Type == GlobalConstVar.CV_WifiShowStyle_02_ShowLastReadDataAll)
                    {
                        tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                    }
                    else
                    {
                        if (cmbWifiMod.SelectedIndex == cmbWifiMod_SelectedIndex_AP)
                        {
                            tmpfCmnHandleIDsForNewWifiPwdIsN = true;
                        }
                    }

                    if (tmpfCmnHandleIDsForNewWifiPwdIsN)
                    {
                        // AP auth value to caption through M_DictWifiApWifiAuth; selecting OPEN
                        // raises the handler that disables the AP password controls.
                        tmpfWifiApWifiAuthValue = M_DevDataR.WifiApWifiAuth;
                        tmpfWifiStaWifiAuthValue = GlobalCmnDalnerixVar.DictValue2Caption(tmpfWifiApWifiAuthValue, M_DictWifiApWifiAuth, ref tmpfErrorId);
                        if (tmpfErrorId == 1)
                        {
                            GlobalCmnDalnerixVar.SetComboBoxItemByText(cmbWifiApWifiAuth, tmpfWifiStaWifiAuthValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //1011+
                if ((!preIsOpen) && (printer.IsPortOpen))
                {
                    // Closed only when this method opened it, so a port the caller left open stays
                    // open.
                    printer.ClosePort();
                }
                // Re-enabled in the finally so an exception cannot leave the Get button disabled.
                btnGet.Enabled = true;

                GlobalCmnVar.SetCursorStop(this);
                GlobalCmnVar.Cursor_OfTemp_OfOld_UseIsY = false;
            }
        }
        /// <summary>
        /// Entry point for the full read from the button and from the Load handler.
        /// </summary>
        private void btnGet_Click(object sender, System.EventArgs e)
        {
            //20200503-1312
            Act_DoGet();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkWifiStaWifiPwdShowIs.Checked == true)
            {
                // A PasswordChar of '\0' shows the text plainly; '*' masks every character.
                txtWifiStaWifiPwd.PasswordChar = '\0';
            }
            else
            {
                txtWifiStaWifiPwd.PasswordChar = '*';
            }
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkWifiApWifiPwdShowIs.Checked == true)
            {
                // Same toggle for the AP password box.
                txtWifiApWifiPwd.PasswordChar = '\0';
            }
            else
            {
                txtWifiApWifiPwd.PasswordChar = '*';
            }
        }
        /// <summary>
        /// Shared filter for names and passwords: commas are dropped, and so is anything below '!'
        /// or above 127 except backspace (8), which keeps spaces, control characters and non-ASCII
        /// letters out of typed input; character 127 itself passes.
        /// </summary>
        private void textBox7_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
            //20150623 Modify 20150623_094500
            else if ((e.KeyChar < '!' || e.KeyChar > 127) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void textBox3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Sends DO_wifi_reset and, when the reset-printer permission is IsY, a printer reset
        /// through P_GDS using Command_Key.DO_reset_printer; both branches show the same message.
        /// No unlock or save is sent, and the finally closes the port whenever it is open, whether
        /// or not it was open before the click.
        /// </summary>
        private void btnRestoreFactorySetting_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!printer.IsPortOpen) printer.OpenPort();

                P_GDS.DoActive(PrinterGDS.DO_wifi_reset);
                if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0103310051__ResetWifi_ResetPrinter__Type == GlobalConstVar.CV_PmsRes_0103310051__ResetWifi_ResetPrinter__01_IsY)
                {
                    P_GDS.DoActive(Command_Key.DO_reset_printer);
                    MessageBox.Show(PrinterConfigure.ResourceMine.RestoreOKRestaring + Environment.NewLine + PrinterConfigure.ResourceMine.WaitForRestaring);
                }
                else
                {
                    MessageBox.Show(PrinterConfigure.ResourceMine.RestoreOKRestaring + Environment.NewLine + PrinterConfigure.ResourceMine.WaitForRestaring);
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

        /// <summary>
        /// Gateway key filter: digits, '.', backspace (8) and 127 pass; everything else is dropped.
        /// CheckValue still runs CheckIP on the full text before a write.
        /// </summary>
        private void txtWifiStaWifiDefGateway_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 127 && e.KeyChar != 8 /*退格键*/) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void cmbWifiState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard pattern as the mode and DHCP combos.
            if (cmbWifiState_SelectedIndexChanged_EnableIsY)
            {
                Action_cmbWifiState_SelectedIndexChanged();
            }
        }

        /// <summary>
        /// Switch On enables the mode combo and its read button. Any other caption disables them
        /// and, with the mode and DHCP guards off, disables both panels and every field so cleared
        /// indices cannot re-enable anything; the finally turns both guards back on. Without switch
        /// permission nothing happens.
        /// </summary>
        private void Action_cmbWifiState_SelectedIndexChanged()
        {
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_Set_WifiSwitch_GetAndSetIsY)
            {
                //20200622 0949
                //Add Control Is_OpenWifiFunc.
                if (cmbWifiState.Text == GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On())
                {
                    txtTip_WifiState.Text = GlobalLangVar.SLang_Pos_00010043_11;
                    cmbWifiMod.Enabled = true;
                    btnGetWifiMod.Enabled = true;
                }
                else
                {
                    txtTip_WifiState.Text = GlobalLangVar.SLang_Pos_00010044_11;
                    cmbWifiMod.Enabled = false;
                    btnGetWifiMod.Enabled = false;
                    //20200704 1311
                    try
                    {
                        cmbWifiMod_SelectedIndexChanged_EnableIsY = false;
                        if (M_ToCleanControlText1)
                        {
                            this.cmbWifiMod.SelectedIndex = -1;
                        }
                        pnlSta.Enabled = false;
                        pnlAp.Enabled = false;
                        Action_SetWifiModApEnableToN();
                        Action_SetWifiModStaEnableToN();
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
        /// Writes the MAC straight from the six boxes; no CheckValue step runs first, and
        /// Act_SetWifiMac reports parse failures itself.
        /// </summary>
        private void btnSetWifiMac_Click(object sender, EventArgs e)
        {
            //20200503-1312
            Act_SetWifiMac();
        }

        /// <summary>
        /// Shows the remark title, plus M_RemarkStr_1 on a new line when Init1 set it.
        /// </summary>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            string tmpfInfo = "";
            if (!string.IsNullOrEmpty(tmpfInfo))
            {
                tmpfInfo += GlobalCmnVar.MyNewLine;
            }
            tmpfInfo += GlobalLangVar.SLang_All_00210174_12 + GlobalLangVar.SLang_All_00010002_11;
            //20200221
            if (!string.IsNullOrEmpty(M_RemarkStr_1))
            {
                if (!string.IsNullOrEmpty(tmpfInfo))
                {
                    tmpfInfo += GlobalCmnVar.MyNewLine;
                }
                tmpfInfo += M_RemarkStr_1;
            }

            GlobalCmnVar.ShowDefMsg(tmpfInfo);
        }

        /// <summary>
        /// Ticking enables the address box and shows the remark text for models in
        /// FTN_WifiStaWifiIpAddr_Tip_01; unticking disables and empties it, so btnSet_Click skips
        /// the address. The ticked branch reads printer.ModelName and needs SetPrinter to have run.
        /// </summary>
        private void chkWifiStaWifiIpAddr_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWifiStaWifiIpAddr.Checked)
            {
                GlobalCmnVar.SetEditEnabledToY(txtWifiStaWifiIpAddr);
                if (GlobalConst.FTN_WifiStaWifiIpAddr_Tip_01.Contains("," + printer.ModelName + ","))
                {
                    GlobalCmnVar.ShowDefMsg(GlobalLangVar.SLang_All_00210178_11);
                }
            }
            else
            {
                GlobalCmnVar.SetEditEnabledToN(txtWifiStaWifiIpAddr);
                txtWifiStaWifiIpAddr.Text = "";
            }
        }

        /// <summary>
        /// Enables the AP password, its read button and show-password only when the selected
        /// caption maps to the need-password On value; a failed lookup, such as no selection,
        /// disables all three.
        /// </summary>
        private void cmbWifiApWifiNeedPwd_SelectedIndexChanged(object sender, EventArgs e)
        {
            //20200301
            int iErrorId = 0;
            string strValue2 = "";
            string strCaption2 = "";
            bool toEnabledIsN = false;

            strCaption2 = cmbWifiApWifiNeedPwd.Text;
            strValue2 = GlobalCmnDalnerixVar.DictCaption2Value(strCaption2, M_DictWifiApWifiNeedPwd, ref iErrorId);
            if (iErrorId == 1)
            {
                if (strValue2 == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiNeedPwdValueOn())
                {
                    toEnabledIsN = true;
                }
            }

            txtWifiApWifiPwd.Enabled = toEnabledIsN;
            btnGetWifiApWifiPwd.Enabled = toEnabledIsN;
            chkWifiApWifiPwdShowIs.Enabled = toEnabledIsN;
        }

        /// <summary>
        /// The station password controls stay enabled unless set permission is on and the selected
        /// auth maps to the OPEN value.
        /// </summary>
        private void cmbWifiStaWifiAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iErrorId = 0;
            string strValue2 = "";
            string strCaption2 = "";
            bool toEnabledIsN = true;

            if (M_ToSet_WifiStaWifiAuth)
            {
                strCaption2 = cmbWifiStaWifiAuth.Text;
                strValue2 = GlobalCmnDalnerixVar.DictCaption2Value(strCaption2, M_DictWifiStaWifiAuth, ref iErrorId);
                if (iErrorId == 1)
                {
                    if (strValue2 == GlobalCmnDalnerixVar.CurrBriteto.GetWifiStaWifiAuthValue_OPEN())
                    {
                        toEnabledIsN = false;
                    }
                }
            }

            txtWifiStaWifiPwd.Enabled = toEnabledIsN;
            btnGetWifiStaWifiPwd.Enabled = toEnabledIsN;
            chkWifiStaWifiPwdShowIs.Enabled = toEnabledIsN;
        }

        /// <summary>
        /// Same rule for the AP password. This handler and the need-password handler drive the same
        /// three controls, so whichever fires last decides their state.
        /// </summary>
        private void cmbWifiApWifiAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            //20200301
            int iErrorId = 0;
            string strValue2 = "";
            string strCaption2 = "";
            bool toEnabledIsN = true;

            if (M_ToSet_WifiApWifiAuth)
            {
                strCaption2 = cmbWifiApWifiAuth.Text;
                strValue2 = GlobalCmnDalnerixVar.DictCaption2Value(strCaption2, M_DictWifiApWifiAuth, ref iErrorId);
                if (iErrorId == 1)
                {
                    if (strValue2 == GlobalCmnDalnerixVar.CurrBriteto.GetWifiApWifiAuthValue_OPEN())
                    {
                        toEnabledIsN = false;
                    }
                }
            }

            txtWifiApWifiPwd.Enabled = toEnabledIsN;
            btnGetWifiApWifiPwd.Enabled = toEnabledIsN;
            chkWifiApWifiPwdShowIs.Enabled = toEnabledIsN;
        }
    }
}
