/*
 * Drives FormUpDataSpeedDoTest against a StandInPrinter of the model GetDef__CModelName_1075
 * returns, using the printer and Find from StandInTest. Open shows the form with the printer
 * already set. The first test runs a timer read and a counted read, the second checks that a zero
 * interval is refused, and the third checks the log entry when the port can't be opened.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BRITETO.Printer;
using Xunit;

public class UdstTests : StandInTest
{
    public UdstTests()
        : base(GlobalPrintConst.GetDef__CModelName_1075())
    {
    }

    private FormUpDataSpeedDoTest Open()
    {
        FormUpDataSpeedDoTest form = new FormUpDataSpeedDoTest();
        form.SetPrinter(printer);
        // The form is shown so its controls load; the base class still owns the printer and closes
        // its port afterwards.
        form.Show();
        return form;
    }

    [Fact]
    public void StartAsksForTheBytesAndTheTimerAndTheCountedReadsTakeThem()
    {
        using (FormUpDataSpeedDoTest form = Open())
        {
            // A port the caller left open stays open, so the bytes the printer sends wait on it.
            printer.OpenPort();
            Find<TextBox>(form, "txtUdstReadLen").Text = "300";
            Find<TextBox>(form, "txtUdstSpNum").Text = "60000";
            Button start = Find<Button>(form, "btnUdstStart");
            // Start sends the read length and switches the button caption from its start text to
            // its stop text.
            start.PerformClick();
            Assert.Equal("停止", start.Text);

            // A timer read takes as many bytes as the read length box asks for and logs the count;
            // the counted read after the stop gets the rest.
            Find<TextBox>(form, "txtUdstReadLen").Text = "200";
            // Reflection calls the private tick handler so one timer read runs now, instead of
            // waiting out the 60000 interval.
            typeof(FormUpDataSpeedDoTest).GetMethod("tmUdstStart_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // The device recorded 300, the read length the box held when Start was clicked.
            Assert.Equal("300", standIn.Parameters["queue_print"]);
            Assert.Contains("读到字节数:200 ", Find<RichTextBox>(form, "rtxtUdstInfo").Text);
            start.PerformClick();
            Assert.Equal("开始", start.Text);
            Find<TextBox>(form, "txtUdstReadNum").Text = "1";
            Find<Button>(form, "btnUdstBStart").PerformClick();
            string info = Find<RichTextBox>(form, "rtxtUdstInfo").Text;
            // The device sent 300 bytes and the timer read took 200, which leaves 100 for the
            // counted read.
            Assert.Contains("第1次,读到字节数:100 ", info);
            Assert.Contains("执行结束", info);
            Assert.True(printer.IsPortOpen);
        }
    }

    [Fact]
    public void AnIntervalBelowOneIsRefusedAndNothingIsSent()
    {
        using (FormUpDataSpeedDoTest form = Open())
        {
            Find<TextBox>(form, "txtUdstSpNum").Text = "0";
            Button start = Find<Button>(form, "btnUdstStart");
            start.PerformClick();
            Assert.Equal("开始", start.Text);
            // A refused interval is replaced with 100, and the button keeps its start caption.
            Assert.Equal("100", Find<TextBox>(form, "txtUdstSpNum").Text);
            Find<TextBox>(form, "txtUdstSpNum").Text = "0";
            start.PerformClick();
            Assert.Equal("100", Find<TextBox>(form, "txtUdstSpNum").Text);
            // The label keeps its text, and the port is never opened.
            Assert.Equal("读取次数：", Find<Control>(form, "txtLbl_UdstReadNum").Text);
            Assert.False(printer.IsPortOpen);
        }
    }

    [Fact]
    public void ACountedReadThatCannotOpenThePortLogsTheErrorInPlaceOfADialog()
    {
        using (FormUpDataSpeedDoTest form = Open())
        {
            // Stopping the device first makes the counted read fail to open its port, so the error
            // code has to appear in the info box.
            standIn.Stop();
            Find<Button>(form, "btnUdstBStart").PerformClick();
            Assert.Contains("ERRNO:20210303_180100", Find<RichTextBox>(form, "rtxtUdstInfo").Text);
            Assert.False(printer.IsPortOpen);
        }
    }
}
