/*
 * Tests BasePrinter operations against a TP582 StandInPrinter from the StandInTest base. It covers
 * font download packet by packet, queries answered from the device's counters and protocol, and
 * Standard's support list, which is picked by the static company value.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using PrinterStandIn;
using Xunit;

public class PrinterCoreTests : StandInTest
{

    public PrinterCoreTests()
        : base("TP582")
    {
    }

    private static string TempFile(int size)
    {
        string file = Path.GetTempFileName();
        // Fills the file with i * 7 cut to a byte (for example, i = 37 gives 259, stored as 3), so
        // bytes out of order would show up in the comparison.
        File.WriteAllBytes(file, Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray());
        return file;
    }

    [Fact]
    public void DownloadFonts_EveryPacketAcknowledged()
    {
        string file = TempFile(3000);
        int packets = 0;
        // Starts at Error, so a Success here can only have come from a raised event.
        DownloadNoticeEventType last = DownloadNoticeEventType.Error;
        printer.DownloadNotice += (s, e) => { last = e.EventType; if (e.EventType == DownloadNoticeEventType.CompleteOnePacket) packets++; };

        Assert.True(printer.DownloadFonts(file));
        Assert.Equal(DownloadNoticeEventType.Success, last);
        // The number of CompleteOnePacket events must equal the number of packets the device
        // counted.
        Assert.Equal(standIn.FontPackets, packets);
        Assert.Equal(File.ReadAllBytes(file), standIn.Font);
        Assert.False(printer.IsPortOpen);
    }

    [Fact]
    public void Queries_AnswerFromPrinterState()
    {
        // Counter 20 on the device is what the head-length query answers with.
        standIn.Counters[20] = 8000;
        Assert.Equal("TP582", printer.GetPrinterAnyInfo(Command.GET_PRINTER_NAME));
        Assert.Equal("8000", printer.GetPrinterAnyInfo(Command.GET_HEAD_LENGTH));
        standIn.Protocol = "TSPL";
        Assert.Equal(BasePrinter.TSPL_PROTOCOL, printer.QueryProtocol());
    }

    [Fact]
    public void SupportPrinterList_FollowsCompany()
    {
        // Reflection reaches the non-public static property and field that hold the support lists.
        PropertyInfo list = typeof(Standard).GetProperty("SupportPrinterList", BindingFlags.NonPublic | BindingFlags.Static);
        object dascom = typeof(Standard).GetField("DTSupportPrinterList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        try
        {
            Standard.company = OemCompany.DASCOM;
            Assert.Same(dascom, list.GetValue(null));
            Standard.company = OemCompany.BRITETO;
            Assert.Contains("TP582", (string[])list.GetValue(null));
            Assert.NotSame(dascom, list.GetValue(null));
        }
        finally
        {
            // Puts back BRITETO so the static company value doesn't leak into later tests.
            Standard.company = OemCompany.BRITETO;
        }
    }
}
