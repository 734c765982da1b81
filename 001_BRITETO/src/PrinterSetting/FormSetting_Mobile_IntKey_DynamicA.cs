using System;
using BRITETO.Printer;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// Debug window: the generic parameter dialog (one row per key setting) on the shared current
    /// printer, since its caller hands it none. With no current printer it closes at once.
    /// </summary>
    public class FormSetting_Mobile_IntKey_DynamicA : FormSetting_Seagull
    {
        public FormSetting_Mobile_IntKey_DynamicA()
        {
            if (!GlobalDevBriteto.MYPriObjIsNull())
            {
                SetPrinter(GlobalDevBriteto.MY_PriObj);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (printer == null)
            {
                Close();
                return;
            }
            base.OnLoad(e);
        }
    }
}
