/*
 * Runs the firmware, codepage and stored-image transfers of a TP582 printer object against a
 * StandInPrinter. Each test checks that the bytes the printer assembled or stored equal what the
 * host sent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using PrinterStandIn;
using Xunit;

[Collection("GlobalDevBriteto")]
public class DownloadTests : StandInTest
{

    public DownloadTests()
        : base("TP582")
    {
    }

    [Fact]
    public void DfuOtaPackets_EveryPacketAcknowledged()
    {
        string file = Path.GetTempFileName();
        // The byte value changes from one position to the next, so a lost or reordered packet
        // makes the final comparison with standIn.Firmware fail.
        File.WriteAllBytes(file, Enumerable.Range(0, 2500).Select(i => (byte)(i * 13)).ToArray());
        int packets = 0, counted = -1;
        DownloadNoticeEventType last = DownloadNoticeEventType.Error;
        printer.DownloadNotice += (s, e) =>
        {
            last = e.EventType;
            if (e.EventType == DownloadNoticeEventType.CountPackets) counted = e.TotalPackageCount;
            if (e.EventType == DownloadNoticeEventType.CompleteOnePacket) packets++;
        };

        Assert.True(printer.BritetoDown_Dfu_WithDoOtaInPacket(file));
        Assert.Equal(DownloadNoticeEventType.CompleteDownload, last);
        // More than one packet is required, so the per-packet count below checks acknowledgements
        // for several packets, not just one.
        Assert.True(counted > 1);
        Assert.Equal(counted, packets);
        Assert.Equal(File.ReadAllBytes(file), standIn.Firmware);

        // The BIN transfer sends the same file; it stops with an error and the port closed when
        // the printer gives no body size.
        standIn.Firmware = new byte[0];
        Assert.True(printer.Update_Bin(file));
        Assert.Equal(File.ReadAllBytes(file), standIn.Firmware);
        // Acknowledgements slower than a read are waited for, on the middle and the last packets.
        standIn.Firmware = new byte[0];
        // The printer waits 1000 ms before each acknowledgement, longer than the 300 ms read
        // timeout, so the transfer succeeds only if it keeps waiting past a timed-out read.
        standIn.AckDelay = 1000;
        printer.ReadTimeout = 300;
        Assert.True(printer.Update_Bin(file));
        Assert.Equal(File.ReadAllBytes(file), standIn.Firmware);
        standIn.BodySize = 0;
        // With BodySize set to 0, the update must fail, end on an Error notice and leave the port
        // closed.
        Assert.False(printer.Update_Bin(file));
        Assert.Equal(DownloadNoticeEventType.Error, last);
        Assert.False(printer.IsPortOpen);
    }

    [Fact]
    public void UpdateX1_SequenceByteWrapsAfter255Frames()
    {
        string file = Path.GetTempFileName();
        // The printer's X1Frame restarts the image on frame 1 unless frame 0 came just before it.
        // The whole file comes back only if the sequence byte wraps from 255 to 0 and keeps
        // counting.
        File.WriteAllBytes(file, Enumerable.Range(0, 256 * 1024 + 1).Select(i => (byte)(i * 7)).ToArray());
        Assert.True(printer.Update_X1(file));
        Assert.Equal(File.ReadAllBytes(file), standIn.Firmware);
    }

    [Fact]
    public void Codepage_WrittenValueIsReadBack()
    {
        string tip = "", codepage = "";
        PrinterGDS gds = new PrinterGDS(printer);
        Command_Key keys = new Command_Key(printer);

        // The same printer, gds and keys objects write the value "25" and then read it back.
        Assert.True(GlobalDevBriteto.SetCodepage(GlobalConstVar.CV_NumKey_Int08, "25", printer, gds, keys, ref tip, true, true, false));
        Assert.True(GlobalDevBriteto.GetCodepage(GlobalConstVar.CV_NumKey_Int08, ref codepage, printer, gds, keys, ref tip, true));
        Assert.Equal("25", codepage);
    }

    private class ImagesDialog : FormManageImages
    {
        /// <summary>
        /// Calls the dialog's protected setup, download and print steps directly on one image,
        /// without showing the form.
        /// </summary>
        public bool StoreAndPrintFirst(BasePrinter p, Bitmap picture)
        {
            SetPrinter(p, false, BasePrinter.ESC_PROTOCOL);
            M_Images.Add(ToMonochrome(picture));
            return Action_Download() && Action_Print(1);
        }
    }

    [Fact]
    public void NvImage_StoredAsColumnsAndPrinted()
    {
        // 10 x 5 dots, transparent but for two black dots: 2 bytes wide, one 8-dot unit high.
        Bitmap picture = new Bitmap(10, 5);
        picture.SetPixel(0, 0, Color.Black);
        picture.SetPixel(9, 4, Color.Black);

        Assert.True(new ImagesDialog().StoreAndPrintFirst(printer, picture));
        // The print is recorded asynchronously, so this polls every 100 ms for up to 5 s.
        for (int i = 0; i < 50 && standIn.PrintedNvImages.Count == 0; i++) Thread.Sleep(100);
        Assert.Equal(new[] { 1 }, standIn.PrintedNvImages);
        StandInPrinter.NvImage stored = Assert.Single(standIn.NvImages);
        // 10 dots wide rounds up to 2 bytes and 5 dots high rounds up to one 8-dot unit, so the
        // data holds 2×8 columns of 1 byte each, 16 bytes.
        Assert.Equal(2, stored.X);
        Assert.Equal(1, stored.Y);
        byte[] expected = new byte[16];
        // Dot (0,0) lies in column 0, top bit 0x80. Dot (9,4) lies in column 9, bit 4 from the
        // top, 0x80 >> 4 = 0x08.
        expected[0] = 0x80;
        expected[9] = 0x08;
        Assert.Equal(expected, stored.Data);
    }
}
