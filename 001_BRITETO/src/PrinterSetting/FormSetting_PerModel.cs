/*
 * Gives each printer model its own parameter dialog type, each one the generic FormSetting_Seagull
 * with the same rows, the read on load and the write. The classes differ only in their
 * constructors: some hand a printer to SetPrinter, two set WhichProtocol, and the rest keep the
 * parameterless base constructor. FormSetting_A400 adds a machine-code button on the button row,
 * which the caller shows or enables through public setters and which turns Write back on once the
 * code is written. FormDIPSettingPPTII_A is the same generic dialog under a second namespace.
 */
using System;
using System.Drawing;
using BRITETO.Printer;

namespace BRITETO.PrinterSetting
{
    // The per-model parameter dialogs of FormFunctionTest.Do: each is the generic dialog under its
    // model's name, with the constructor its caller uses.
    public class FormSetting_106B_SF : FormSetting_Seagull { }
    /// <summary>
    /// An empty body keeps only the base constructor, so no printer is set: the caller must call
    /// SetPrinter before the form loads, because OnLoad reads through printer.
    /// </summary>
    public class FormSetting_106B_Seagull : FormSetting_Seagull { }
    public class FormSetting_118_Seagull : FormSetting_Seagull { }
    public class FormSetting_A300 : FormSetting_Seagull { }
    /// <summary>
    /// Like the empty classes, this constructor leaves printer and WhichProtocol at their base
    /// defaults, so SetPrinter has to be called before the dialog is shown.
    /// </summary>
    public class FormSetting_A300S : FormSetting_Seagull { public FormSetting_A300S(string tmpfModelName) { } }
    /// <summary>
    /// Passing the printer through SetPrinter also builds the row helpers on it, makes it
    /// GlobalDevBriteto's current printer for the protocol query, and adds its model name to the
    /// title; the other printer-taking constructors below work the same way.
    /// </summary>
    public class FormSetting_A5 : FormSetting_Seagull { public FormSetting_A5(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_BBJ : FormSetting_Seagull { }
    public class FormSetting_D21 : FormSetting_Seagull { }
    public class FormSetting_D31S : FormSetting_Seagull { }
    public class FormSetting_DL886 : FormSetting_Seagull { }
    public class FormSetting_DL886W : FormSetting_Seagull { }
    public class FormSetting_DL888C : FormSetting_Seagull { }
    public class FormSetting_Deli_581 : FormSetting_Seagull { public FormSetting_Deli_581(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_Deli_801 : FormSetting_Seagull { public FormSetting_Deli_801(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_E200 : FormSetting_Seagull { }
    public class FormSetting_ELGIN_i8 : FormSetting_Seagull { public FormSetting_ELGIN_i8(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_EW300B : FormSetting_Seagull { public FormSetting_EW300B(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_FJ : FormSetting_Seagull { public FormSetting_FJ(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_HD : FormSetting_Seagull { }
    public class FormSetting_HD100 : FormSetting_Seagull { }
    public class FormSetting_HD5880 : FormSetting_Seagull { }
    public class FormSetting_HT : FormSetting_Seagull { }
    public class FormSetting_KM108 : FormSetting_Seagull { }
    public class FormSetting_KM108BT : FormSetting_Seagull { }
    public class FormSetting_KM218BT : FormSetting_Seagull { }
    public class FormSetting_L5 : FormSetting_Seagull { }
    public class FormSetting_LPG4NoNet : FormSetting_Seagull { }
    public class FormSetting_M240 : FormSetting_Seagull { }
    public class FormSetting_M601 : FormSetting_Seagull { }
    public class FormSetting_MLP2 : FormSetting_Seagull { }
    public class FormSetting_MPD2 : FormSetting_Seagull { }
    public class FormSetting_MPT23 : FormSetting_Seagull { }
    public class FormSetting_MPT2BT4 : FormSetting_Seagull { }
    public class FormSetting_MPT2_LV : FormSetting_Seagull { }
    public class FormSetting_MPT725 : FormSetting_Seagull { }
    public class FormSetting_MPT8 : FormSetting_Seagull { }
    public class FormSetting_MPT8C : FormSetting_Seagull { public FormSetting_MPT8C(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    /// <summary>
    /// Only WhichProtocol is set, so the starting protocol is the caller's value instead of ESC;
    /// the printer still has to come from SetPrinter.
    /// </summary>
    public class FormSetting_MPT_EII : FormSetting_Seagull { public FormSetting_MPT_EII(int tmpfWhichProtocol) { WhichProtocol = tmpfWhichProtocol; } }
    public class FormSetting_Mobile_IntKey_FT800 : FormSetting_Seagull { public FormSetting_Mobile_IntKey_FT800(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_N31 : FormSetting_Seagull { public FormSetting_N31(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_N31BT : FormSetting_Seagull { public FormSetting_N31BT(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_N41 : FormSetting_Seagull { }
    public class FormSetting_OS486 : FormSetting_Seagull { public FormSetting_OS486(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_PAT : FormSetting_Seagull { }
    public class FormSetting_PM271 : FormSetting_Seagull { }
    public class FormSetting_PM381 : FormSetting_Seagull { }
    public class FormSetting_PM382_K : FormSetting_Seagull { public FormSetting_PM382_K(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_PT566 : FormSetting_Seagull { public FormSetting_PT566(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_Printer1400 : FormSetting_Seagull { public FormSetting_Printer1400(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_Protech : FormSetting_Seagull { }
    public class FormSetting_Q21 : FormSetting_Seagull { }
    public class FormSetting_R300 : FormSetting_Seagull { public FormSetting_R300(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_R42_Seagull : FormSetting_Seagull { }
    public class FormSetting_SF106S : FormSetting_Seagull { }
    public class FormSetting_SMP_240L : FormSetting_Seagull { }
    public class FormSetting_SM_L300 : FormSetting_Seagull { public FormSetting_SM_L300(int tmpfWhichProtocol) { WhichProtocol = tmpfWhichProtocol; } }
    public class FormSetting_SPL900 : FormSetting_Seagull { public FormSetting_SPL900(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_ShangMi : FormSetting_Seagull { }
    public class FormSetting_T220C : FormSetting_Seagull { }
    public class FormSetting_T260 : FormSetting_Seagull { public FormSetting_T260(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_T300 : FormSetting_Seagull { }
    public class FormSetting_T300PRO : FormSetting_Seagull { public FormSetting_T300PRO(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_TP582S : FormSetting_Seagull { public FormSetting_TP582S(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_TP585 : FormSetting_Seagull { public FormSetting_TP585(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_TP808i : FormSetting_Seagull { public FormSetting_TP808i(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_TP80BE : FormSetting_Seagull { public FormSetting_TP80BE(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_VL : FormSetting_Seagull { }
    public class FormSetting_WT567 : FormSetting_Seagull { public FormSetting_WT567(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
    public class FormSetting_X3 : FormSetting_Seagull { public FormSetting_X3(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }

    /// <summary>
    /// The generic dialog with a machine-code button, hidden until Do finds the machine code
    /// wrong; the button writes the code of the A400 model the check settled on.
    /// </summary>
    public class FormSetting_A400 : FormSetting_Seagull
    {
        System.Windows.Forms.Button btnSetBritetoMachineCode = new System.Windows.Forms.Button();

        /// <summary>
        /// Runs after the base constructor, so btnWrite already has its final position when the new
        /// button copies its top and height.
        /// </summary>
        public FormSetting_A400(BasePrinter tmpfPrinter)
        {
            SetPrinter(tmpfPrinter);
            btnSetBritetoMachineCode.Text = BRITETO.Printer.PrinterConfigure.ResourceMine.SetMachineCode;
            // Same row as Read and Write: x 12 plus width 190 ends at 202, left of Read at 215, so
            // the three buttons don't overlap.
            btnSetBritetoMachineCode.Bounds = new Rectangle(12, btnWrite.Top, 190, btnWrite.Height);
            // Stays hidden until the caller calls SetBtnSetBritetoMachineCodeVisible(true).
            btnSetBritetoMachineCode.Visible = false;
            btnSetBritetoMachineCode.Click += btnSetBritetoMachineCode_Click;
            Controls.Add(btnSetBritetoMachineCode);
        }

        /// <summary>
        /// Lets the caller block the generic Write while the machine code is not set; a successful
        /// machine-code write turns it back on.
        /// </summary>
        public void SetBtnWriteEnabled(bool tmpfValue)
        {
            btnWrite.Enabled = tmpfValue;
        }
        public void SetBtnSetBritetoMachineCodeEnabled(bool tmpfValue)
        {
            btnSetBritetoMachineCode.Enabled = tmpfValue;
        }
        public void SetBtnSetBritetoMachineCodeVisible(bool tmpfValue)
        {
            btnSetBritetoMachineCode.Visible = tmpfValue;
        }

        void btnSetBritetoMachineCode_Click(object sender, EventArgs e)
        {
            string tmpfTip = "";
            // Code 1 is the default; code 2 replaces it only when the printer's base name, as kept
            // in GlobalDalnerixVar, matches the base name tied to code 2.
            string tmpfCode = GlobalPrintConst.GetMachineCode1_CModelName_HM_A400();
            if (GlobalDalnerixVar.PrinterBasName__01 == GlobalPrintConst.GetBas__CModelName_HM_A400__MachineCode2())
            {
                tmpfCode = GlobalPrintConst.GetMachineCode2_CModelName_HM_A400();
            }
            //机型码固定8字节，与GetBritetoMachineCode读取的长度相同
            if (GlobalDevBriteto.SetBritetoMachineCode(tmpfCode, 8, printer, null, null, ref tmpfTip, true))
            {
                // Undoes any earlier SetBtnWriteEnabled(false), so the generic rows can be written
                // once the code is in place.
                btnWrite.Enabled = true;
                GlobalDevBriteto.ShowDevSetOkTip();
            }
            else
            {
                // Builds the message from the same {0} template Action_DoWrite uses for a failed
                // row, with a fixed label in place of a row title, then appends the tip on a new
                // line.
                GlobalCmnVar.ShowDefMsg(GlobalCmnVar.StringFullReplace(GlobalLangVar.SLang_All_00010013_11, "{0}", GlobalLangVar.SLang_All_00210273_11) + GlobalCmnVar.MyNewLine + tmpfTip);
            }
        }
    }
}

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// The generic dialog under another name in another namespace, with only the parameterless
    /// constructor, so SetPrinter must be called before it is shown.
    /// </summary>
    public class FormDIPSettingPPTII_A : BRITETO.PrinterSetting.FormSetting_Seagull { }
}
