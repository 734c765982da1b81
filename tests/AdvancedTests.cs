/*
 * Drives the advanced printer dialogs against an in-process StandInPrinter reached over TCP/IP,
 * and checks what the device recorded: its log file, parameter block and numbered keys. Each test
 * goes through StandInTest.Run, which gives it a fresh device and printer object. Controls are
 * looked up by name and driven directly, and StandInTest.Dismissing closes message boxes so a
 * click never blocks the test. The device answers on its own thread, so effects of a click are
 * polled with Eventually instead of being checked once.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using BRITETO.PrinterSetting;
using PrinterStandIn;
using Xunit;

/// <summary>
/// xUnit runs the tests of one collection one after another, so these never overlap the other
/// GlobalDevBriteto tests.
/// </summary>
[Collection("GlobalDevBriteto")]
public class AdvancedTests
{
    /// <summary>Clicks a button whether or not its form is shown.</summary>
    static void Click(Form tmpfForm, string tmpfName)
    {
        // Find throws if no control of that name exists anywhere in the form's control tree.
        Button b = StandInTest.Find<Button>(tmpfForm, tmpfName);
        // Reflection calls the protected OnClick, because PerformClick only raises Click when the
        // button can be selected, and a button on an unshown form can't be.
        StandInTest.Dismissing(() => typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty }));
    }

    /// <summary>Waits up to 2 s for the stand-in thread to have handled what was sent.</summary>
    static bool Eventually(Func<bool> tmpfDone)
    {
        // Polls every 50 ms for at most 40 rounds, about 2 s in all; the final call decides the
        // result, so a condition met during the last sleep still counts.
        for (int i = 0; i < 40 && !tmpfDone(); i++) Thread.Sleep(50);
        return tmpfDone();
    }

    [Fact]
    public void PrinterTestConfigurationPageReachesThePrinter()
    {
        StandInTest.Run("TP582", (device, printer) =>
        {
            FormPrinterTest form = new FormPrinterTest(printer, ",TP582,");
            Click(form, "btnPrintConfigInfo");
            // Encoding.Default turns the expected command bytes into a string the same way the log
            // is decoded below, so Contains can search for the byte sequence.
            string gsA = Encoding.Default.GetString(new byte[] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 });
            Assert.True(Eventually(() =>
            {
                string sent = Encoding.Default.GetString(File.ReadAllBytes(device.LogFile));
                // Either the command bytes or the text "[configuration page]" anywhere in the log
                // is enough to pass.
                return sent.Contains(gsA) || sent.Contains("[configuration page]");
            }));
            // Once the page is logged, the port is expected to be closed again.
            Assert.False(printer.IsPortOpen);
        });
    }

    [Fact]
    public void AdvancedBluetoothNameIsWrittenIntoTheParameterBlock()
    {
        StandInTest.Run("TP582", (device, printer) =>
        {
            FormAdvancedSettings form = new FormAdvancedSettings(printer, ",TP582,", 0);
            // Reading the Bluetooth settings first gives the form the device's current values to
            // edit.
            Click(form, "btnBtGet");
            StandInTest.Find<TextBox>(form, "txtBtName").Text = "MyBT";
            StandInTest.Find<CheckBox>(form, "chkBtSimplePairing").Checked = true;
            Click(form, "btnBtSet");
            // The name is checked at offsets 1 to 4 of the parameter block, which must hold
            // exactly the four ASCII bytes of "MyBT".
            Assert.True(Eventually(() => Encoding.ASCII.GetString(device.ParamBlock, 1, 4) == "MyBT"));
            // The flag's offset comes from DevData.M_Pos_BtSimplePairing rather than from a fixed
            // number, so the test follows the layout DevData defines.
            Assert.Equal(1, device.ParamBlock[new DevData().M_Pos_BtSimplePairing]);
        });
    }

    [Fact]
    public void WifiStationSettingsAreWrittenAndReadBack()
    {
        StandInTest.Run("TP582", (device, printer) =>
        {
            FormSetting_Mobile_Wifi form = new FormSetting_Mobile_Wifi();
            // The printer is set before Show, so the form has a printer when it loads.
            form.SetPrinter(printer);
            StandInTest.Dismissing(form.Show);
            // The state combo is given the exact title text that CurrBriteto returns for the "on"
            // state.
            StandInTest.Find<ComboBox>(form, "cmbWifiState").Text = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On();
            StandInTest.Find<ComboBox>(form, "cmbWifiMod").SelectedIndex = 0;
            StandInTest.Find<TextBox>(form, "txtWifiStaWifiName").Text = "Office";
            StandInTest.Find<ComboBox>(form, "cmbWifiStaWifiDhcp").SelectedIndex = 1;
            StandInTest.Find<ComboBox>(form, "cmbWifiStaWifiAuth").SelectedIndex = 2;
            StandInTest.Find<TextBox>(form, "txtWifiStaWifiPwd").Text = "secret123";
            StandInTest.Dismissing(StandInTest.Find<Button>(form, "btnSet").PerformClick);
            form.Close();

            // A second instance has none of the first form's control values, so whatever it shows
            // must have been read back from the device.
            FormSetting_Mobile_Wifi again = new FormSetting_Mobile_Wifi();
            again.SetPrinter(printer);
            StandInTest.Dismissing(again.Show);
            Assert.Equal("Office", StandInTest.Find<TextBox>(again, "txtWifiStaWifiName").Text);
            Assert.Equal("secret123", StandInTest.Find<TextBox>(again, "txtWifiStaWifiPwd").Text);
            Assert.Equal(2, StandInTest.Find<ComboBox>(again, "cmbWifiStaWifiAuth").SelectedIndex);
            again.Close();
        });
    }

    [Fact]
    public void HmT230ScanListsTheNetworkThePrinterReports()
    {
        StandInTest.Run(GlobalPrintConst.PMN_HM_T230, (device, printer) =>
        {
            // Seeds the device's numbered keys, so the scan reports one network, "Lab", with
            // authentication value 2.
            device.NumKeys[Command_Key.PARA_wifi_sta_ssid] = Encoding.UTF8.GetBytes("Lab");
            device.NumKeys[Command_Key.PARA_WifiStaWifiAuth] = new byte[] { 2 };
            FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230 form = new FormSetting_Mobile_Wifi_OfAlike_NumKey__HM_T230();
            form.SetPrinter(printer);
            StandInTest.Dismissing(form.Show);
            Click(form, "btnWifiStaWifiNameScan");
            ComboBox name = StandInTest.Find<ComboBox>(form, "cmbWifiStaWifiName"), auth = StandInTest.Find<ComboBox>(form, "cmbWifiStaWifiAuth");
            Assert.Equal(new object[] { "Lab" }, name.Items.Cast<object>().ToArray());
            // Keeps the authentication text the scan chose, to compare against after the combo is
            // reset.
            string scanned = auth.Text;

            // A name typed rather than picked takes the authentication the scan found for it.
            name.Items.Clear();
            // With the list empty and no authentication selected, a match after typing "Lab" can
            // only come from what the scan remembered.
            name.Text = "";
            auth.SelectedIndex = -1;
            name.Text = "Lab";
            Assert.Equal(scanned, auth.Text);
            // Get puts the authentication read back into the combo.
            auth.SelectedIndex = -1;
            Click(form, "btnGetWifiStaWifiAuth");
            Assert.Equal(scanned, auth.Text);

            // Station mode with DHCP off and no IP: Set is refused before anything is written.
            StandInTest.Find<ComboBox>(form, "cmbWifiState").Text = GlobalCmnDalnerixVar.CurrBriteto.GetWifiSwitchTitle_01_On();
            StandInTest.Find<ComboBox>(form, "cmbWifiMod").SelectedIndex = 0;
            StandInTest.Find<TextBox>(form, "txtWifiStaWifiPwd").Text = "secret123";
            StandInTest.Find<ComboBox>(form, "cmbWifiStaWifiDhcp").SelectedIndex = 0;
            StandInTest.Find<CheckBox>(form, "chkWifiStaWifiIpAddr").Checked = true;
            StandInTest.Find<TextBox>(form, "txtWifiStaWifiIpAddr").Text = "";
            // A name different from the seeded one, so any write by Set would change the SSID key.
            name.Text = "Other";
            Click(form, "btnSet");
            // TrimEnd('\0') drops trailing NUL padding, so the check sees the same key "Lab" was
            // seeded with.
            Assert.Equal("Lab", Encoding.UTF8.GetString(device.NumKeys[Command_Key.PARA_wifi_sta_ssid]).TrimEnd('\0'));
            form.Close();
        });
    }
}
