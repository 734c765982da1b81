using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using PrinterStandIn;
using Xunit;

public class UdstTests
{
    static T Find<T>(Form tmpfForm, string tmpfName) where T : Control
    {
        return (T)tmpfForm.Controls.Find(tmpfName, true)[0];
    }

    static void Run(Action<StandInPrinter, BasePrinter, FormUpDataSpeedDoTest> tmpfTest)
    {
        string log = Path.GetTempFileName();
        StandInPrinter device = new StandInPrinter(0, GlobalPrintConst.GetDef__CModelName_1075(), "ESC", log);
        BasePrinter printer = PrinterUtility.CreatePrinterObject(device.ModelName);
        printer.SetPortsettings(new TCPIPSettings("127.0.0.1", device.Start()));
        FormUpDataSpeedDoTest form = new FormUpDataSpeedDoTest();
        form.SetPrinter(printer);
        form.Show();
        try { tmpfTest(device, printer, form); }
        finally
        {
            form.Close();
            printer.ClosePort();
            device.Stop();
            File.Delete(log);
        }
    }

    [Fact]
    public void StartAsksForTheBytesAndTheTimerAndTheCountedReadsTakeThem()
    {
        Run((device, printer, form) =>
        {
            // A port the caller left open stays open, so the bytes the printer sends wait on it.
            printer.OpenPort();
            Find<TextBox>(form, "txtUdstReadLen").Text = "300";
            Find<TextBox>(form, "txtUdstSpNum").Text = "60000";
            Button start = Find<Button>(form, "btnUdstStart");
            start.PerformClick();
            Assert.Equal("停止", start.Text);

            // One timer read takes its 255 bytes; the counted read after the stop gets the rest.
            typeof(FormUpDataSpeedDoTest).GetMethod("tmUdstStart_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal("300", device.Parameters["queue_print"]);
            start.PerformClick();
            Assert.Equal("开始", start.Text);
            Find<TextBox>(form, "txtUdstReadNum").Text = "1";
            Find<Button>(form, "btnUdstBStart").PerformClick();
            string info = Find<RichTextBox>(form, "rtxtUdstInfo").Text;
            Assert.Contains("第1次,读到字节数:45 ", info);
            Assert.Contains("执行结束", info);
            Assert.True(printer.IsPortOpen);
        });
    }

    [Fact]
    public void AnIntervalBelowOneIsRefusedAndNothingIsSent()
    {
        Run((device, printer, form) =>
        {
            Find<TextBox>(form, "txtUdstSpNum").Text = "0";
            Button start = Find<Button>(form, "btnUdstStart");
            start.PerformClick();
            Assert.Equal("开始", start.Text);
            Assert.Equal("100", Find<TextBox>(form, "txtUdstSpNum").Text);
            Assert.False(printer.IsPortOpen);
        });
    }

    [Fact]
    public void ACountedReadThatCannotOpenThePortLogsTheErrorInPlaceOfADialog()
    {
        Run((device, printer, form) =>
        {
            device.Stop();
            Find<Button>(form, "btnUdstBStart").PerformClick();
            Assert.Contains("ERRNO:20210303_180100", Find<RichTextBox>(form, "rtxtUdstInfo").Text);
            Assert.False(printer.IsPortOpen);
        });
    }
}
