using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using PrinterStandIn;

/// <summary>
/// A printer object of the model, on TCP/IP to a new in-process stand-in; closed and stopped
/// after each test.
/// </summary>
public abstract class StandInTest : IDisposable
{
    protected readonly StandInPrinter standIn;
    protected readonly BasePrinter printer;

    protected StandInTest(string tmpfModel)
    {
        standIn = new StandInPrinter(0, tmpfModel, "ESC", Path.GetTempFileName());
        int port = standIn.Start();
        printer = PrinterUtility.CreatePrinterObject(tmpfModel);
        printer.SetPortsettings(new TCPIPSettings("127.0.0.1", port));
    }

    public void Dispose()
    {
        printer.ClosePort();
        standIn.Stop();
    }

    /// <summary>
    /// Runs the test with a printer object on a stand-in of its own.
    /// </summary>
    public static void Run(string tmpfModel, Action<StandInPrinter, BasePrinter> tmpfTest)
    {
        string log = Path.GetTempFileName();
        StandInPrinter device = new StandInPrinter(0, tmpfModel, "ESC", log);
        BasePrinter printer = PrinterUtility.CreatePrinterObject(tmpfModel);
        printer.SetPortsettings(new TCPIPSettings("127.0.0.1", device.Start()));
        try { tmpfTest(device, printer); }
        finally
        {
            device.Stop();
            File.Delete(log);
        }
    }

    /// <summary>
    /// Runs the action while every message box it opens is closed as soon as it shows; returns
    /// how many were closed.
    /// </summary>
    public static int Dismissing(Action tmpfAction)
    {
        int closed = 0;
        Timer t = new Timer { Interval = 100 };
        t.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()) { f.Close(); closed++; }
        };
        t.Start();
        try { tmpfAction(); }
        finally { t.Dispose(); }
        return closed;
    }

    public static T Find<T>(Form tmpfForm, string tmpfName) where T : Control
    {
        return (T)tmpfForm.Controls.Find(tmpfName, true)[0];
    }
}
