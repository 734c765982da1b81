using BRITETO.Printer;
using BRITETO.PrinterSetting;

namespace JalnoTra
{
    // Per-model parameter dialogs of FormFunctionTest.Do in this namespace: the generic dialog
    // under the model's name.
    public class FormSetingDIP_TP80A : FormSetting_Seagull { }
    public class FormSetingDIP_TP80AB : FormSetting_Seagull { }
    public class FormParaSet_HC_L388 : FormSetting_Seagull { public FormParaSet_HC_L388(BasePrinter tmpfPrinter) { SetPrinter(tmpfPrinter); } }
}
