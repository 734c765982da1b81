using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BRITETO.Printer;

namespace JalnoTra
{
    /// <summary>
    /// Print text: the typed text goes out as ESC/POS lines (then feed and cut) or, for a TSPL
    /// printer, as one TEXT line per typed line on a label.
    /// </summary>
    public class FormPrintTextTest : Form
    {
        private BasePrinter M_BritetoObj = null;
        private bool M_IsESC = true;
        private TextBox txtPrintText;
        private Button btnPrint;

        public FormPrintTextTest()
        {
            Text = GlobalLangVar.SLang_All_00210350_11;
            txtPrintText = new TextBox { Name = "txtPrintText", Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill,
                Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ\r\nabcdefghijklmnopqrstuvwxyz\r\n0123456789" };
            btnPrint = new Button { Name = "btnPrint", Text = GlobalLangVar.SLang_All_00210350_11, Dock = DockStyle.Bottom, Height = 32 };
            btnPrint.Click += btnPrint_Click;
            Controls.Add(txtPrintText);
            Controls.Add(btnPrint);
            ClientSize = new System.Drawing.Size(360, 200);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Takes the printer's protocol number; everything but TSPL prints as ESC/POS.
        /// </summary>
        public void SetIsESC(int tmpfWhichProtocol)
        {
            M_IsESC = tmpfWhichProtocol != BasePrinter.TSPL_PROTOCOL;
        }

        public void SetPrinter(BasePrinter tmpfPrint)
        {
            M_BritetoObj = tmpfPrint;
        }

        private byte[] GetPrintData()
        {
            string[] tmpLines = txtPrintText.Text.Replace("\r", "").Split('\n');
            StringBuilder tmpSb = new StringBuilder();
            if (M_IsESC)
            {
                tmpSb.Append("\x1B@");
                foreach (string tmpLine in tmpLines) tmpSb.Append(tmpLine).Append('\n');
                // ESC d 4: feed 4 lines; GS V 66 0: feed to the cutter and cut.
                tmpSb.Append("\x1B" + "d\x04\x1DV\x42\x00");
            }
            else
            {
                tmpSb.Append("CLS\r\n");
                for (int i = 0; i < tmpLines.Length; i++)
                {
                    tmpSb.AppendFormat("TEXT 20,{0},\"TSS24.BF2\",0,1,1,\"{1}\"\r\n", 20 + i * 30, tmpLines[i].Replace("\"", "\\[\"]"));
                }
                tmpSb.Append("PRINT 1,1\r\n");
            }
            return Encoding.Default.GetBytes(tmpSb.ToString());
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            bool tmpOpenedHere = false;
            try
            {
                if (!M_BritetoObj.IsPortOpen)
                {
                    M_BritetoObj.OpenPort();
                    tmpOpenedHere = true;
                }
                byte[] tmpData = GetPrintData();
                M_BritetoObj.WriteData(tmpData, tmpData.Length);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (tmpOpenedHere && M_BritetoObj.IsPortOpen) M_BritetoObj.ClosePort();
            }
        }
    }

    /// <summary>
    /// The complex test print is the print text dialog, set up from the printer's protocol.
    /// </summary>
    public class FormPrintText2 : FormPrintTextTest
    {
        public FormPrintText2(bool tmpfIsUS)
        {
            Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("btnComplexTest.Text");
        }

        public new void SetPrinter(BasePrinter tmpfPrint)
        {
            SetIsESC(tmpfPrint.iWhichProtocol);
            base.SetPrinter(tmpfPrint);
        }
    }
}
