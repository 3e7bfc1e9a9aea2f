/*
 * The working form for one account: a search keyword, an Options button, the grid of collected
 * leads and a status line. Start runs one collection from the site in the background; closing the
 * form stops it before its next request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

public class FrmRealiticaCom : Form
{
    /// <summary>
    /// Static, so every form and every run shares one HttpClient.
    /// </summary>
    static readonly HttpClient Http = new();
    readonly Random _random = new();
    readonly dynamic _frmMenu;
    readonly DataGridView Grid = new() { Dock = DockStyle.Fill, ReadOnly = true };
    readonly Label Status = new() { Dock = DockStyle.Bottom };

    public AppSession Session { get; }

    public FrmRealiticaCom(Account account, dynamic frmMenu)
    {
        _frmMenu = frmMenu;
        // Each form starts from a fresh AppSettings with the defaults, so the settings of one
        // account never reach another account's form.
        Session = new AppSession(account.Code, account.Name, new AppSettings());
        var keyword = new TextBox { Dock = DockStyle.Fill };
        keyword.TextChanged += (s, e) => Session.SearchKeyword = keyword.Text;
        var options = new Button { Text = CT.Current.Options, Dock = DockStyle.Right };
        options.Click += (s, e) => new FrmRealiticaComSetting(Session).ShowDialog();
        var top = new Panel { Dock = DockStyle.Top, Height = 26 };
        top.Controls.AddRange([keyword, options]);
        Controls.AddRange([Grid, top, Status]);
        // Collect checks IsStopScroll in its page loop and after the wait before each detail page.
        // Closing the form therefore ends a run at the next check, not in the middle of a request.
        FormClosing += (s, e) => Session.IsStopScroll = true;
    }

    /// <summary>
    /// Returns at once; the collection runs in the background, and a Start while one runs does nothing.
    /// </summary>
    public void Start()
    {
        // IsProcessing is set before the task is queued, so an immediate second Start already sees
        // it. Collect clears it at its end, whether the run finished or failed.
        if (Session.IsProcessing) return;
        Session.IsProcessing = true;
        Task.Run(Collect);
    }

    public void ResetCount()
    {
        // Only the counters are zeroed. Results and ListIds are kept, so a later run counts leads
        // it finds again as updates.
        Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
        ShowData();
    }

    async Task Collect()
    {
        var cfg = Session.Cfg;
        var site = new Uri(cfg.SiteUrl);
        // Collect works on its own copies of Results and Logs and hands new snapshots to the
        // session after each step.
        var results = Session.Results.ToList();
        var logs = Session.Logs.ToList();
        // Both CR and LF separate entries and empty entries are dropped. For example,
        // "listing/104\r\nlisting/110\r\n" gives two parts.
        var blocked = cfg.FilterUrls.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries);
        // "+38267, +38269" gives "+38267" and "+38269". No initials means no initial filter.
        var initials = cfg.FilterPhoneInitial.Split([','], StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()).ToArray();
        var saved = 0;

        void Log(string message)
        {
            Session.LastProcess = message;
            logs.Add(new Log { Time = DateTime.Now, Message = message });
            Session.SetData(results.ToList(), logs.ToList());
            ShowData();
        }

        try
        {
            Session.Targets = [];
            // The run ends when TargetLimit leads are saved, when a stop is requested, or when a
            // list page is empty (see the check below).
            for (Session.Page = 1; saved < Session.TargetLimit && !Session.IsStopScroll; Session.Page++)
            {
                Log("Page " + Session.Page);
                var list = await Http.GetStringAsync(new Uri(site, "/search?q=" + Uri.EscapeDataString(Session.SearchKeyword) + "&page=" + Session.Page));
                // An href of "/listing/101" gives Id "101" and the absolute Url site +
                // "listing/101".
                var targets = Regex.Matches(list, "<a class=\"listing\" href=\"([^\"]+)\">([^<]*)</a>").Cast<Match>()
                    .Select(m => new LeadTarget { Id = m.Groups[1].Value.Split('/').Last(), Url = new Uri(site, m.Groups[1].Value).ToString(), Title = m.Groups[2].Value })
                    .ToList();
                if (targets.Count == 0) break;
                // Targets whose URL contains a blocked part are skipped without being fetched,
                // logged or counted as ignored.
                foreach (var target in targets.Where(t => !blocked.Any(t.Url.Contains)))
                {
                    if (saved >= Session.TargetLimit) break;
                    Session.Targets.Add(target);
                    // A Stop during this wait ends the run before the detail page is fetched.
                    await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                    if (Session.IsStopScroll) break;
                    var detail = await Http.GetStringAsync(target.Url);
                    var lead = new Lead
                    {
                        Id = target.Id,
                        Url = target.Url,
                        Title = target.Title,
                        Name = StringHelper.GetBetween(detail, "<p class=\"contact\">", "</p>"),
                        Phone = StringHelper.GetBetween(detail, "<p class=\"phone\">", "</p>")
                    };
                    // Spaces are removed only for the filters; the lead keeps its phone as shown.
                    // For example, "+382 67 123 456" is tested as "+38267123456", which starts
                    // with "+38267". A missing phone is "", so it fails any initial filter.
                    var phone = lead.Phone.Replace(" ", "");
                    if ((cfg.IsSaveOnlyHasPhone && phone == "") || (initials.Length > 0 && !initials.Any(phone.StartsWith)))
                    {
                        Session.JmlIgnored++;
                        Log("Ignored " + lead.Url);
                    }
                    else if (Session.ListIds.Contains(lead.Id))
                    {
                        // A known id replaces its earlier lead in place, so the order of the
                        // results stays as first found.
                        results[results.FindIndex(r => r.Id == lead.Id)] = lead;
                        Session.JmlUpdate++;
                        saved++;
                        Log("Updated " + lead.Url);
                    }
                    else
                    {
                        results.Add(lead);
                        Session.ListIds.Add(lead.Id);
                        Session.JmlInsert++;
                        saved++;
                        Log("Inserted " + lead.Url);
                    }
                    await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                }
                await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
            }
        }
        catch (Exception ex)
        {
            // Any failure ends the whole run. The leads saved before it stay in the session,
            // because each step already published them.
            App.Debug("Failed > " + ex.Message, ex.ToString());
            Log("Failed > " + ex.Message);
        }
        Session.IsProcessing = false;
        ShowData();
    }

    Task Wait(int min, int max)
    {
        // Random.Next excludes its upper bound, so max + 1 makes max reachable. For example, min 2
        // and max 5 wait 2 to 5 whole seconds.
        return Task.Delay(_random.Next(min, max + 1) * 1000);
    }

    void ShowData()
    {
        // Skipping when there is no live handle lets runs work without a shown form. BeginInvoke
        // is used because Collect runs on a pool thread.
        if (!IsHandleCreated || IsDisposed) return;
        BeginInvoke(new Action(() =>
        {
            Grid.DataSource = Session.Results;
            Status.Text = $"{Session.LastProcess}   Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
        }));
    }
}
