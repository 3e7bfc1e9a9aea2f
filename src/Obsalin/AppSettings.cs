/*
 * One account's settings: login, phone filters, blocked URLs, the waits between requests in
 * seconds and the site address. A new instance holds the defaults.
 */
namespace Obsalin;

public class AppSettings
{
    public string SiteUrl { get; set; } = "https://www.realitica.com/";
    public string Username { get; set; } = "";
    /// <summary>Stored encrypted; the settings form decrypts it.</summary>
    public string Password { get; set; } = "";
    public string PhoneFormat { get; set; } = "+382 XX XXX XXX";
    public string FilterPhoneInitial { get; set; } = "";
    public bool IsSaveOnlyHasPhone { get; set; } = true;
    /// <summary>One blocked URL part per line.</summary>
    public string FilterUrls { get; set; } = "";
    public int IntervalListMin { get; set; } = 2;
    public int IntervalListMax { get; set; } = 5;
    public int IntervalNextPageMin { get; set; } = 5;
    public int IntervalNextPageMax { get; set; } = 10;
    public int IntervalDetailMin { get; set; } = 2;
    public int IntervalDetailMax { get; set; } = 5;
}
