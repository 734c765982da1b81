/*
 * Builds the printer-list control: a DataTable of printers loaded from and saved to an XML file, a
 * drop-down bound to it, and editors for model, port type and port setting. Adding checks the
 * editors, turns them into an IPortSettings and stores its configure string in a new row with a
 * fresh GUID; deleting removes the selected row. Every list change writes the file and then takes
 * the same path as a selection change, which marks the cached port stale, updates the buttons and
 * raises PrinterListChanged. Callers read the selection back through GetCurrentPortSettings and
 * GetCurrentPortObject, which parse the stored row again.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.EntLib.Ports.DeviceInfo;
using BRITETO.Printer;
using BRITETO.Printer.PrinterConfigure;

namespace BRITETO.ControlsInfo.Res
{
    /// <summary>
    /// The printer list and its port configuration. One row of dtPrinters is one printer;
    /// lstPrinter shows "Model | PortType | PortSetting" and its value is the row ID. The list is
    /// kept in PrinterList.xml beside the exe.
    /// </summary>
    public class ucPrinterListWithConfigure : UserControl
    {
        #region 成员
        public ComboBox lstPrinter;
        public Button btnConnectTest;
        public DataTable dtPrinters;

        private Label lblPrinter, lblSetting1, lblSetting2;
        private ComboBox cmbModel, cmbPortType, cmbSetting1, cmbSetting2;
        private Button btnAdd, btnDelete;

        /// <summary>
        /// Cached port handed out by GetCurrentPortObject; it is replaced when BritetoParaChanged
        /// is set, and the old one is closed first if it is still open.
        /// </summary>
        private IPort M_PortObj = null;
        /// <summary>
        /// Fixed once per process from the startup folder; the constructor's load and every save
        /// use this path.
        /// </summary>
        private static readonly string M_FileName = Path.Combine(Application.StartupPath, "PrinterList.xml");

        /// <summary>
        /// Raised when the list or the selected printer changes.
        /// </summary>
        public event EventHandler PrinterListChanged;

        /// <summary>
        /// While false, a change of the selection raises no PrinterListChanged.
        /// </summary>
        public bool LstPrinter_SelectedIndexChanged_Flag { get; set; } = true;

        /// <summary>
        /// The port settings changed since the last GetCurrentPortObject: the next call builds a
        /// new port object.
        /// </summary>
        public bool BritetoParaChanged { get; set; } = true;

        /// <summary>
        /// False when the selected model cannot answer a connect test.
        /// </summary>
        public bool CanCheckConnected { get; set; } = true;
        #endregion

        #region 构造
        public ucPrinterListWithConfigure()
        {
            dtPrinters = new DataTable("Printer");
            dtPrinters.Columns.Add("ID", typeof(string));
            dtPrinters.Columns.Add("Model", typeof(string));
            dtPrinters.Columns.Add("PortType", typeof(string));
            dtPrinters.Columns.Add("PortSetting", typeof(string));
            // Expression column computed from the other three columns and used as the list's
            // display text; for that reason adding refuses a setting that contains "|".
            dtPrinters.Columns.Add("Text", typeof(string), "Model + ' | ' + PortType + ' | ' + PortSetting");
            try
            {
                // ReadXml fills the columns defined above; a missing file leaves the table empty.
                if (File.Exists(M_FileName)) dtPrinters.ReadXml(M_FileName);
            }
            catch (Exception)
            {
                // An unreadable file gives an empty list instead of a failed constructor, and rows
                // read before the error are dropped as well.
                dtPrinters.Clear();
            }

            lblPrinter = NewLabel(ResourceMine.Printer);
            lstPrinter = new ComboBox();
            lstPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            lstPrinter.Width = 280;
            btnDelete = NewButton(ResourceMine.Delete, btnDelete_Click);
            btnConnectTest = NewButton(ResourceMine.ConnectTest, btnConnectTest_Click);
            btnConnectTest.Width = 100;

            cmbModel = new ComboBox();
            cmbModel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbModel.Width = 110;
            // Empty names are skipped and the first remaining model is preselected; with none, the
            // model box stays empty and adding is refused.
            foreach (string tmpvModel in Standard.SupportPrinterList)
            {
                if (!string.IsNullOrEmpty(tmpvModel)) cmbModel.Items.Add(tmpvModel);
            }
            if (cmbModel.Items.Count > 0) cmbModel.SelectedIndex = 0;
            cmbPortType = new ComboBox();
            cmbPortType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPortType.Width = 65;
            cmbPortType.Items.AddRange(new object[] { "TCPIP", "COM", "LPT", "USB" });
            lblSetting1 = NewLabel("");
            cmbSetting1 = new ComboBox();
            cmbSetting1.Width = 130;
            lblSetting2 = NewLabel("");
            cmbSetting2 = new ComboBox();
            cmbSetting2.Width = 70;
            btnAdd = NewButton(ResourceMine.Add, btnAdd_Click);
            // The handler is attached before SelectedIndex is set, so it runs now and fills the
            // labels and defaults for TCPIP; the setting controls it touches must already exist.
            cmbPortType.SelectedIndexChanged += cmbPortType_SelectedIndexChanged;
            cmbPortType.SelectedIndex = 0;

            // Docked rows stack from the last added at the top.
            Controls.Add(NewRow(lblSetting2, cmbSetting2, btnAdd, btnConnectTest));
            Controls.Add(NewRow(cmbModel, cmbPortType, lblSetting1, cmbSetting1));
            Controls.Add(NewRow(lblPrinter, lstPrinter, btnDelete));
            Size = new Size(436, 100);

            // Its own binding context fills the list at once, so Text and SelectedValue are valid
            // before the control is placed on a form.
            lstPrinter.BindingContext = new BindingContext();
            lstPrinter.DisplayMember = "Text";
            lstPrinter.ValueMember = "ID";
            lstPrinter.DataSource = dtPrinters;
            // Attached only after binding, so the selection made while the loaded rows are bound
            // raises no PrinterListChanged.
            lstPrinter.SelectedIndexChanged += lstPrinter_SelectedIndexChanged;
            // With rows loaded, binding selects the first one and Delete is enabled; an empty
            // table leaves it disabled.
            btnDelete.Enabled = SelectedPrinter();
        }

        private static Label NewLabel(string tmpfText)
        {
            Label tmpvLbl = new Label();
            tmpvLbl.Text = tmpfText;
            tmpvLbl.AutoSize = true;
            tmpvLbl.Margin = new Padding(3, 7, 0, 0);
            return tmpvLbl;
        }

        private static Button NewButton(string tmpfText, EventHandler tmpfClick)
        {
            Button tmpvBtn = new Button();
            tmpvBtn.Text = tmpfText;
            tmpvBtn.UseVisualStyleBackColor = true;
            tmpvBtn.Click += tmpfClick;
            return tmpvBtn;
        }

        /// <summary>
        /// Each row is a fixed-height strip docked to the top that does not wrap, so controls wider
        /// than the row are cut off instead of moving to a new line.
        /// </summary>
        private static FlowLayoutPanel NewRow(params Control[] tmpfCtls)
        {
            FlowLayoutPanel tmpvPnl = new FlowLayoutPanel();
            tmpvPnl.Dock = DockStyle.Top;
            tmpvPnl.Height = 30;
            tmpvPnl.WrapContents = false;
            tmpvPnl.Controls.AddRange(tmpfCtls);
            return tmpvPnl;
        }
        #endregion

        #region 当前打印机
        public bool SelectedPrinter()
        {
            // True only when an item is selected and it yields an ID; an empty list gives false.
            return lstPrinter.SelectedIndex >= 0 && lstPrinter.SelectedValue != null;
        }

        private DataRow GetCurrentRow()
        {
            if (!SelectedPrinter()) return null;
            // The row is found by ID, not by index; single quotes are doubled for the filter, so
            // an ID a'b is matched as 'a''b'. With duplicate IDs the first match is returned.
            DataRow[] tmpvRows = dtPrinters.Select("ID='" + lstPrinter.SelectedValue.ToString().Replace("'", "''") + "'");
            return tmpvRows.Length > 0 ? tmpvRows[0] : null;
        }

        public string GetCurrentPrinterType()
        {
            DataRow tmpvRow = GetCurrentRow();
            return tmpvRow == null ? "" : tmpvRow["Model"].ToString();
        }

        /// <summary>
        /// Null when no printer is selected. TCPIP and COM settings are kept as "address:port" and
        /// "name:baud", LPT as the device path, USB as the device name.
        /// </summary>
        public IPortSettings GetCurrentPortSettings()
        {
            DataRow tmpvRow = GetCurrentRow();
            if (tmpvRow == null) return null;
            string tmpvSet = tmpvRow["PortSetting"].ToString();
            // LastIndexOf keeps any earlier colons in the name: "/dev/ttyS0:9600" splits into
            // "/dev/ttyS0" and 9600.
            int tmpvColon = tmpvSet.LastIndexOf(':');
            switch (tmpvRow["PortType"].ToString())
            {
                // A TCPIP or COM value without a colon gives -1, so Substring throws; a
                // non-numeric tail makes int.Parse throw.
                case "TCPIP": return new TCPIPSettings(tmpvSet.Substring(0, tmpvColon), int.Parse(tmpvSet.Substring(tmpvColon + 1)));
                case "COM": return new SerialPortSettings(tmpvSet.Substring(0, tmpvColon), int.Parse(tmpvSet.Substring(tmpvColon + 1)));
                case "LPT": return new LPTSettings(tmpvSet);
                // Any port type other than the three above, USB included, is read as a USB device
                // name with IsUsbLPT false.
                default: return new USBSettings(tmpvSet, false);
            }
        }

        /// <summary>
        /// The same port object is handed out again until the selection or the list changes.
        /// </summary>
        public IPort GetCurrentPortObject()
        {
            if (BritetoParaChanged || M_PortObj == null)
            {
                if (M_PortObj != null && M_PortObj.IsOpen) M_PortObj.ClosePort();
                // With no printer selected the settings are null and the factory throws
                // ArgumentException; the flag then stays set, so the next call tries again.
                M_PortObj = PortUtility.CreatePortObjectFromPortSettins(GetCurrentPortSettings());
                BritetoParaChanged = false;
            }
            return M_PortObj;
        }
        #endregion

        #region 列表操作
        /// <summary>
        /// Saves the list, then reports the change once.
        /// </summary>
        private void Act_ListChanged()
        {
            try
            {
                dtPrinters.WriteXml(M_FileName, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                // A failed save is only reported; the in-memory list and the change notification
                // still go ahead.
                MessageBox.Show(ex.Message);
            }
            Act_SelectionChanged();
        }

        private void Act_SelectionChanged()
        {
            // Marks the cached port stale without closing it; GetCurrentPortObject closes and
            // replaces it on its next call.
            BritetoParaChanged = true;
            btnDelete.Enabled = btnConnectTest.Enabled = SelectedPrinter();
            if (PrinterListChanged != null) PrinterListChanged(this, EventArgs.Empty);
        }

        private void lstPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turned off while Add or Delete change rows, so each of them raises a single event
            // through Act_ListChanged.
            if (LstPrinter_SelectedIndexChanged_Flag) Act_SelectionChanged();
        }

        private void cmbPortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tmpvType = cmbPortType.Text;
            cmbSetting1.Items.Clear();
            cmbSetting2.Items.Clear();
            cmbSetting1.Text = "";
            cmbSetting2.Text = "";
            // The second setting (port or baud rate) exists only for TCPIP and COM; while it is
            // hidden, btnAdd_Click also skips checking it.
            lblSetting2.Visible = cmbSetting2.Visible = (tmpvType == "TCPIP" || tmpvType == "COM");
            if (tmpvType == "TCPIP")
            {
                lblSetting1.Text = GlobalLangVar.SLang_All_00010029_11;
                lblSetting2.Text = ResourceMine.Port;
                cmbSetting2.Text = "9100";
            }
            else if (tmpvType == "COM")
            {
                lblSetting1.Text = GlobalLangVar.SLang_All_00210190_11;
                lblSetting2.Text = ResourceMine.BaudRate;
                // Lists the serial ports present when the type is chosen; a port attached later
                // appears only after the type is chosen again.
                cmbSetting1.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
                cmbSetting2.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
                cmbSetting2.Text = "9600";
            }
            else
            {
                // LPT and USB take one free-text value: a device path or a device name.
                lblSetting1.Text = (tmpvType == "LPT") ? ResourceMine.DevicePath : ResourceMine.DeviceName;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string tmpvType = cmbPortType.Text;
            string tmpvSet1 = cmbSetting1.Text.Trim();
            int tmpvSet2 = 0;
            // Refuses an empty model or first setting, a "|" in the first setting, and, while the
            // second box is shown, anything but a positive integer; for example a baud rate of "0"
            // is refused.
            if (cmbModel.Text == "" || tmpvSet1 == "" || tmpvSet1.Contains("|")
                || (cmbSetting2.Visible && !(int.TryParse(cmbSetting2.Text.Trim(), out tmpvSet2) && tmpvSet2 > 0)))
            {
                MessageBox.Show(GlobalLang_ResourceMine.parameterError);
                return;
            }
            IPortSettings tmpvSettings;
            if (tmpvType == "TCPIP") tmpvSettings = new TCPIPSettings(tmpvSet1, tmpvSet2);
            else if (tmpvType == "COM") tmpvSettings = new SerialPortSettings(tmpvSet1, tmpvSet2);
            else if (tmpvType == "LPT") tmpvSettings = new LPTSettings(tmpvSet1);
            else tmpvSettings = new USBSettings(tmpvSet1, false);

            // 32 hex digits without dashes; the fresh ID keeps two entries with the same model and
            // port apart.
            string tmpvID = Guid.NewGuid().ToString("N");
            // The flag is saved and restored, not set back to true, so a caller that turned events
            // off keeps them off.
            bool tmpvFlag = LstPrinter_SelectedIndexChanged_Flag;
            LstPrinter_SelectedIndexChanged_Flag = false;
            // Stored as the configure string; for example COM3 at 9600 baud becomes "COM3:9600",
            // which GetCurrentPortSettings splits again at the last colon.
            dtPrinters.Rows.Add(tmpvID, cmbModel.Text, tmpvType, tmpvSettings.GenConfigureString());
            lstPrinter.SelectedValue = tmpvID;
            LstPrinter_SelectedIndexChanged_Flag = tmpvFlag;
            // Saves, marks the port stale for the new selection and raises PrinterListChanged
            // once.
            Act_ListChanged();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataRow tmpvRow = GetCurrentRow();
            if (tmpvRow == null) return;
            bool tmpvFlag = LstPrinter_SelectedIndexChanged_Flag;
            LstPrinter_SelectedIndexChanged_Flag = false;
            dtPrinters.Rows.Remove(tmpvRow);
            // The first remaining printer is selected; with none left the selection is empty and
            // Act_SelectionChanged disables both buttons.
            if (lstPrinter.Items.Count > 0) lstPrinter.SelectedIndex = 0;
            LstPrinter_SelectedIndexChanged_Flag = tmpvFlag;
            Act_ListChanged();
        }

        /// <summary>
        /// Runs GlobalDevBriteto.GetConnectTest on the selected printer and shows its result.
        /// </summary>
        private void btnConnectTest_Click(object sender, EventArgs e)
        {
            if (!SelectedPrinter()) return;
            if (!CanCheckConnected)
            {
                MessageBox.Show(GlobalLangVar.SLang_All_00210257_11);
                return;
            }
            string tmpvMsg = "";
            bool tmpvOk = false;
            // The cursor is restored in finally even when the test throws; the exception then
            // still reaches the caller.
            Cursor = Cursors.WaitCursor;
            try
            {
                tmpvOk = GlobalDevBriteto.GetConnectTest(ref tmpvMsg, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // A failure shows the test's own message when it gave one, and a general failure text
            // otherwise.
            MessageBox.Show(tmpvOk ? GlobalLang_ResourceMine.connectSuccess : (tmpvMsg != "" ? tmpvMsg : GlobalLang_ResourceMine.connectFailure));
        }
        #endregion
    }
}
