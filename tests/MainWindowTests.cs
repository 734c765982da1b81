/*
 * Drives the real main window, built as a normal form, against a StandInPrinter listening on a
 * local TCP port, and checks both what the window shows and what reaches the printer. The
 * constructor starts the printer and creates the shared globals before Open builds the form, and
 * Dispose tears the three down again. Tests select the printer by adding a row to the global
 * printer list that points at the printer's port. They then press buttons and menu items through
 * helpers that close any message boxes and dialogs with timers. Afterwards they read the printer's
 * log file to see which bytes arrived.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.Printer.Settings;
using BRITETO.Printer;
using JalnoTra;
using PrinterStandIn;
using Xunit;

/// <summary>
/// The main window built and shown as Program does it, with a TP80B stand-in in the printer list.
/// </summary>
[Collection("GlobalDevBriteto")]
public class MainWindowTests : IDisposable
{
    private readonly string log = Path.GetTempFileName();
    private readonly StandInPrinter standIn;
    private readonly int port;
    private FormFunctionTest form;

    public MainWindowTests()
    {
        standIn = new StandInPrinter(0, "TP80B", "ESC", log);
        port = standIn.Start();
        GlobalDevBriteto.DoCreate();
        Open();
    }

    private void Open()
    {
        form = new FormFunctionTest(new string[0]);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        standIn.Stop();
        File.Delete(log);
    }

    private T Get<T>(string tmpfName)
    {
        // Reads a private field of the form by name. A misspelt name makes GetField return null,
        // and GetValue then throws.
        return (T)typeof(FormFunctionTest).GetField(tmpfName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// The stand-in's log once it holds tmpfText (it logs on its own thread), or after 3 s.
    /// </summary>
    private string Log(string tmpfText)
    {
        string text = "";
        // Polls 60 times at 50 ms. If the text never appears, the function still returns the full
        // log after 3 s, which is what the DoesNotContain checks rely on.
        for (int i = 0; i < 60 && !text.Contains(tmpfText); i++)
        {
            Thread.Sleep(50);
            text = File.ReadAllText(log, Encoding.ASCII);
        }
        return text;
    }

    private void SelectStandIn()
    {
        SelectStandIn("TP80B");
    }

    private void SelectStandIn(string tmpfModel)
    {
        // Picked from the list as a user does (Mono's list has no text yet while it selects a
        // first row by itself).
        ucPrinterListWithConfigure list = GlobalDevBriteto.MY_ucPrinterListWithConfigure1;
        // The flag is off while the row is added and the selection is cleared to -1. It is on
        // again only for the final assignment of "t1", so that assignment is always a change.
        list.LstPrinter_SelectedIndexChanged_Flag = false;
        list.dtPrinters.Rows.Add("t1", tmpfModel, "TCPIP", "127.0.0.1:" + port);
        list.lstPrinter.SelectedIndex = -1;
        list.LstPrinter_SelectedIndexChanged_Flag = true;
        list.lstPrinter.SelectedValue = "t1";
    }

    /// <summary>
    /// Clicks the button; returns the texts of the message boxes the click showed, each closed
    /// with Yes/OK as soon as it appears.
    /// </summary>
    private List<string> Click(string tmpfButton)
    {
        return Click(Get<Button>(tmpfButton));
    }

    private List<string> Click(Button tmpfButton)
    {
        return Shown(tmpfButton.PerformClick);
    }

    private List<string> Shown(Action tmpfAction)
    {
        List<string> shown = new List<string>();
        // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop of
        // each message box the action opens.
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // The box's text is taken from its private msgbox_text field, and the box is
                // answered Yes so the action can go on.
                shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = DialogResult.Yes;
                f.Close();
            }
        };
        t.Start();
        try
        {
            tmpfAction();
        }
        finally { t.Dispose(); }
        return shown;
    }

    /// <summary>
    /// Runs tmpfOpen, which shows a T modally, and tmpfUse on the T once it shows (its message
    /// boxes closed with Yes/OK); then the T is closed.
    /// </summary>
    private void OnDialog<T>(Action tmpfOpen, Action<T> tmpfUse) where T : Form
    {
        Exception failed = null;
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += delegate
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (dialog == null) return;
            // The timer stops first, so tmpfUse runs once even though the timer would tick again
            // while tmpfUse's own boxes are open.
            t.Stop();
            try { Shown(() => tmpfUse(dialog)); }
            catch (Exception ex) { failed = ex; }
            finally { dialog.Close(); }
        };
        t.Start();
        try { tmpfOpen(); }
        finally { t.Dispose(); }
        if (failed != null) throw failed;
    }

    [Fact]
    public void TheWindowBuildsInTheDefaultEditionAndShowsTheModelButtonsOnceAPrinterIsSelected()
    {
        Assert.Equal(OemCompany.BRITETO, Standard.company);
        Assert.StartsWith("JalnoTra", form.Text);
        Assert.False(Get<ToolStripMenuItem>("mitemTool").Visible);
        Button printConfig = Get<Button>("btnOfMainFm_PrintConfigInfo");
        Assert.True(Get<Panel>("pnlMainB").Visible);
        Assert.False(printConfig.Visible);

        SelectStandIn();
        Assert.Equal("TP80B", GlobalDevBriteto.ModelName);
        // The button must also lie wholly inside the panel's height, not merely be marked visible.
        Assert.True(printConfig.Visible && printConfig.Bottom <= Get<Panel>("pnlMainB").Height);
        Assert.Equal(GlobalLangVar.SLang_All_00210337_11, printConfig.Text);
    }

    [Fact]
    public void ConnectTestSucceedsWithThePrinterAndFailsWithoutIt()
    {
        SelectStandIn();
        Button test = GlobalDevBriteto.MY_ucPrinterListWithConfigure1.btnConnectTest;
        Assert.Equal(new[] { GlobalLang_ResourceMine.connectSuccess }, Click(test));
        standIn.Stop();
        // After Stop, the same click must show exactly one message, and that message must not be
        // the success text.
        Assert.NotEqual(GlobalLang_ResourceMine.connectSuccess, Assert.Single(Click(test)));
    }

    [Fact]
    public void TheNameCheckRefusesAModelThePrinterDoesNotReport()
    {
        SelectStandIn("TP582");
        List<string> shown = Click("btnOfMainFm_PrintConfigInfo");
        Assert.Contains(string.Format(GlobalLangVar.SLang_All_00210008_11, "TP80B", "TP582"), shown);
        // The configuration command never appears in the log, so Log waits the full 3 s before
        // this check runs.
        Assert.DoesNotContain("configguration_page", Log("configguration_page"));
    }

    [Fact]
    public void PrintConfigurationSendsTheLibraryCommandToThePrinter()
    {
        SelectStandIn();
        Assert.Empty(Click("btnOfMainFm_PrintConfigInfo"));
        Assert.Contains("\x1b\x1c& V1 do \"configguration_page\"\r\n", Log("configguration_page"));
    }

    [Fact]
    public void HeadLengthReportsThePrintersRunningLengthInMetres()
    {
        standIn.Counters[20] = 800000; // dot lines of 0.125 mm: 100 m
        SelectStandIn();
        string text = Assert.Single(Click("btnOfMainFm_btnHeadLength"));
        Assert.Equal(GlobalLang_MyResources.HeadLength.Replace("{0}", "100"), text);
    }

    [Fact]
    public void FrontLearnWritesOnThePortTheProtocolQueryLeftOpen()
    {
        SelectStandIn();
        Click("btnOfMainFm_btnFrontLearn");
        // EndsWith requires the learn command to be the last bytes the printer received.
        Assert.EndsWith("ZZZFRONT\r\n", Log("ZZZFRONT"));
    }

    [Fact]
    public void AClickWithoutASelectedPrinterOnlyAsksForOne()
    {
        Assert.Equal(new[] { Get<string>("choicePrinter") }, Click("btnMB2_btnPrinterTest"));
        Assert.Equal(new[] { Get<string>("choicePrinter") }, Shown(Get<ToolStripMenuItem>("mitemBritetoIoTest").PerformClick));
        // Firmware update reports its error instead of dropping it.
        Assert.Single(Click("btnFWUpdate"));
        // Checked at once and without Log: none of the three clicks may have sent anything to the
        // printer.
        Assert.Equal(0, new FileInfo(log).Length);
    }

    [Fact]
    public void TheLanguageMenuClosesTheWindowForTheProgramToReopenItInThatLanguage()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        string curCulture = GlobalConst.CurCulture;
        try
        {
            Get<ToolStripMenuItem>("chineseToolStripMenuItem").PerformClick();
            // The click must mark the program to run again and dispose the window. Open then
            // builds a window whose quit button carries the Chinese text.
            Assert.True(JalnoTra.Program.isRun && form.IsDisposed);
            Open();
            Assert.Equal("退出", Get<Button>("btnQuit").Text);
        }
        finally
        {
            // The click changes the thread cultures and GlobalConst.CurCulture. They are restored
            // here, and the window is rebuilt in that language for Dispose and for later tests in
            // the collection.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            GlobalConst.CurCulture = curCulture;
            form.Dispose();
            Open();
        }
    }

    [Fact]
    public void TheProtocolTestEditionSendsATypedCommandToTheSelectedPrinterAndShowsItsReply()
    {
        form.Dispose();
        Standard.company = OemCompany.PtcTstA;
        try
        {
            Open();
            Panel panel = FormMain_PtcTstA.GFrmMain_PtcTstA.pnlMain;
            // The send button stays disabled until a printer is selected.
            Assert.False(panel.Controls.OfType<Button>().First().Enabled);
            SelectStandIn();
            Assert.Same(form, panel.Parent);
            TextBox replies = panel.Controls.OfType<TextBox>().Last();
            panel.Controls.OfType<TextBox>().First().Text = "10 04 01";
            panel.Controls.OfType<Button>().First().PerformClick();
            // The reply box shows the sent bytes after "> " and the printer's answer after "< ",
            // one line each. The log must hold exactly those three bytes.
            Assert.Equal("> 10 04 01\r\n< 12\r\n", replies.Text);
            Assert.Equal("\x10\x04\x01", Log("\x10\x04\x01"));
        }
        finally { Standard.company = OemCompany.BRITETO; }
    }

    [Fact]
    public void PrintTextPrintsTheDialogsLines()
    {
        SelectStandIn();
        // The dialog is opened through Click, so message boxes shown while it opens are closed as
        // well.
        OnDialog<FormPrintTextTest>(() => Click("btnOfMainFm_PrintText"), d => StandInTest.Find<Button>(d, "btnPrint").PerformClick());
        Assert.Contains("ABCDEFGHIJKLMNOPQRSTUVWXYZ\nabcdefghijklmnopqrstuvwxyz\n0123456789\n", Log("0123456789\n"));
    }

    [Fact]
    public void TheConfigurationSetDialogWritesTheBluetoothModeAndANewOneReadsItBack()
    {
        SelectStandIn();
        ToolStripMenuItem item = Get<ToolStripMenuItem>("mitemCfgSet");
        string chosen = null;
        OnDialog<FormBritetoConfigurationSet>(item.PerformClick, d =>
        {
            ComboBox bt = StandInTest.Find<ComboBox>(d, "cmbBritetoCfgBt");
            // Moves to the next Bluetooth mode, wrapping from the last entry back to the first, so
            // the written value always differs from the one read.
            bt.SelectedIndex = (bt.SelectedIndex + 1) % bt.Items.Count;
            chosen = bt.Text;
            StandInTest.Find<Button>(d, "btnSet").PerformClick();
        });
        // A second, freshly opened dialog must show the mode the first one wrote.
        OnDialog<FormBritetoConfigurationSet>(item.PerformClick, d => Assert.Equal(chosen, StandInTest.Find<ComboBox>(d, "cmbBritetoCfgBt").Text));
    }

    [Fact]
    public void TheCommandsTestShowsThePrintersReplyAndReportsACommandItCannotRead()
    {
        SelectStandIn();
        string shown = null;
        OnDialog<BRITETO.Utility.FormCommands>(Get<ToolStripMenuItem>("mitemCommandsTest").PerformClick, d =>
        {
            Button send = d.Controls.OfType<Button>().First();
            // The first send uses the box's default command. The second send uses "zz", which is
            // not a hex byte list.
            send.PerformClick();
            d.Controls.OfType<TextBox>().First().Text = "zz";
            send.PerformClick();
            shown = d.Controls.OfType<TextBox>().Last().Text;
        });
        Assert.StartsWith("> 10 04 01\r\n< 12\r\n", shown);
        // The output must begin with the first exchange and have more after it, the report for
        // "zz". The log holding only the first command shows that "zz" sent nothing.
        Assert.NotEqual("> 10 04 01\r\n< 12\r\n", shown);
        Assert.Equal("\x10\x04\x01", Log("\x10\x04\x01"));
    }
}
