/*
 * Checks the settings dialog against one session. Showing it fills its controls from the session's
 * settings, adds it to App.TranslateForms and takes its texts from CT.Current. Each edit is
 * written to session.Cfg at once, and Reset restores the defaults in both the controls and the
 * settings.
 */
using System.Reflection;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void SettingsDialogShowsSessionSettingsAndHandsOnEdits()
    {
        var defaults = new AppSettings();
        var session = new AppSession("RC", "Test", new AppSettings { IntervalListMin = 7, FilterUrls = "/blocked", FilterPhoneInitial = "067", IsSaveOnlyHasPhone = false });
        var form = new FrmRealiticaComSetting(session);
        // The controls are private designer fields reached by reflection by name, so renaming a
        // field breaks this test.
        T Field<T>(string name) => (T)typeof(FrmRealiticaComSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        string Text(string name) => Field<Control>(name).Text;
        form.Show();

        // An empty stored password shows as an empty box.
        Assert.Equal(("7", "/blocked", "067", "", defaults.PhoneFormat), (Text("IntervalListMin"), Text("FilterUrls"), Text("FilterPhoneInitial"), Text("Password"), Text("PhoneFormat")));
        Assert.False(Field<CheckBox>("IsSaveOnlyHasPhone").Checked);
        Assert.Contains(form, App.TranslateForms);
        Assert.Equal((CT.Current.Options, CT.Current.Interval, CT.Current.ResetDefault), (form.Text, Text("LblInterval"), Text("BtnReset")));

        Field<Control>("FilterPhoneInitial").Text = "069,068";
        Assert.Equal("069,068", session.Cfg.FilterPhoneInitial);
        Assert.Contains("069", Text("FilterPhoneInitialInfo"));
        Field<Control>("IntervalDetailMax").Text = "9";
        // A non-numeric entry leaves the setting at its previous value, which here is the default.
        Field<Control>("IntervalDetailMin").Text = "x";
        Field<Control>("FilterUrls").Text = "/other";
        Assert.Equal((9, defaults.IntervalDetailMin, "/other"), (session.Cfg.IntervalDetailMax, session.Cfg.IntervalDetailMin, session.Cfg.FilterUrls));

        // Reset must update both the boxes and session.Cfg, which are checked separately below.
        Field<Button>("BtnReset").PerformClick();
        Assert.Equal((defaults.IntervalListMin.ToString(), defaults.FilterUrls), (Text("IntervalListMin"), Text("FilterUrls")));
        Assert.Equal((defaults.IntervalListMin, defaults.IntervalDetailMax, defaults.FilterUrls, defaults.FilterPhoneInitial, defaults.IsSaveOnlyHasPhone),
            (session.Cfg.IntervalListMin, session.Cfg.IntervalDetailMax, session.Cfg.FilterUrls, session.Cfg.FilterPhoneInitial, session.Cfg.IsSaveOnlyHasPhone));
    }
}
