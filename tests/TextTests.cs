/*
 * Checks that switching the UI culture and running the language initializers again replaces the
 * strings held in GlobalLangVar and GlobalLang_ResourceMine. It also checks that the zh-CN strings
 * match the ResourceMine resources read directly through a ResourceManager.
 */
using System.Globalization;
using System.Resources;
using System.Threading;
using BRITETO.Printer;
using Xunit;

public class TextTests
{
    static void SetLanguage(string culture)
    {
        // The thread's UI culture and MY_CurCulture are both set before the initializers run, and
        // the initializers run in this fixed order.
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
        GlobalLangVar.MY_CurCulture = culture;
        GlobalLang_ResourceMine.InitLanguage_ResourceMine();
        GlobalLangVar.InitLanguage_ResourceMine_2();
        GlobalLangVar.InitLanguage();
    }

    [Fact]
    public void LanguageTextsFollowTheCulture()
    {
        var saved = Thread.CurrentThread.CurrentUICulture;
        var rm = new ResourceManager("BRITETO.Printer.PrinterConfigure.ResourceMine", typeof(GlobalLangVar).Assembly);
        try
        {
            SetLanguage("en-US");
            string enMenu = GlobalLangVar.SLang_Pos_00010024_11, enFail = GlobalLang_ResourceMine.connectFailure;

            SetLanguage("zh-CN");
            Assert.NotEqual(enMenu, GlobalLangVar.SLang_Pos_00010024_11);
            Assert.NotEqual(enFail, GlobalLang_ResourceMine.connectFailure);
            Assert.Equal(rm.GetString("connectFailure", new CultureInfo("zh-CN")), GlobalLang_ResourceMine.connectFailure);
            Assert.Equal(rm.GetString("InvalidGateway", new CultureInfo("zh-CN")), GlobalLangVar.SCmn_ResourceMine_InvalidGateway);

            SetLanguage("en-US");
            Assert.Equal(enMenu, GlobalLangVar.SLang_Pos_00010024_11);
            Assert.Equal(enFail, GlobalLang_ResourceMine.connectFailure);
        }
        finally
        {
            // Restores the culture the test started with, including all the strings that depend on
            // it.
            SetLanguage(saved.Name);
        }
    }
}
