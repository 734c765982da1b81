using System;
using System.Windows.Forms;
using BRITETO.Printer;

namespace BRITETO.Utility
{
    /// <summary>
    /// Commands test: the hex bytes typed are sent to the printer and its reply is shown in hex.
    /// </summary>
    public class FormCommands : Form
    {
        private BasePrinter printer;
        private TextBox txtCmd = new TextBox();
        private TextBox txtRes = new TextBox();
        private Button btnSend = new Button();

        public FormCommands()
        {
            Text = GlobalLangVar.SLang_All_00210103_11;
            ClientSize = new System.Drawing.Size(420, 230);
            txtCmd.SetBounds(12, 12, 300, 24);
            txtCmd.Text = "10 04 01";
            btnSend.SetBounds(320, 10, 88, 28);
            btnSend.Text = BRITETO.Printer.PrinterConfigure.ResourceMine.Send;
            btnSend.Click += btnSend_Click;
            // Send stays disabled until SetPrinter gets a printer, because the click handler uses
            // the printer without checking for null.
            btnSend.Enabled = false;
            txtRes.SetBounds(12, 46, 396, 172);
            txtRes.Multiline = true;
            txtRes.ReadOnly = true;
            txtRes.ScrollBars = ScrollBars.Vertical;
            Controls.AddRange(new Control[] { txtCmd, btnSend, txtRes });
        }

        public void SetPrinter(BasePrinter tmpfPrinter)
        {
            printer = tmpfPrinter;
            btnSend.Enabled = printer != null;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The byte count from the same text sizes the parse.
                byte[] tmpvCmd = GlobalCmnVar.HexadecimalStr2Bytes(txtCmd.Text, GlobalCmnVar.GetHexadecimalStrNum(txtCmd.Text));
                // The reply is read into a fixed 1024-byte buffer; only the tmpvLen bytes read are
                // shown.
                byte[] tmpvRes = new byte[1024];
                if (!printer.IsPortOpen)
                {
                    // The finally block closes the port after every send, including a port that
                    // was already open before the click.
                    printer.OpenPort();
                }
                printer.WriteData(tmpvCmd, tmpvCmd.Length);
                int tmpvLen = printer.ReadData(ref tmpvRes, 0, tmpvRes.Length);
                txtRes.AppendText("> " + GlobalCmnVar.Bytes2HexadecimalStr(tmpvCmd) + "\r\n< " + GlobalCmnVar.Bytes2HexadecimalStrWithOffset(tmpvRes, 0, tmpvLen) + "\r\n");
            }
            catch (Exception ex)
            {
                // A failure in parsing, writing or reading goes into the log instead of a message
                // box, and the port is still closed.
                txtRes.AppendText(ex.Message + "\r\n");
            }
            finally
            {
                if (printer != null && printer.IsPortOpen)
                {
                    printer.ClosePort();
                }
            }
        }
    }
}
