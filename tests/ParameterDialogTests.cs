/*
 * Round-trips parameter dialogs. Each test opens a dialog on a fresh StandInPrinter, edits its
 * controls and clicks the write button. It then asserts on what the device stored and opens a new
 * instance of the dialog to see the values read back. Clicks go through PerformClick inside
 * StandInTest.Dismissing, since the forms are shown and may open message boxes. The R42P settings
 * dialog, Form1's code page and the generic protocol dialog are covered.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using BRITETO.PrinterSetting;
using PrinterStandIn;
using Xunit;

[Collection("GlobalDevBriteto")]
public class ParameterDialogTests
{
    [Fact]
    public void R42PWritesDensityAndSpeedAndANewDialogReadsThemBack()
    {
        StandInTest.Run("R42P", (device, printer) =>
        {
            FormSetting_R42P form = new FormSetting_R42P(printer);
            StandInTest.Dismissing(form.Show);
            // On load the dialog must show the device's current print speed key as text.
            Assert.Equal(device.NumKeys[Command_Key.PARA_print_speed][0].ToString(), StandInTest.Find<ComboBox>(form, "cmbPrintSpeed").Text);
            StandInTest.Find<ComboBox>(form, "cmbPrintDensity").SelectedItem = "12";
            StandInTest.Find<ComboBox>(form, "cmbPrintSpeed").SelectedItem = "5";
            // A combo with nothing selected writes nothing, so the printer keeps its baud rate.
            StandInTest.Find<ComboBox>(form, "cmbBaudRate").SelectedIndex = -1;
            StandInTest.Dismissing(StandInTest.Find<Button>(form, "btnWrite").PerformClick);
            Assert.Equal(12, device.NumKeys[Command_Key.PARA_print_density][0]);
            // The baud rate key is expected to still read 1 after the write, because no baud rate
            // was selected.
            Assert.Equal(1, device.NumKeys[Command_Key.PARA_uart_baudrate][0]);

            FormSetting_R42P again = new FormSetting_R42P(printer);
            StandInTest.Dismissing(again.Show);
            Assert.Equal("12", StandInTest.Find<ComboBox>(again, "cmbPrintDensity").Text);
            Assert.Equal("5", StandInTest.Find<ComboBox>(again, "cmbPrintSpeed").Text);
            again.Close();

            // In factory mode a cutter offset out of range is refused with one message.
            GlobalDalnerixVar.IsFactory = true;
            try
            {
                FormSetting_R42P cutter = new FormSetting_R42P(printer);
                StandInTest.Dismissing(cutter.Show);
                // 81 is outside the range factory mode accepts for the cutter offset.
                StandInTest.Find<TextBox>(cutter, "txtCutterDisOffset").Text = "81";
                // Dismissing returns how many message boxes it closed, so exactly one refusal must
                // have been shown.
                Assert.Equal(1, StandInTest.Dismissing(StandInTest.Find<Button>(cutter, "btnWrite").PerformClick));
                cutter.Close();
            }
            finally { GlobalDalnerixVar.IsFactory = false; }
        });
    }

    [Fact]
    public void Form1WritesTheCodePageAndANewDialogReadsItBack()
    {
        StandInTest.Run("TP80B", (device, printer) =>
        {
            Form1 form = new Form1(printer);
            StandInTest.Dismissing(form.Show);
            StandInTest.Find<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            StandInTest.Find<RadioButton>(form, "radioButton1").Checked = true;
            StandInTest.Dismissing(StandInTest.Find<Button>(form, "btnWrite").PerformClick);
            form.Close();
            // Code page index 1 is stored as "950", and radioButton1 as 2 in user setting 23.
            Assert.Equal("950", device.Parameters["code_page"]);
            Assert.Equal(2, device.UserSettings[23]);

            Form1 again = new Form1(printer);
            StandInTest.Dismissing(again.Show);
            Assert.Equal(1, StandInTest.Find<ComboBox>(again, "comboBox1").SelectedIndex);
            Assert.True(StandInTest.Find<RadioButton>(again, "radioButton1").Checked);
            // With no code page selected, none is written.
            StandInTest.Find<ComboBox>(again, "comboBox1").SelectedIndex = -1;
            StandInTest.Dismissing(StandInTest.Find<Button>(again, "btnWrite").PerformClick);
            // With no code page selected, the write leaves the stored "950" as it was.
            Assert.Equal("950", device.Parameters["code_page"]);
            again.Close();
        });
    }

    [Fact]
    public void GenericDialogWritesAProtocolChange()
    {
        StandInTest.Run("TP80A", (device, printer) =>
        {
            FormSetting_Seagull form = new FormSetting_Seagull();
            // The form is told the printer's current protocol before SetPrinter and Show.
            form.WhichProtocol = printer.iWhichProtocol;
            form.SetPrinter(printer);
            StandInTest.Dismissing(form.Show);
            // The controls are found by type, with the first combo and the last button, so this
            // depends on their order in Controls.
            ComboBox protocol = form.Controls.OfType<ComboBox>().First();
            Assert.Equal(GlobalConstVar.CProtocolStr_Esc, protocol.Text);
            protocol.SelectedItem = GlobalConstVar.CProtocolStr_Tspl;
            StandInTest.Dismissing(form.Controls.OfType<Button>().Last().PerformClick);
            form.Close();
            Assert.Equal("TSPL", device.Protocol);
            // Both the device and the form's own WhichProtocol must switch to TSPL.
            Assert.Equal(BasePrinter.TSPL_PROTOCOL, form.WhichProtocol);
        });
    }
}
