/*
 * Tests TCPIPPortObject directly, with no printer object in between: first against a running
 * StandInPrinter, then against a loopback port where nothing listens.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BRITETO.EntLib.Ports;
using PrinterStandIn;
using Xunit;

public class PortTests
{
    [Fact]
    public void WrittenBytesReachThePrinterAndItsStatusIsReadBack()
    {
        string log = Path.GetTempFileName();
        StandInPrinter printer = new StandInPrinter(0, "TP80A", "ESC", log);
        // Start returns the TCP port the device listens on, which the settings then use.
        TCPIPPortObject port = new TCPIPPortObject(new TCPIPSettings("127.0.0.1", printer.Start()));
        try
        {
            // The device replies to this job with a single byte, 0x12, and writes the job bytes to
            // the log unchanged.
            byte[] job = { 0x1B, 0x39, 0x46, 0x41, 0x42, 0x0A, 0x10, 0x04, 0x01 };
            port.OpenPort();
            port.WriteData(job, 0, job.Length);
            byte[] reply = new byte[4];
            // ReadData returns how many bytes it read; only one of the four requested bytes may
            // arrive.
            Assert.Equal(1, port.ReadData(reply, 0, 4));
            Assert.Equal(0x12, reply[0]);
            Assert.Equal(job, File.ReadAllBytes(log));
        }
        finally
        {
            // Closes the port, stops the device and deletes the log even when an assert fails.
            port.ClosePort();
            printer.Stop();
            File.Delete(log);
        }
    }

    [Fact]
    public void OpenThePortWhereNothingListensReportsFailure()
    {
        // Binding to port 0 makes the OS pick a free port; stopping the listener releases it, so
        // the connection below is expected to find nothing listening.
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int free = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        IPort port = new TCPIPPortObject(new TCPIPSettings("127.0.0.1", free));
        int state = 0;
        string message = "", writeCmdMessage = "";
        port.OpenThePort(false, ref state, ref message, ref writeCmdMessage);
        // Any state but 1 counts as a failed open, and the failure must also leave a message in
        // writeCmdMessage.
        Assert.NotEqual(1, state);
        Assert.False(port.IsOpen);
        Assert.NotEqual("", writeCmdMessage);
    }
}
