using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace JalnoTra
{
    /// <summary>
    /// Window of Help / Help Documentation (a menu the main window keeps hidden), titled in the
    /// culture it is given. The help text itself is not part of this program.
    /// </summary>
    public class FormPrinterTestHelp : Form
    {
        public FormPrinterTestHelp(string tmpfCulture)
        {
            Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("helpDocumentationToolStripMenuItem.Text", CultureInfo.GetCultureInfo(tmpfCulture));
        }
    }

    /// <summary>
    /// Window of Help / About: the program's name and version.
    /// </summary>
    public class FormPrinterTestAbout : Form
    {
        public FormPrinterTestAbout()
        {
            Text = new ComponentResourceManager(typeof(FormFunctionTest)).GetString("aboutToolStripMenuItem.Text");
            Label tmpvLbl = new Label();
            tmpvLbl.Dock = DockStyle.Fill;
            tmpvLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            tmpvLbl.Text = Application.ProductName + " " + Application.ProductVersion;
            Controls.Add(tmpvLbl);
            Size = new System.Drawing.Size(300, 150);
        }
    }
}
