using System;
using System.Configuration;
using System.Collections.Specialized;
using System.Reflection;
using Will_NoIIS_Controler.WILL_UWS;
using Xunit;

public class UwsTests
{
    [Fact]
    public void Client_TakesItsAddressFromTheSettingAndRefusesAHiddenMethodName()
    {
        // The test host reads no appSettings of its own, so the setting that web.config holds
        // for the site is put in place here.
        NameValueCollection settings = ConfigurationManager.AppSettings;
        typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, false);
        settings.Set("Will_NoIIS_Controler_WILL_UWS_UWS", "http://127.0.0.1:18931/uws/UWS.asmx");

        UWS uws = new UWS();
        uws.WillHeaderValue = new WillHeader { Username = "u", Password = "p" };
        Assert.Equal("http://127.0.0.1:18931/uws/UWS.asmx", uws.Url);
        // The client names each web method by a hidden string, whose accessor gives its key: the
        // SOAP layer finds no method of that name and sends nothing.
        ArgumentException refused = Assert.Throws<ArgumentException>(() => uws.GetNewVersion());
        Assert.Contains("method name", refused.Message);
    }
}
