namespace JalnoTra
{
    using System;
    using System.Windows.Forms;
    using BRITETO.Printer.Settings;

    public partial class FormFunctionTest : Form
    {
        /// <summary>
        /// Beta suffix of the title's version; empty in a release build.
        /// </summary>
        private string M_CBetaVerStr = "";

        /// <summary>
        /// Opens the configuration dialog for the selected printer.
        /// </summary>
        private void mitemCfgSet_Click(object sender, EventArgs e)
        {
            Act_PrinterListChanged();
            if (!Action_CheckSetCurrentPrinter(true))
            {
                return;
            }
            FormBritetoConfigurationSet tmpvFrm = new FormBritetoConfigurationSet();
            tmpvFrm.SetPrinter(printer);
            tmpvFrm.ShowDialog();
        }
    }
}
