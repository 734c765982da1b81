/*
 * A small fixed dialog that runs two printer tests on the printer object it is given, each through
 * static helpers of FormPrinterTest_OrSubFormMainA. The constructor keeps that printer, takes its
 * title from FormFunctionTest's resources and stacks two buttons top to bottom, each wired to its
 * click handler. Both handlers catch any exception from the test call and show only its message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITETO.Printer;
using JalnoTra;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// Printer test: the configuration page and print text, through FormPrinterTest_OrSubFormMainA.
    /// Both ask the printer for its protocol first.
    /// </summary>
    public class FormPrinterTest : Form
    {
        public bool IsFactory { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsRAD { get; set; }
        public bool IsTechnical { get; set; }

        private BasePrinter M_BritetoObj;

        public FormPrinterTest(BasePrinter tmpfPrint, string tmpfPrinterName)
        {
            M_BritetoObj = tmpfPrint;
            // GetString without a culture reads the current UI culture, so the title follows the
            // active language.
            Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("btnPrinterTest.Text");
            FlowLayoutPanel tmpPnl = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill, Padding = new Padding(12) };
            tmpPnl.Controls.Add(NewButton("btnPrintConfigInfo", GlobalLangVar.SLang_All_00210337_11, btnPrintConfigInfo_Click));
            tmpPnl.Controls.Add(NewButton("btnPrintText", GlobalLangVar.SLang_All_00210350_11, btnPrintText_Click));
            Controls.Add(tmpPnl);
            ClientSize = new System.Drawing.Size(250, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private static Button NewButton(string tmpfName, string tmpfText, EventHandler tmpfClick)
        {
            // The width of 220 plus the default 3-pixel margin on each side equals the 226 pixels
            // left of the 250-pixel client after the panel's 12-pixel padding.
            Button tmpBtn = new Button { Name = tmpfName, Text = tmpfText, Width = 220, Height = 30 };
            tmpBtn.Click += tmpfClick;
            return tmpBtn;
        }

        private void btnPrintConfigInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Every argument derives from the same printer: a GDS object from CreatePrinterGDS
                // and the GDS flag for its model name.
                FormPrinterTest_OrSubFormMainA.Action_Do_btnPrintConfigInfo(true, M_BritetoObj
                                                        , FormPrinterTest_OrSubFormMainA.CreatePrinterGDS(M_BritetoObj)
                                                        , M_BritetoObj.ModelName
                                                        , FormPrinterTest_OrSubFormMainA.GetIsGDS(M_BritetoObj.ModelName)
                                                        , true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnPrintText_Click(object sender, EventArgs e)
        {
            try
            {
                FormPrinterTest_OrSubFormMainA.Action_Do_Start(true, M_BritetoObj, true, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // This runs even after the catch returns, so a stop follows every start attempt.
                FormPrinterTest_OrSubFormMainA.Action_Do_Stop(true, M_BritetoObj);
            }
            // Reached only when the start threw nothing.
            FormPrinterTest_OrSubFormMainA.Action_Do_btnPrintConfigInfo(M_BritetoObj);
        }
    }
}
