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
    /// <summary>
    /// Runs the action while every message box it opens is closed as soon as it shows.
    /// </summary>
    static void Dismissing(Action tmpfAction)
    {
        Timer t = new Timer { Interval = 100 };
        t.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) f.Close();
        };
        t.Start();
        try { tmpfAction(); }
        finally { t.Dispose(); }
    }

    static T Find<T>(Form tmpfForm, string tmpfName) where T : Control
    {
        return (T)tmpfForm.Controls.Find(tmpfName, true)[0];
    }

    [Fact]
    public void R42PWritesDensityAndSpeedAndANewDialogReadsThemBack()
    {
        StandInTest.Run("R42P", (device, printer) =>
        {
            FormSetting_R42P form = new FormSetting_R42P(printer);
            Dismissing(form.Show);
            Assert.Equal(device.NumKeys[Command_Key.PARA_print_speed][0].ToString(), Find<ComboBox>(form, "cmbPrintSpeed").Text);
            Find<ComboBox>(form, "cmbPrintDensity").SelectedItem = "12";
            Find<ComboBox>(form, "cmbPrintSpeed").SelectedItem = "5";
            Dismissing(Find<Button>(form, "btnWrite").PerformClick);
            Assert.Equal(12, device.NumKeys[Command_Key.PARA_print_density][0]);

            FormSetting_R42P again = new FormSetting_R42P(printer);
            Dismissing(again.Show);
            Assert.Equal("12", Find<ComboBox>(again, "cmbPrintDensity").Text);
            Assert.Equal("5", Find<ComboBox>(again, "cmbPrintSpeed").Text);
            again.Close();
        });
    }

    [Fact]
    public void Form1WritesTheCodePageAndANewDialogReadsItBack()
    {
        StandInTest.Run("TP80B", (device, printer) =>
        {
            Form1 form = new Form1(printer);
            Dismissing(form.Show);
            Find<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            Find<RadioButton>(form, "radioButton1").Checked = true;
            Dismissing(Find<Button>(form, "btnWrite").PerformClick);
            form.Close();
            Assert.Equal("950", device.Parameters["code_page"]);
            Assert.Equal(2, device.UserSettings[23]);

            Form1 again = new Form1(printer);
            Dismissing(again.Show);
            Assert.Equal(1, Find<ComboBox>(again, "comboBox1").SelectedIndex);
            Assert.True(Find<RadioButton>(again, "radioButton1").Checked);
            again.Close();
        });
    }

    [Fact]
    public void GenericDialogWritesAProtocolChange()
    {
        StandInTest.Run("TP80A", (device, printer) =>
        {
            FormSetting_Seagull form = new FormSetting_Seagull();
            form.WhichProtocol = printer.iWhichProtocol;
            form.SetPrinter(printer);
            Dismissing(form.Show);
            ComboBox protocol = form.Controls.OfType<ComboBox>().First();
            Assert.Equal(GlobalConstVar.CProtocolStr_Esc, protocol.Text);
            protocol.SelectedItem = GlobalConstVar.CProtocolStr_Tspl;
            Dismissing(form.Controls.OfType<Button>().Last().PerformClick);
            form.Close();
            Assert.Equal("TSPL", device.Protocol);
            Assert.Equal(BasePrinter.TSPL_PROTOCOL, form.WhichProtocol);
        });
    }
}
