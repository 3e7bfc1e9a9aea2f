using System.Linq;
using System.Threading;
using Obsalin;
using RealiticaSite;
using Xunit;

public class PluginTests
{
    const string SiteUrl = "http://127.0.0.1:18085/";

    static PluginTests()
    {
        Site.Start(SiteUrl);
    }

    static AppPlugin Plugin(AppSettings cfg = null)
    {
        var plugin = new AppPlugin(new Account { Id = 42, Code = "RC", Name = "Test" }, null);
        var session = plugin.FrmPlugin.Session;
        session.SearchKeyword = "apartment";
        // The default test settings turn off the phone-only filter, so listings without a phone
        // are collected too.
        session.Cfg = cfg ?? new AppSettings { IsSaveOnlyHasPhone = false };
        session.Cfg.SiteUrl = SiteUrl;
        // Every Interval setting is set to 0, so each Wait draws Random.Next(0, 1), which is 0
        // seconds.
        foreach (var p in typeof(AppSettings).GetProperties().Where(p => p.Name.StartsWith("Interval")))
            p.SetValue(session.Cfg, 0);
        return plugin;
    }

    static AppSession Run(AppPlugin plugin)
    {
        plugin.Start();
        var session = plugin.FrmPlugin.Session;
        // Polls for at most 750 × 20 ms, about 15 seconds, before asserting that the run has
        // ended.
        for (var i = 0; i < 750 && session.IsProcessing; i++) Thread.Sleep(20);
        Assert.False(session.IsProcessing);
        return session;
    }

    static string Ids(AppSession session) => string.Join(" ", session.Results.Select(r => r.Id));

    [Fact]
    public void HostLoadsPlugin()
    {
        var plugin = Plugin();
        var name = plugin.Name();
        // Checks only that the name is the code and the id with one character between them,
        // without fixing that character.
        Assert.Equal("RC".Length + 1 + "42".Length, name.Length);
        Assert.StartsWith("RC", name);
        Assert.EndsWith("42", name);
        Assert.Contains(plugin.FrmPlugin, plugin.PluginForm().Controls.Cast<object>());
    }

    [Fact]
    public void StartCollectsLeadsAndSecondStartUpdatesThem()
    {
        var plugin = Plugin();
        var session = Run(plugin);
        Assert.Equal("101 103 104 106 108 110 112", Ids(session));
        var lead = session.Results[0];
        Assert.Equal(("Apartment in Budva, sea view", "Marko Petrovic", "+382 67 123 456"), (lead.Title, lead.Name, lead.Phone));
        Assert.Equal(SiteUrl + "listing/101", lead.Url);
        Assert.Equal((7, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Contains(session.Logs, l => l.Message == "Inserted " + SiteUrl + "listing/112");

        // The second run sees every id in ListIds, so all seven count as updates and the insert
        // count stays at 7.
        Run(plugin);
        Assert.Equal("101 103 104 106 108 110 112", Ids(session));
        Assert.Equal((7, 7, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
    }

    [Fact]
    public void ResetCountZeroesCounts()
    {
        var plugin = Plugin();
        var session = Run(plugin);
        plugin.ResetCount();
        Assert.Equal((0, 0, 0), (session.JmlInsert, session.JmlUpdate, session.JmlIgnored));
        Assert.Equal(7, session.Results.Count);
    }

    [Fact]
    public void StopDuringRunStopsIt()
    {
        var plugin = Plugin();
        plugin.PluginForm().Show();
        // A one-second list wait gives Stop time to land before the first detail fetch. The Start
        // inside Run then does nothing, because the run is still processing.
        plugin.FrmPlugin.Session.Cfg.IntervalListMax = plugin.FrmPlugin.Session.Cfg.IntervalListMin = 1;
        plugin.Start();
        plugin.Stop();
        var session = Run(plugin);
        Assert.True(session.IsStopScroll);
        Assert.Empty(session.Results);
    }

    [Fact]
    public void FiltersIgnoreLeadsOrSkipUrls()
    {
        // One listing has no phone, so it is ignored rather than saved.
        var session = Run(Plugin(new AppSettings { IsSaveOnlyHasPhone = true }));
        Assert.Equal("101 104 106 108 110 112", Ids(session));
        Assert.Equal(1, session.JmlIgnored);

        session = Run(Plugin(new AppSettings { IsSaveOnlyHasPhone = false, FilterPhoneInitial = "+38267, +38269" }));
        Assert.Equal("101 106 108 110 112", Ids(session));
        Assert.Equal(2, session.JmlIgnored);

        // URL-blocked listings are skipped before the detail page is fetched, so they do not add
        // to JmlIgnored.
        session = Run(Plugin(new AppSettings { IsSaveOnlyHasPhone = false, FilterUrls = "listing/104\r\nlisting/110\r\n" }));
        Assert.Equal("101 103 106 108 112", Ids(session));
        Assert.Equal(0, session.JmlIgnored);
    }

    [Fact]
    public void TargetLimitEndsRunAcrossPages()
    {
        var plugin = Plugin();
        // Pages hold three listings, so the fourth lead comes from page two and the run stops
        // there.
        plugin.FrmPlugin.Session.TargetLimit = 4;
        Assert.Equal("101 103 104 106", Ids(Run(plugin)));
    }

    [Fact]
    public void UnreachableSiteEndsRunWithLog()
    {
        var plugin = Plugin();
        // Nothing listens on port 1, so the first list request throws and the run logs the failure
        // and ends.
        plugin.FrmPlugin.Session.Cfg.SiteUrl = "http://127.0.0.1:1/";
        var session = Run(plugin);
        Assert.Empty(session.Results);
        Assert.StartsWith("Failed > ", session.Logs.Last().Message);
    }
}
