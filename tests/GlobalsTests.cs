/*
 * Checks three pieces of global logic without a device: whole-name matching in a comma-separated
 * model list, the key check in GlobalConst.GetGV, and how CoBritetoJalnoTra.ResetPara combines
 * base defaults with its own menu flags.
 */
using System;
using BRITETO.Printer;
using Xunit;

public class GlobalsTests
{
    [Fact]
    public void ContainsBritetoNameMatchesWholeNamesOnly()
    {
        // "N31" matches because it appears between two commas as a whole entry.
        Assert.True(GlobalCmnVar.ContainsBritetoName("N31", ",TP80,N31,N31BT,"));
        // "N31" is only a prefix of the entry "N31BT", which must not count.
        Assert.False(GlobalCmnVar.ContainsBritetoName("N31", ",N31BT,"));
        // "31BT" is only a suffix of the entry, which must not count either.
        Assert.False(GlobalCmnVar.ContainsBritetoName("31BT", ",N31BT,"));
        // An empty name must not match, even though the list holds an empty entry between two
        // commas.
        Assert.False(GlobalCmnVar.ContainsBritetoName("", ",N31,,TP80,"));
    }

    [Fact]
    public void GetGVRefusesAWrongKey()
    {
        // Assert.Throws demands exactly the Exception type, so a subclass thrown here would fail
        // the test.
        Exception e = Assert.Throws<Exception>(() => GlobalConst.GetGV("not-the-key"));
        Assert.Equal("ERRNO:20200720_132501", e.Message);
    }

    [Fact]
    public void ResetParaKeepsTheThreeMenuFlagsOnTopOfTheBaseDefaults()
    {
        CoBase defaults = new CoBase();
        CoBritetoJalnoTra brand = new CoBritetoJalnoTra();
        // Each value is flipped away from the base default, so the reset has to restore it.
        brand.MitemSetting_Visible = !defaults.MitemSetting_Visible;
        brand.CheckBritetoNameIs = !defaults.CheckBritetoNameIs;
        brand.MitemTool_VisibleIsY = 0;
        brand.MitemCommandsTest_VisibleIsY = 0;
        brand.MitemBritetoIoTest_VisibleIsY = 0;

        brand.ResetPara();

        Assert.Equal(defaults.MitemSetting_Visible, brand.MitemSetting_Visible);
        Assert.Equal(defaults.CheckBritetoNameIs, brand.CheckBritetoNameIs);
        // Ensures 1 differs from the base default; otherwise the asserts below could pass without
        // ResetPara setting anything.
        Assert.NotEqual(1, defaults.MitemTool_VisibleIsY);
        Assert.Equal(1, brand.MitemTool_VisibleIsY);
        Assert.Equal(1, brand.MitemCommandsTest_VisibleIsY);
        Assert.Equal(1, brand.MitemBritetoIoTest_VisibleIsY);
    }
}
