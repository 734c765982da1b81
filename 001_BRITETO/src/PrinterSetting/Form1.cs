/*
 * A settings dialog that reads a printer's current options when it loads and writes the user's
 * choices back when the write button is clicked. The constructor keeps the printer and sets
 * capability flags by finding the model name in comma-delimited lists. InitLanguage sets more
 * flags from permissions and registers rows of controls with two layout managers, and
 * SetShow_FormWidthOrOther then sizes the tab control and buttons from those rows. On Load, R1
 * queries the printer and fills the controls; btnWrite_Click sends raw byte commands and named
 * parameter writes. Both leave the port open or closed as they found it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;



namespace BRITETO.PrinterSetting
{
	/// <summary>
	/// Holds the printer, its helper objects and the capability flags shared by load-time reading
	/// and click-time writing. The flags are all set in the constructor and InitLanguage, before
	/// Load fires.
	/// </summary>
	public class Form1 : Form
	{
		BasePrinter printer;
		PrinterGDS pg;
		/// <summary>
		/// True when the model is in GlobalConst.KeyCMD; btnWrite_Click then sends only the
		/// transform choice through kicd and returns early.
		/// </summary>
		bool owd8f;
		/// <summary>
		/// True when the model is in GlobalConst.TP80CC_ParameterSetting; it enables groupBox3 and
		/// gates reading and writing radioButton5/radioButton6.
		/// </summary>
		bool bx1 = false;
		/// <summary>
		/// Used only on the owd8f write path in btnWrite_Click.
		/// </summary>
		Command_Key kicd;

		/// <summary>
		/// Filled by GetDIP in R1. btnWrite_Click copies its first two bytes into d1, so a save
		/// needs R1 to have read at least two bytes first.
		/// </summary>
		byte[] dipByte;
		/// <summary>
		/// Five-byte command buffer, rebuilt on every code-page write.
		/// </summary>
		byte[] d1;
		/// <summary>
		/// Sent first in every save that gets past the owd8f path, followed by a one-byte read.
		/// </summary>
		private byte[] b1 = { 0x1d, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4e };
		/// <summary>
		/// Bytes 6 and 7 are overwritten in btnWrite_Click before sending: byte 6 with 23, byte 7
		/// with the checked transform radio button.
		/// </summary>
		private byte[] b2 = { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x05, 0x00, 0x00, 0x00 };
		/// <summary>
		/// Byte 7 is set to 1 when radioButton6 is checked and 0 otherwise before it is sent.
		/// </summary>
		private byte[] b21 = { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x05, 0x0a, 0x00, 0x00 };
		private byte[] b3 = { 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 0x15 };
		/// <summary>
		/// Sent after the other raw commands on save; a three-byte reply is read after it.
		/// </summary>
		private byte[] b4 = { 0x1d, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4f, 0x55, 0x54 };
		/// <summary>
		/// Used as the reply buffer in btnWrite_Click; R1 declares its own local bR.
		/// </summary>
		byte[] bR = new byte[7];
		/// <summary>
		/// Set only for models in TP80TakePaperUseGDS, from firmware version checks; TakePaper_OK
		/// picks which parameter name the save writes, GetTakePaper decides whether R1 reads the
		/// current value at all.
		/// </summary>
		private bool TakePaper_OK = false;
		private bool GetTakePaper = false;
		/// <summary>
		/// Filled from CurrBriteto in InitLanguage and loaded into the combo boxes, then used again
		/// on save to turn the selected text back into a value.
		/// </summary>
		Dictionary<string, string> M_DictCharacterFont = new Dictionary<string, string>();
		Dictionary<string, string> M_DictFlashAfterCut = new Dictionary<string, string>();
		/// <summary>
		/// InitLanguage reassigns all six get/set flags before Load, so these initial values are
		/// not what R1 and btnWrite_Click see.
		/// </summary>
		bool M_ToDoGet_CharacterFont = false;
		bool M_ToDoSet_CharacterFont = true;
		bool M_ToDoGet_FlashAfterCut = false;
		bool M_ToDoSet_FlashAfterCut = false;
		bool M_ToGet_SignalLightFlashingTime = false;
		bool M_ToSet_SignalLightFlashingTime = false;

		/// <summary>
		/// Layout managers for the rows on the two user-parameter tabs; InitLanguage fills them and
		/// SetShow_FormWidthOrOther positions from them.
		/// </summary>
		Obj_Ult_BritetoParaManage M_ObjUltBritetoParaManage_pnlUserParaA = new Obj_Ult_BritetoParaManage();
		Obj_Ult_BritetoParaManage M_ObjUltBritetoParaManage_pnlUserParaB = new Obj_Ult_BritetoParaManage();

		private IContainer components = null;
		private Button btnClose;
		private Button btnWrite;
		private GroupBox grpAutoFeedLabel;
		private RadioButton rdoTransform2;
		private RadioButton rdoTransform1;
		private GroupBox gpbLorvitec;
		private Label label4;
		private ComboBox comboBox1;
		private GroupBox groupBox3;
		private RadioButton radioButton5;
		private RadioButton radioButton6;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private Label lblSignalLightFlashingTime;
		private ComboBox cmbSignalLightFlashingTime;
		private Label lblSignalLightFlashingTime_Tip1;
		private TabControl tabcA;
		private TabPage tabpUserParaA;
		private Panel pnlUserParaA;
		private TabPage tabpUserParaB;
		private Panel pnlUserParaB;
		private TextBox txtlbl_CharacterFont;
		private TextBox txtSupport_CharacterFont;
		private ComboBox cmbCharacterFont;
		private ComboBox cmbFlashAfterCut;
		private TextBox txtlbl_FlashAfterCut;
		private TextBox txtSupport_FlashAfterCut;
		private TabControl tabControl1;
		private TabPage tabpUserParaA_2;
		private Panel pnlFactoryParaA_2;
		private TabPage tabpUserParaB_2;
		private Panel pnlFactoryParaB_2;
		private TabPage tabpUserParaC_2;
		private Panel pnlFactoryParaC_2;

		#region .cctor
		/// <summary>
		/// InitializeComponent must run first, because every later step touches controls. Each
		/// model check wraps the name in commas so only a whole entry of a comma-delimited list
		/// matches: ",AB," is not found in ",ABC,". A list entry therefore matches only if the list
		/// string has a comma on both sides of it.
		/// </summary>
		public Form1(BasePrinter pr)
		{
			InitializeComponent();

			printer = pr;
			pg = new PrinterGDS(pr);// 创建对象
            bx1 = GlobalConst.TP80CC_ParameterSetting.Contains("," + printer.ModelName + ",");
			kicd = new Command_Key(pr);

            owd8f = GlobalConst.KeyCMD.Contains("," + printer.ModelName + ",");

            // For other models both version flags stay false.
            if(GlobalConst.TP80TakePaperUseGDS.Contains("," + printer.ModelName + ","))
			{
				TakePaper_OK=printer.MoreVersionESC("2.0.26");
				GetTakePaper=printer.MoreVersionESC("2.0.27");
			}

			// Printer-dependent setup runs only outside the designer. SetShow_FormWidthOrOther
			// must come after InitLanguage, which fills the layout managers it reads.
			if (!IsInDesighMode())
			{
				Init1();
				InitLanguage();
                SetShow_FormWidthOrOther();
			}
		}
		#endregion

		#region .funcs.public
        /// <summary>
        /// Outside debug mode the form width is tabcA.Left * 2 + tabcA.Width, leaving the same
        /// margin on both sides: Left 12 and Width 400 give 424. Each manager lays out its rows
        /// from a starting top and returns a height through the ref argument. The larger of the
        /// two, plus the tab title height, becomes tabcA's height. The buttons go 6 pixels below
        /// the tabs, and the client area ends 6 pixels below the buttons.
        /// </summary>
        void SetShow_FormWidthOrOther()
        {
            int tmpiLeft;

            int tmpiW1;
            int tmpiW2;
            int tmpiT1;
            int tmpiT2;

            int tmpiMax;

            if (!GlobalUtilityVar.GIsDebug)
            {
                tmpiLeft = tabcA.Left * 2 + tabcA.Width;
                this.Width = tmpiLeft;
            }

            tmpiMax = 0;



            tmpiT1 = 0;
            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_DoCtlVisible(grpAutoFeedLabel.Top, ref tmpiT1);

            tmpiT2 = 0;
            M_ObjUltBritetoParaManage_pnlUserParaB.LtBritetoPara_DoCtlVisible(txtlbl_CharacterFont.Top, ref tmpiT2);



            //以上是为动态排列做准备。

            tmpiW1 = tmpiT1;
            tmpiW2 = tmpiT2;

            tmpiMax = tmpiW1;

            if (tmpiW2 > tmpiMax)
            {
                tmpiMax = tmpiW2;
            }

            tmpiMax = tmpiMax + GlobalConstVar.C_Pagec_TabTitleHeight;
            tabcA.Height = tmpiMax;
            btnWrite.Top = tabcA.Top + tabcA.Height + 6;
            btnClose.Top = tabcA.Top + tabcA.Height + 6;


            tmpiMax = btnWrite.Top + btnWrite.Height + 6;
            ClientSize = new Size(ClientSize.Width, tmpiMax);

        }

		/// <summary>
		/// Builds the rows for both tabs in order, each with a title, a height and its controls. It
		/// then hides rows and enables or disables inputs according to the model lists and the
		/// permission on CurrBriteto. The support text is empty unless debug or the programmer
		/// switch is on. It also fills the combo boxes, so it must run before R1 tries to select
		/// values in them.
		/// </summary>
		public void InitLanguage()
		{
            bool blIsEnabled = false;
            string tmpsText;
            Obj_Ult_BritetoPara tmpObjUltBritetoPara;

			tabpUserParaA.Text = GlobalLangVar.SLang_All_00210091_11;//"用户参数";
			tabpUserParaB.Text = GlobalLangVar.SLang_All_00210091_11;//"用户参数";

            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_Clear();

            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_All_00210117_11;//"出纸换行符号";
            tmpObjUltBritetoPara.TheHeight = grpAutoFeedLabel.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(grpAutoFeedLabel);


            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_All_00210135_12;//"找开钱箱的引脚";
            tmpObjUltBritetoPara.TheHeight = groupBox3.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(groupBox3);


            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_All_00210270_11;//"代码页";
            tmpObjUltBritetoPara.TheHeight = gpbLorvitec.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(gpbLorvitec);


            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaA.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_Pos_00010001_12;//"信号灯闪烁时间";
            tmpObjUltBritetoPara.TheHeight = cmbSignalLightFlashingTime.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(lblSignalLightFlashingTime);
            tmpObjUltBritetoPara.LtCtl_Add(cmbSignalLightFlashingTime);
            M_ToGet_SignalLightFlashingTime = false;
            M_ToSet_SignalLightFlashingTime = false;
            // The signal-light row is readable, writable and visible only for models in
            // FTN_SignalLightFlashingTime_0.
            if (GlobalConst.FTN_SignalLightFlashingTime_0.Contains("," + printer.ModelName + ","))
            {
                M_ToGet_SignalLightFlashingTime = true;
                M_ToSet_SignalLightFlashingTime = true;
            }
            else
            {
                M_ToGet_SignalLightFlashingTime = false;
                M_ToSet_SignalLightFlashingTime = false;
                tmpObjUltBritetoPara.VisibleIsY = false;
            }







            M_ObjUltBritetoParaManage_pnlUserParaB.LtBritetoPara_Clear();


            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaB.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_All_00210186_11;//"字符字体";
            tmpObjUltBritetoPara.TheHeight = cmbCharacterFont.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(txtlbl_CharacterFont);
            tmpObjUltBritetoPara.LtCtl_Add(cmbCharacterFont);
            tmpsText = "";
            if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
            {
                tmpsText = tmpsText + GlobalLangVar.SLang_All_00210186_11 + GlobalLangVar.SLang_All_00010002_11;//"字符字体"
            }
            // Three permission outcomes: read and write, write only, or otherwise neither, with
            // the row hidden.
            if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0142010002__CharacterFont_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0142010002__CharacterFont_GetAndSetStyle__01_RIsY_WIsY)
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010024_11;//"可以获取和设置"
                }
                txtSupport_CharacterFont.Text = tmpsText;
                M_ToDoGet_CharacterFont = true;
                M_ToDoSet_CharacterFont = true;
            }
            else if (GlobalCmnDalnerixVar.CurrBriteto.Permission_0142010002__CharacterFont_GetAndSetStyle__Type == GlobalConstVar.CV_PmsRes_0142010002__CharacterFont_GetAndSetStyle__02_RIsN_WIsY)
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010026_13;//"只能设置"
                }
                txtSupport_CharacterFont.Text = tmpsText;
                M_ToDoGet_CharacterFont = false;
                M_ToDoSet_CharacterFont = true;
            }
            else
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010023_11;//"不可用"
                }
                txtSupport_CharacterFont.Text = tmpsText;
                M_ToDoGet_CharacterFont = false;
                M_ToDoSet_CharacterFont = false;
                tmpObjUltBritetoPara.VisibleIsY = false;
            }
            


            tmpObjUltBritetoPara = new Obj_Ult_BritetoPara();
            M_ObjUltBritetoParaManage_pnlUserParaB.LtBritetoPara_Add(tmpObjUltBritetoPara);
            tmpObjUltBritetoPara.VisibleIsY = true;
            tmpObjUltBritetoPara.TheTitle = GlobalLangVar.SLang_All_00210258_15;//"切刀后打印+走纸";
            tmpObjUltBritetoPara.TheHeight = cmbFlashAfterCut.Height;
            tmpObjUltBritetoPara.LtCtl_Clear();
            tmpObjUltBritetoPara.LtCtl_Add(txtlbl_FlashAfterCut);
            tmpObjUltBritetoPara.LtCtl_Add(cmbFlashAfterCut);
            M_ToDoGet_FlashAfterCut = false;
            M_ToDoSet_FlashAfterCut = false;
            // The flash-after-cut value is never read back; listed models can only write it, and
            // for all others the row is hidden.
            if (GlobalCmnVar.ContainsBritetoName(printer.ModelName, GlobalConst.FTN_FlashAfterCut_GetAndSetStyle__02_RIsN_WIsY))
            {
                M_ToDoGet_FlashAfterCut = false;
                M_ToDoSet_FlashAfterCut = true;
            }
            else
            {
                M_ToDoGet_FlashAfterCut = false;
                M_ToDoSet_FlashAfterCut = false;
                tmpObjUltBritetoPara.VisibleIsY = false;
            }






            lblSignalLightFlashingTime.Text = GlobalLangVar.SLang_Pos_00010001_12;//"信号灯闪烁时间";




            tmpsText = "";
            tmpsText = tmpsText + GlobalLangVar.SLang_Pos_00010005_11;//支持设置
            if (GlobalUtilityVar.GIsDebug
            || GlobalUtilityVar.GSwitchProgrammer)
            {
                tmpsText = tmpsText + GlobalLangVar.SLang_Pos_00010001_12 + GlobalLangVar.SLang_All_00010002_11;//"："
            }

            // Both signal-light flags are always set together above, so the tip and its controls
            // are either all enabled or all disabled.
            if (M_ToGet_SignalLightFlashingTime || M_ToSet_SignalLightFlashingTime)
            {
                tmpsText = tmpsText + GlobalLangVar.SLang_Pos_00010004_11;
                lblSignalLightFlashingTime_Tip1.Text = tmpsText;
                blIsEnabled = true;
                lblSignalLightFlashingTime_Tip1.Enabled = blIsEnabled;
                lblSignalLightFlashingTime.Enabled = blIsEnabled;
                cmbSignalLightFlashingTime.Enabled = blIsEnabled;
                blIsEnabled = false;
            }
            else
            {
                tmpsText = tmpsText + GlobalLangVar.SLang_Pos_00010003_11;//"不";
                lblSignalLightFlashingTime_Tip1.Text = tmpsText;
                blIsEnabled = false;
                lblSignalLightFlashingTime_Tip1.Enabled = blIsEnabled;
                lblSignalLightFlashingTime.Enabled = blIsEnabled;
                cmbSignalLightFlashingTime.Enabled = blIsEnabled;
                blIsEnabled = false;
            }


            // Items are the strings "0" to "60", 61 entries, so an item's index equals its number;
            // R1 writes the printer's reply byte here as text.
            cmbSignalLightFlashingTime.Items.Clear();
            for (int i1 = 0; i1 <= 60; i1++) 
            {
                cmbSignalLightFlashingTime.Items.Add(i1.ToString());
            }

            txtlbl_CharacterFont.Text = GlobalLangVar.SLang_All_00210186_11 + GlobalLangVar.SLang_All_00010002_11;//字符字体：
            GlobalCmnDalnerixVar.CurrBriteto.GetCharacterFontInfo(ref M_DictCharacterFont);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictCharacterFont, cmbCharacterFont);
            // The combo is enabled whenever setting is allowed; the get flag does not change that.
            if (M_ToDoGet_CharacterFont && M_ToDoSet_CharacterFont)
            {
                cmbCharacterFont.Enabled = true;
            }
            else if (!M_ToDoGet_CharacterFont && M_ToDoSet_CharacterFont)
            {
                cmbCharacterFont.Enabled = true;
            }
            else
            {
                cmbCharacterFont.Enabled = false;
            }




            txtlbl_FlashAfterCut.Text = GlobalLangVar.SLang_All_00210258_15 + GlobalLangVar.SLang_All_00010002_11;//切刀后打印+走纸：
            GlobalCmnDalnerixVar.CurrBriteto.GetFlashAfterCutInfo(ref M_DictFlashAfterCut);
            GlobalCmnDalnerixVar.SetComboBoxItemsByDict(M_DictFlashAfterCut, cmbFlashAfterCut);

            tmpsText = "";
            if (GlobalUtilityVar.GIsDebug
            || GlobalUtilityVar.GSwitchProgrammer)
            {
                tmpsText = tmpsText + GlobalLangVar.SLang_All_00210258_15 + GlobalLangVar.SLang_All_00010002_11;//"切刀后打印)"
            }
            // With the flags as set above the get flag is always false, so only the set-only
            // branch or the disabled branch runs.
            if (M_ToDoGet_FlashAfterCut && M_ToDoSet_FlashAfterCut)
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010024_11;//"可以获取和设置"
                }
                txtSupport_FlashAfterCut.Text = tmpsText;
                cmbFlashAfterCut.Enabled = true;
            }
            else if (M_ToDoSet_FlashAfterCut)
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010026_13;//"只能设置"
                }
                txtSupport_FlashAfterCut.Text = tmpsText;
                cmbFlashAfterCut.Enabled = true;
            }
            else
            {
                if (GlobalUtilityVar.GIsDebug
                || GlobalUtilityVar.GSwitchProgrammer)
                {
                    tmpsText = tmpsText + GlobalLangVar.SLang_All_00010023_11;//"不可用"
                }
                txtSupport_FlashAfterCut.Text = tmpsText;
                cmbFlashAfterCut.Enabled = false;
            }



           
		}

		/// <summary>
		/// Tab B is removed unless the permission or the model list allows it; debug mode always
		/// keeps it.
		/// </summary>
		public void Init1()
		{
			bool blbVis = false;
			if (GlobalCmnDalnerixVar.CurrBriteto.Permission_9902010002__FormSetting_UserParaBVisible__Type == GlobalConstVar.CV_PmsRes_9902010002__FormSetting_TabBVisible__01_IsY
                || GlobalCmnVar.ContainsBritetoName(printer.ModelName, GlobalConst.FTN_FormSetting_UserParaBVisible__01_IsY))
            {
				blbVis = true;
			}
			else
			{
				blbVis = false;
			}

			if (GlobalUtilityVar.GIsDebug)
			{
				blbVis = true;
			}

			if (!blbVis)
			{
                GlobalCmnVar.SetTabControlPageVisible(tabcA, tabpUserParaB, false);
			}
		}

		/// <summary>
		/// Reports the form's DesignMode, so the constructor can skip printer access in the
		/// designer.
		/// </summary>
		public bool IsInDesighMode()
		{
			bool tmpbReturn = true;
			if (this.DesignMode)
			{
			}
			else
			{
				tmpbReturn = false;
			}
			return tmpbReturn;
		}

		#endregion .funcs.public

		#region .funcs.private

		private void Form1_Load(object sender, EventArgs e)
		{
			// Enabled states must be set before R1, because R1 decides what to read from groupBox3
			// and gpbLorvitec.Enabled.
			groupBox3.Enabled = bx1;
			// The code-page group is disabled for models in TPSettingNoCrean, and R1 and the save
			// then skip the code page.
			gpbLorvitec.Enabled=!GlobalConst.TPSettingNoCrean.Contains("," + printer.ModelName + ",");
			R1();
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Remembers whether the port was open, opens it if needed, and in finally closes it only
		/// if this method opened it. Any exception shows its message and skips the remaining reads,
		/// so controls keep their designer defaults.
		/// </summary>
		private void R1()
		{
			bool tmpbPortOpen = false;
			byte[] setTmp;
			byte[] bR;

            string tmpsCommand;

            string tmpsValue;
			int tmpiccc;

			tmpbPortOpen = printer.IsPortOpen;

			try
			{
				if (tmpbPortOpen)
				{
				}
				else
				{
					printer.OpenPort();
				}

				// Read before anything else because btnWrite_Click builds code-page commands from
				// these bytes.
				dipByte = printer.GetDIP(Command.GET_DIP);
				if (gpbLorvitec.Enabled)
				{
				string s1=pg.GetVal(PrinterGDS.PARA_code_page);
				// "936" selects index 0, "950" index 1 and the literal "code_page" index 2. Any
				// other value leaves the selection as it was, and with no selection the save skips
				// the code page.
				if (s1=="936")comboBox1.SelectedIndex=0;
				else if (s1=="950")comboBox1.SelectedIndex=1;
				else if (s1=="code_page")comboBox1.SelectedIndex=2;
				}


				// Sends the query, waits 30 ms, then reads seven bytes. Byte 5 of the reply, 0x30
				// plus n, picks the transform option that the save writes back as n. A reply of
				// 0x31 checks rdoTransform1, which the save sends as b2[7] = 1. A fresh array is
				// all zero, so if byte 5 is not filled the default branch checks rdoTransform2.
				setTmp = new byte[] { 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 23 };
				printer.WriteData(setTmp, setTmp.Length);
				System.Threading.Thread.Sleep(30);
				bR = new byte[7];
				printer.ReadData(ref bR);

				switch (bR[5])
				{
					case 0x30:
						rdoTransform2.Checked = true;
						break;
					case 0x31:
						rdoTransform1.Checked = true;
						break;
					case 0x32:
						radioButton1.Checked = true;
						break;
					case 0x33:
						radioButton2.Checked = true;
						break;
					default:
						rdoTransform2.Checked = true;
						break;
				}
			// GDS models read fetch_sns through pg, or default to radioButton6 when the firmware
			// is too old to report it. Other models send a raw query, where reply byte 48 means
			// radioButton5; this matches the save, which writes b21[7] = 1 for radioButton6.
			if (bx1)
			{
				if(GlobalConst.TP80TakePaperUseGDS.Contains("," + printer.ModelName + ",")){
					if(!this.GetTakePaper)radioButton6.Checked=true;
					else {
						if(pg.GetVal(PrinterGDS.PARA_fetch_sns)=="enable")radioButton6.Checked = true;
						else radioButton5.Checked=true;
					}
				}
				else {
				setTmp = new byte[] { 0x1d, 0x28, 0x45, 0x02, 0x00, 0x06, 10 };
				printer.WriteData(setTmp, setTmp.Length);
				System.Threading.Thread.Sleep(30);
				bR = new byte[7];
				printer.ReadData(ref bR);
				if (bR[5] == 48) radioButton5.Checked = true;
				else radioButton6.Checked = true;}
			}
			if (M_ToGet_SignalLightFlashingTime)
            {
                //信号灯闪烁时间

                tmpsCommand = pg.MY_Get_sWOfGetval_String(PrinterGDS.PARA_glint_delay_times);
                // The ASCII encoding gives one byte per character, so the string length equals the
                // byte count.
                printer.WriteData(Encoding.GetEncoding("ASCII").GetBytes(tmpsCommand), tmpsCommand.Length);
                GlobalCmnVar.DoSleep(GlobalConstVar.CWaitTimeBeforeRead02);
                byte[] lrecv2 = new byte[2];
                tmpiccc = printer.ReadData(ref lrecv2);
                // Accepted only when exactly two bytes arrive and the second is 0; the first byte
                // becomes decimal text, so a reply {15, 0} selects "15".
                if (tmpiccc == 2 && lrecv2[1] == 0)
                {
                    tmpsValue = lrecv2[0].ToString();

                    cmbSignalLightFlashingTime.Text = tmpsValue;
                }
            }

            
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message);
			}
			finally
			{
				if (!tmpbPortOpen && printer.IsPortOpen)
					printer.ClosePort();
			}
		}
		/// <summary>
		/// bitsHelper maps position 0 to 128 and position 7 to 1, so pos counts from the most
		/// significant bit. Clearing uses 0xff minus the mask: pos 7 gives 0xFE. A pos outside 0 to
		/// 7 throws IndexOutOfRangeException.
		/// </summary>
		private void SetBit(ref byte data, int pos, bool istrue)
		{
			if (istrue)
				data |= bitsHelper[pos];
			else
				data &= (byte)(0xff - bitsHelper[pos]);
		}
		/// <summary>
		/// Sends each enabled setting in a fixed order: code page, transform, take-paper, a closing
		/// raw command, then the signal light, character font and flash-after-cut. Port handling
		/// matches R1. Any exception shows its message and skips the steps after it. The success
		/// message is shown whatever the font and flash-after-cut calls return.
		/// </summary>
		private void btnWrite_Click(object sender, EventArgs e)
		{
            bool tmpbIsSetOk;
            bool tmpbIsOk;

            int tmpiReturn = 0;
            string tmpsCharacterFont;
            string tmpsValue_CharacterFont;

            string tmpsFlashAfterCut;
            string tmpsValue_FlashAfterCut;

			bool tmpbPortOpen = false;

			tmpbPortOpen = printer.IsPortOpen;

			try
			{

				tmpbPortOpen = printer.IsPortOpen;

				if (!tmpbPortOpen) printer.OpenPort();
				// The radio buttons share one group box, so one value is picked. The success
				// message is shown and the method returns without the other writes; finally still
				// closes the port.
				if (owd8f)
				{
				   byte[] tdf=new byte[1];
					if (rdoTransform2.Checked)
						tdf[0] = 0;
					if (rdoTransform1.Checked)
						tdf[0] = 1;
					if (radioButton1.Checked)
						tdf[0] = 2;
					if (radioButton2.Checked)
						tdf[0] = 3;
					kicd.SetVal((byte)1,Command_Key.PARA_arabic_print_mode,tdf);

					MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.SavingSettingOK);
					return;
				}
				// Nothing is written for the code page while comboBox1 has no selection.
				if (gpbLorvitec.Enabled && comboBox1.SelectedIndex >= 0)
				{
					d1 = new byte[5];
				// Index 2 copies the two DIP bytes read in R1 and sets the lowest bit of the
				// second byte. If R1 failed before GetDIP, dipByte is null and the exception is
				// reported by the catch.
				if (comboBox1.SelectedIndex==2)
				{
				d1[0] = 0x12;
				d1[1] = 0x27;
				d1[2] = 0x77;
				d1[3] = dipByte[0];
				d1[4] = dipByte[1];
				SetBit(ref d1[4],7,true);
				printer.WriteData(d1, d1.Length);
				System.Threading.Thread.Sleep(30);
				bR = new byte[2];
				printer.ReadData(ref bR);
				}
				else
				{
					// Models in TP808SetLanguage get the index itself as the last byte, and no
					// reply is read.
					if (GlobalConst.TP808SetLanguage.Contains("," + printer.ModelName + ",")){
					d1[0] = 0x12;
					d1[1] = 0x28;
					d1[2] = 0x53;
					d1[3] = 0x20;
					d1[4] = (byte)comboBox1.SelectedIndex;
					printer.WriteData(d1, d1.Length);}
					else{
					// Other models reuse the DIP bytes with the lowest bit of the second cleared,
					// the opposite of index 2. They also store the matching code_page string
					// through pg.
					d1[0] = 0x12;
					d1[1] = 0x27;
					d1[2] = 0x77;
					d1[3] = dipByte[0];
					d1[4] = dipByte[1];

					SetBit(ref d1[4],7,false);

					printer.WriteData(d1, d1.Length);
					System.Threading.Thread.Sleep(30);
					bR = new byte[2];
					printer.ReadData(ref bR);
					// Only indexes 0 and 1 reach this branch, so the default "code_page" is only a
					// fallback.
					string s1="code_page";
					switch (comboBox1.SelectedIndex)
					{
						case 0:
							s1 = "936";
							break;
						case 1:
							s1 = "950";
							break;
						default:
							break;
					}
					
					pg.SetVal(PrinterGDS.PARA_code_page,s1);
					}

				}
				}
				printer.WriteData(b1, b1.Length);
				System.Threading.Thread.Sleep(30);
				bR = new byte[1];
				printer.ReadData(ref bR);
				// 23 is the same value R1 sends when it reads this setting back.
				b2[6] = 23;
				if (rdoTransform1.Checked)
					b2[7] = 1;
				if (rdoTransform2.Checked)
					b2[7] = 0;
				if (radioButton1.Checked)
					b2[7] = 2;
				if (radioButton2.Checked)
					b2[7] = 3;
				printer.WriteData(b2, b2.Length);

				// GDS models write "enable" or "disable" for radioButton6 under fetch_sns when
				// TakePaper_OK is set, else under fetch_sns_err. Other models send b21 instead.
				if(bx1){
				if(GlobalConst.TP80TakePaperUseGDS.Contains("," + printer.ModelName + ",")){
					if(TakePaper_OK)pg.SetVal(PrinterGDS.PARA_fetch_sns,radioButton6.Checked ? "enable" : "disable");
					else pg.SetVal(PrinterGDS.PARA_fetch_sns_err,radioButton6.Checked ? "enable" : "disable");
				}
				else
				{
				if (radioButton6.Checked)
					b21[7] = 1;
				else
					b21[7] = 0;
				printer.WriteData(b21, b21.Length);
				}
			}
			printer.WriteData(b4, b4.Length);
			byte[] b =new byte[3];
			printer.ReadData(ref b, 0, b.Length, 0, false);

            // Only written when an item is selected, as its text ("0" to "60").
            if (M_ToSet_SignalLightFlashingTime)
            {
                if (cmbSignalLightFlashingTime.SelectedIndex < 0)
                {
                }
                else 
                {
                                pg.SetVal(PrinterGDS.PARA_glint_delay_times, cmbSignalLightFlashingTime.Text);
                            
                }
                
            }
            


            tmpbIsSetOk = false;
            // tmpbIsSetOk starts false, so the inner check always passes. The font is sent only
            // when DictCaption2Value reports 1 through tmpiReturn.
            if (M_ToDoSet_CharacterFont)
            {
                if (!tmpbIsSetOk)
                {
                    tmpsCharacterFont = cmbCharacterFont.Text;

                    tmpsValue_CharacterFont = GlobalCmnDalnerixVar.DictCaption2Value(cmbCharacterFont.Text, M_DictCharacterFont, ref tmpiReturn);
                    if (tmpiReturn == 1)
                    {
                        tmpbIsSetOk = SetCharacterFont(tmpsValue_CharacterFont);
                    }
                }
            }



            // Same pattern as the font, sent through GlobalDevBriteto with the value mapped from
            // the selected caption.
            tmpbIsOk = false;
            if (M_ToDoSet_FlashAfterCut)
            {
                if (!tmpbIsOk)
                {
                    tmpsFlashAfterCut = cmbFlashAfterCut.Text;
                    tmpsValue_FlashAfterCut = GlobalCmnDalnerixVar.DictCaption2Value(cmbFlashAfterCut.Text, M_DictFlashAfterCut, ref tmpiReturn);
                    if (tmpiReturn == 1)
                    {
                        tmpbIsOk = GlobalDevBriteto.SetFlashAfterCut(false, tmpsValue_FlashAfterCut);
                    }
                }
            }


			MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.SavingSettingOK);
			}
			catch (System.Exception er)
			{
				MessageBox.Show(er.Message);
			}
			finally
			{
				if (!tmpbPortOpen && printer.IsPortOpen)
				{
					printer.ClosePort();
				}
			}
		}

        /// <summary>
        /// Runs command CV_CmdNo_CMD0142010006 with one parameter: the value string and its length,
        /// with the other four slots empty and sized 0. The second argument is true when the port
        /// is currently closed; from btnWrite_Click the port is already open, so it is false. The
        /// result is tmpIsRev as filled through ref by the call, not the call's return value.
        /// </summary>
        bool SetCharacterFont(string tmpfValue_CharacterFont)
        {
            bool tmpIsRev = false;
            bool tmpbIsOk;
            string v_CMDNO = GlobalConstVar.CV_CmdNo_CMD0142010006;
            bool tmpIsPortClosed = false;
            bool tmpbReturn = false;

            int tmpfParameterSize_p72;
            string tmpfValue_p72;
            int tmpfValueSize_p72;
            string tmpfValue_p73;
            int tmpfValueSize_p73;
            string tmpfValue_p74;
            int tmpfValueSize_p74;
            string tmpfValue_p75;
            int tmpfValueSize_p75;
            string tmpfValue_p76;
            int tmpfValueSize_p76;

            int varIE1 = 0;
            string varTextA = "";
            int varIE3 = 0;
            string varTextC = "";
            int varIE5 = 0;
            string varTextE = "";
            int varIE7 = 0;
            string varTextG = "";
            int varIE9 = 0;
            string varTextI = "";
            int varIE11 = 0;

            tmpfParameterSize_p72 = 1;

            tmpfValue_p72 = tmpfValue_CharacterFont;
            tmpfValueSize_p72 = tmpfValue_CharacterFont.Length;

            tmpfValue_p73 = "";
            tmpfValueSize_p73 = 0;

            tmpfValue_p74 = "";
            tmpfValueSize_p74 = 0;

            tmpfValue_p75 = "";
            tmpfValueSize_p75 = 0;

            tmpfValue_p76 = "";
            tmpfValueSize_p76 = 0;




            if (printer.IsPortOpen)
            {
                tmpIsPortClosed = false;
            }
            else
            {
                tmpIsPortClosed = true;
            }


            tmpbIsOk = GlobalCmdsVar.Cmds_BritetoExecuteCmdByNo(v_CMDNO, tmpIsPortClosed
                                                            , ref tmpIsRev
                                                            , tmpfParameterSize_p72, tmpfValue_p72, tmpfValueSize_p72
                                                            , tmpfValue_p73, tmpfValueSize_p73
                                                            , tmpfValue_p74, tmpfValueSize_p74
                                                            , tmpfValue_p75, tmpfValueSize_p75
                                                            , tmpfValue_p76, tmpfValueSize_p76
                                                            , ref varIE1, ref varTextA
                                                            , ref varIE3, ref varTextC
                                                            , ref varIE5, ref varTextE
                                                            , ref varIE7, ref varTextG
                                                            , ref varIE9, ref varTextI
                                                            , ref varIE11);


            tmpbReturn = tmpIsRev;

            return tmpbReturn;
        }
		#endregion

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base form
		/// release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and applies their text and positions from the form's resources.
		/// rdoTransform1 and radioButton6 start checked until R1 overrides them. comboBox1 gets
		/// three items, whose order matches the 0/1/2 code-page indexes used by R1 and the save.
		/// cmbSignalLightFlashingTime starts empty until InitLanguage fills it.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.btnClose = new Button();
			this.btnWrite = new Button();
			this.grpAutoFeedLabel = new GroupBox();
			this.radioButton2 = new RadioButton();
			this.radioButton1 = new RadioButton();
			this.rdoTransform2 = new RadioButton();
			this.rdoTransform1 = new RadioButton();
			this.gpbLorvitec = new GroupBox();
			this.label4 = new Label();
			this.comboBox1 = new ComboBox();
			this.groupBox3 = new GroupBox();
			this.radioButton5 = new RadioButton();
			this.radioButton6 = new RadioButton();
			this.lblSignalLightFlashingTime = new Label();
			this.cmbSignalLightFlashingTime = new ComboBox();
			this.lblSignalLightFlashingTime_Tip1 = new Label();
			this.tabcA = new TabControl();
			this.tabpUserParaA = new TabPage();
			this.pnlUserParaA = new Panel();
			this.tabpUserParaB = new TabPage();
			this.pnlUserParaB = new Panel();
			this.cmbFlashAfterCut = new ComboBox();
			this.txtlbl_FlashAfterCut = new TextBox();
			this.cmbCharacterFont = new ComboBox();
			this.txtlbl_CharacterFont = new TextBox();
			this.txtSupport_FlashAfterCut = new TextBox();
			this.txtSupport_CharacterFont = new TextBox();
			this.tabControl1 = new TabControl();
			this.tabpUserParaA_2 = new TabPage();
			this.pnlFactoryParaA_2 = new Panel();
			this.tabpUserParaB_2 = new TabPage();
			this.pnlFactoryParaB_2 = new Panel();
			this.tabpUserParaC_2 = new TabPage();
			this.pnlFactoryParaC_2 = new Panel();
			this.grpAutoFeedLabel.SuspendLayout();
			this.gpbLorvitec.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabcA.SuspendLayout();
			this.tabpUserParaA.SuspendLayout();
			this.pnlUserParaA.SuspendLayout();
			this.tabpUserParaB.SuspendLayout();
			this.pnlUserParaB.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabpUserParaA_2.SuspendLayout();
			this.pnlFactoryParaA_2.SuspendLayout();
			this.tabpUserParaB_2.SuspendLayout();
			this.pnlFactoryParaB_2.SuspendLayout();
			this.tabpUserParaC_2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// btnWrite
			// 
			resources.ApplyResources(this.btnWrite, "btnWrite");
			this.btnWrite.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.UseVisualStyleBackColor = true;
			this.btnWrite.Click += new EventHandler(this.btnWrite_Click);
			// 
			// grpAutoFeedLabel
			// 
			resources.ApplyResources(this.grpAutoFeedLabel, "grpAutoFeedLabel");
			this.grpAutoFeedLabel.Controls.Add(this.radioButton2);
			this.grpAutoFeedLabel.Controls.Add(this.radioButton1);
			this.grpAutoFeedLabel.Controls.Add(this.rdoTransform2);
			this.grpAutoFeedLabel.Controls.Add(this.rdoTransform1);
			this.grpAutoFeedLabel.Name = "grpAutoFeedLabel";
			this.grpAutoFeedLabel.TabStop = false;
			// 
			// radioButton2
			// 
			resources.ApplyResources(this.radioButton2, "radioButton2");
			this.radioButton2.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			resources.ApplyResources(this.radioButton1, "radioButton1");
			this.radioButton1.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// rdoTransform2
			// 
			resources.ApplyResources(this.rdoTransform2, "rdoTransform2");
			this.rdoTransform2.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.rdoTransform2.Name = "rdoTransform2";
			this.rdoTransform2.UseVisualStyleBackColor = true;
			// 
			// rdoTransform1
			// 
			resources.ApplyResources(this.rdoTransform1, "rdoTransform1");
			this.rdoTransform1.Checked = true;
			this.rdoTransform1.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.rdoTransform1.Name = "rdoTransform1";
			this.rdoTransform1.TabStop = true;
			this.rdoTransform1.UseVisualStyleBackColor = true;
			// 
			// gpbLorvitec
			// 
			resources.ApplyResources(this.gpbLorvitec, "gpbLorvitec");
			this.gpbLorvitec.Controls.Add(this.label4);
			this.gpbLorvitec.Controls.Add(this.comboBox1);
			this.gpbLorvitec.Name = "gpbLorvitec";
			this.gpbLorvitec.TabStop = false;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.label4.Name = "label4";
			// 
			// comboBox1
			// 
			resources.ApplyResources(this.comboBox1, "comboBox1");
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
				resources.GetString("comboBox1.Items"),
				resources.GetString("comboBox1.Items1"),
				resources.GetString("comboBox1.Items2")});
			this.comboBox1.Name = "comboBox1";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.radioButton5);
			this.groupBox3.Controls.Add(this.radioButton6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// radioButton5
			// 
			resources.ApplyResources(this.radioButton5, "radioButton5");
			this.radioButton5.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.UseVisualStyleBackColor = true;
			// 
			// radioButton6
			// 
			resources.ApplyResources(this.radioButton6, "radioButton6");
			this.radioButton6.Checked = true;
			this.radioButton6.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.radioButton6.Name = "radioButton6";
			this.radioButton6.TabStop = true;
			this.radioButton6.UseVisualStyleBackColor = true;
			// 
			// lblSignalLightFlashingTime
			// 
			resources.ApplyResources(this.lblSignalLightFlashingTime, "lblSignalLightFlashingTime");
			this.lblSignalLightFlashingTime.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.lblSignalLightFlashingTime.Name = "lblSignalLightFlashingTime";
			// 
			// cmbSignalLightFlashingTime
			// 
			resources.ApplyResources(this.cmbSignalLightFlashingTime, "cmbSignalLightFlashingTime");
			this.cmbSignalLightFlashingTime.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSignalLightFlashingTime.FormattingEnabled = true;
			this.cmbSignalLightFlashingTime.Name = "cmbSignalLightFlashingTime";
			// 
			// lblSignalLightFlashingTime_Tip1
			// 
			resources.ApplyResources(this.lblSignalLightFlashingTime_Tip1, "lblSignalLightFlashingTime_Tip1");
			this.lblSignalLightFlashingTime_Tip1.BackColor = SystemColors.Control;
			this.lblSignalLightFlashingTime_Tip1.ForeColor = SystemColors.ActiveCaption;
			this.lblSignalLightFlashingTime_Tip1.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.lblSignalLightFlashingTime_Tip1.Name = "lblSignalLightFlashingTime_Tip1";
			// 
			// tabcA
			// 
			resources.ApplyResources(this.tabcA, "tabcA");
			this.tabcA.ImageList = new ImageList();// Mono: a tab page's ImageKey needs its tab control's ImageList
			this.tabcA.Controls.Add(this.tabpUserParaA);
			this.tabcA.Controls.Add(this.tabpUserParaB);
			this.tabcA.Name = "tabcA";
			this.tabcA.SelectedIndex = 0;
			// 
			// tabpUserParaA
			// 
			resources.ApplyResources(this.tabpUserParaA, "tabpUserParaA");
			this.tabpUserParaA.Controls.Add(this.pnlUserParaA);
			this.tabpUserParaA.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaA.Name = "tabpUserParaA";
			this.tabpUserParaA.ToolTipText = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaA.UseVisualStyleBackColor = true;
			// 
			// pnlUserParaA
			// 
			resources.ApplyResources(this.pnlUserParaA, "pnlUserParaA");
			this.pnlUserParaA.Controls.Add(this.grpAutoFeedLabel);
			this.pnlUserParaA.Controls.Add(this.gpbLorvitec);
			this.pnlUserParaA.Controls.Add(this.cmbSignalLightFlashingTime);
			this.pnlUserParaA.Controls.Add(this.groupBox3);
			this.pnlUserParaA.Controls.Add(this.lblSignalLightFlashingTime);
			this.pnlUserParaA.Name = "pnlUserParaA";
			// 
			// tabpUserParaB
			// 
			resources.ApplyResources(this.tabpUserParaB, "tabpUserParaB");
			this.tabpUserParaB.Controls.Add(this.pnlUserParaB);
			this.tabpUserParaB.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaB.Name = "tabpUserParaB";
			this.tabpUserParaB.ToolTipText = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaB.UseVisualStyleBackColor = true;
			// 
			// pnlUserParaB
			// 
			resources.ApplyResources(this.pnlUserParaB, "pnlUserParaB");
			this.pnlUserParaB.Controls.Add(this.cmbFlashAfterCut);
			this.pnlUserParaB.Controls.Add(this.txtlbl_FlashAfterCut);
			this.pnlUserParaB.Controls.Add(this.cmbCharacterFont);
			this.pnlUserParaB.Controls.Add(this.txtlbl_CharacterFont);
			this.pnlUserParaB.Name = "pnlUserParaB";
			// 
			// cmbFlashAfterCut
			// 
			resources.ApplyResources(this.cmbFlashAfterCut, "cmbFlashAfterCut");
			this.cmbFlashAfterCut.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFlashAfterCut.FormattingEnabled = true;
			this.cmbFlashAfterCut.Name = "cmbFlashAfterCut";
			// 
			// txtlbl_FlashAfterCut
			// 
			resources.ApplyResources(this.txtlbl_FlashAfterCut, "txtlbl_FlashAfterCut");
			this.txtlbl_FlashAfterCut.BackColor = SystemColors.Control;
			this.txtlbl_FlashAfterCut.ForeColor = SystemColors.WindowText;
			this.txtlbl_FlashAfterCut.Name = "txtlbl_FlashAfterCut";
			this.txtlbl_FlashAfterCut.ReadOnly = true;
			// 
			// cmbCharacterFont
			// 
			resources.ApplyResources(this.cmbCharacterFont, "cmbCharacterFont");
			this.cmbCharacterFont.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCharacterFont.FormattingEnabled = true;
			this.cmbCharacterFont.Name = "cmbCharacterFont";
			// 
			// txtlbl_CharacterFont
			// 
			resources.ApplyResources(this.txtlbl_CharacterFont, "txtlbl_CharacterFont");
			this.txtlbl_CharacterFont.BackColor = SystemColors.Control;
			this.txtlbl_CharacterFont.ForeColor = SystemColors.WindowText;
			this.txtlbl_CharacterFont.Name = "txtlbl_CharacterFont";
			this.txtlbl_CharacterFont.ReadOnly = true;
			// 
			// txtSupport_FlashAfterCut
			// 
			resources.ApplyResources(this.txtSupport_FlashAfterCut, "txtSupport_FlashAfterCut");
			this.txtSupport_FlashAfterCut.BackColor = SystemColors.Control;
			this.txtSupport_FlashAfterCut.ForeColor = SystemColors.ActiveCaption;
			this.txtSupport_FlashAfterCut.Name = "txtSupport_FlashAfterCut";
			this.txtSupport_FlashAfterCut.ReadOnly = true;
			// 
			// txtSupport_CharacterFont
			// 
			resources.ApplyResources(this.txtSupport_CharacterFont, "txtSupport_CharacterFont");
			this.txtSupport_CharacterFont.BackColor = SystemColors.Control;
			this.txtSupport_CharacterFont.ForeColor = SystemColors.ActiveCaption;
			this.txtSupport_CharacterFont.Name = "txtSupport_CharacterFont";
			this.txtSupport_CharacterFont.ReadOnly = true;
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.ImageList = new ImageList();
			this.tabControl1.Controls.Add(this.tabpUserParaA_2);
			this.tabControl1.Controls.Add(this.tabpUserParaB_2);
			this.tabControl1.Controls.Add(this.tabpUserParaC_2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabpUserParaA_2
			// 
			resources.ApplyResources(this.tabpUserParaA_2, "tabpUserParaA_2");
			this.tabpUserParaA_2.Controls.Add(this.pnlFactoryParaA_2);
			this.tabpUserParaA_2.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaA_2.Name = "tabpUserParaA_2";
			this.tabpUserParaA_2.ToolTipText = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaA_2.UseVisualStyleBackColor = true;
			// 
			// pnlFactoryParaA_2
			// 
			resources.ApplyResources(this.pnlFactoryParaA_2, "pnlFactoryParaA_2");
			this.pnlFactoryParaA_2.Controls.Add(this.lblSignalLightFlashingTime_Tip1);
			this.pnlFactoryParaA_2.Name = "pnlFactoryParaA_2";
			// 
			// tabpUserParaB_2
			// 
			resources.ApplyResources(this.tabpUserParaB_2, "tabpUserParaB_2");
			this.tabpUserParaB_2.Controls.Add(this.pnlFactoryParaB_2);
			this.tabpUserParaB_2.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaB_2.Name = "tabpUserParaB_2";
			this.tabpUserParaB_2.ToolTipText = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaB_2.UseVisualStyleBackColor = true;
			// 
			// pnlFactoryParaB_2
			// 
			resources.ApplyResources(this.pnlFactoryParaB_2, "pnlFactoryParaB_2");
			this.pnlFactoryParaB_2.Controls.Add(this.txtSupport_CharacterFont);
			this.pnlFactoryParaB_2.Controls.Add(this.txtSupport_FlashAfterCut);
			this.pnlFactoryParaB_2.Name = "pnlFactoryParaB_2";
			// 
			// tabpUserParaC_2
			// 
			resources.ApplyResources(this.tabpUserParaC_2, "tabpUserParaC_2");
			this.tabpUserParaC_2.Controls.Add(this.pnlFactoryParaC_2);
			this.tabpUserParaC_2.ImageKey = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaC_2.Name = "tabpUserParaC_2";
			this.tabpUserParaC_2.ToolTipText = BRITETO.Printer.PrinterConfigure.ResourceMine.String1;
			this.tabpUserParaC_2.UseVisualStyleBackColor = true;
			// 
			// pnlFactoryParaC_2
			// 
			resources.ApplyResources(this.pnlFactoryParaC_2, "pnlFactoryParaC_2");
			this.pnlFactoryParaC_2.Name = "pnlFactoryParaC_2";
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.tabcA);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnWrite);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.ShowIcon = false;
			this.Load += new EventHandler(this.Form1_Load);
			this.grpAutoFeedLabel.ResumeLayout(false);
			this.grpAutoFeedLabel.PerformLayout();
			this.gpbLorvitec.ResumeLayout(false);
			this.gpbLorvitec.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabcA.ResumeLayout(false);
			this.tabpUserParaA.ResumeLayout(false);
			this.pnlUserParaA.ResumeLayout(false);
			this.pnlUserParaA.PerformLayout();
			this.tabpUserParaB.ResumeLayout(false);
			this.pnlUserParaB.ResumeLayout(false);
			this.pnlUserParaB.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabpUserParaA_2.ResumeLayout(false);
			this.pnlFactoryParaA_2.ResumeLayout(false);
			this.pnlFactoryParaA_2.PerformLayout();
			this.tabpUserParaB_2.ResumeLayout(false);
			this.pnlFactoryParaB_2.ResumeLayout(false);
			this.pnlFactoryParaB_2.PerformLayout();
			this.tabpUserParaC_2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Masks from the most significant bit down, so index 0 is 128 and index 7 is 1.
		/// </summary>
		static byte[] bitsHelper = new byte[] {128, 64, 32,16, 8,4,2,1};
	}
}
