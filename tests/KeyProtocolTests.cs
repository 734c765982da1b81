/*
 * Exercises the raw GlobalDevBriteto parameter-block and machine-code calls against an R42P
 * StandInPrinter from the StandInTest base, which closes the port and stops the device after each
 * test. The constructor builds gds and key on the base's printer object, and the machine-code
 * calls take both of them along with the printer.
 */
using System;
using System.IO;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using PrinterStandIn;
using Xunit;

[Collection("GlobalDevBriteto")]
public class KeyProtocolTests : StandInTest
{
    private readonly PrinterGDS gds;
    private readonly Command_Key key;
    /// <summary>
    /// Receives message text from the machine-code calls through ref.
    /// </summary>
    private string tip = "";

    public KeyProtocolTests()
        : base("R42P")
    {
        gds = new PrinterGDS(printer);
        key = new Command_Key(printer);
    }

    [Fact]
    public void ParameterBlock_WrittenIsReadBack_WrongChecksumIsRefused()
    {
        byte[] block = new byte[256];
        string msg = "";
        bool ok = false, close = false;
        // Reads the device's current 256-byte block first, so the write below changes only a
        // single byte.
        GlobalDevBriteto.GetDataFromDev_CmdHex12Hex62(printer, ref block, ref msg, ref ok, ref close);
        Assert.True(ok);
        block[20] = 7;
        GlobalDevBriteto.SetDataToDev_CmdHex12Hex63(printer, ref block, ref msg);

        byte[] read = new byte[256];
        GlobalDevBriteto.GetDataFromDev_CmdHex12Hex62(printer, ref read, ref msg, ref ok, ref close);
        Assert.True(ok);
        // Comparing the whole array shows the write changed byte 20 and left every other byte as
        // it was read.
        Assert.Equal(block, read);

        // Flips the low bit of one stored byte on the device side; the next read must fail with ok
        // false and close true, and report CheckCodeMismatched.
        standIn.ParamBlock[21] ^= 1;
        read = new byte[256];
        GlobalDevBriteto.GetDataFromDev_CmdHex12Hex62(printer, ref read, ref msg, ref ok, ref close);
        Assert.False(ok);
        Assert.True(close);
        Assert.Equal(GlobalLang_ResourceMine.CheckCodeMismatched, msg);
    }

    [Fact]
    public void BritetoMachineCode_TheA400CodeSetIsReadBackAndPassesTheCheck()
    {
        string code = "";
        // The port is opened before both machine-code calls, which run on that open connection.
        printer.OpenPort();
        Assert.True(GlobalDevBriteto.SetBritetoMachineCode(GlobalPrintConst.GetMachineCode2_CModelName_HM_A400(), 8, printer, gds, key, ref tip, true));
        Assert.True(GlobalDevBriteto.GetBritetoMachineCode(ref code, printer, gds, key, ref tip, true));
        // Trim removes surrounding spaces from the code read back before the HM_A400 check
        // compares it.
        Assert.True(GlobalPrintConst.CheckMachineCodeSameIsY_CModelName_HM_A400(code.Trim()));
    }
}
