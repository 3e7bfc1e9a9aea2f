/*
 * The texts the forms show; Current holds the ones in use.
 */
namespace Obsalin;

public class CT
{
    /// <summary>
    /// One shared instance that every form reads. FrmRealiticaCom copies the Options text into its
    /// button when it is built, so changing Current later affects only the forms built after the
    /// change.
    /// </summary>
    public static CT Current { get; set; } = new();

    public string Options { get; set; } = "Options";
    public string Filters { get; set; } = "Filters";
    public string Login { get; set; } = "Login";
    public string Username { get; set; } = "Username";
    public string Password { get; set; } = "Password";
    public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
    public string Interval { get; set; } = "Interval";
    public string GetList { get; set; } = "Get list";
    public string GetDetail { get; set; } = "Get detail";
    public string NextPage { get; set; } = "Next page";
    public string Seconds { get; set; } = "seconds";
    public string FilterBlockedUrls { get; set; } = "Blocked URLs (one per line)";
    public string ResetDefault { get; set; } = "Reset to defaults";
    public string PhoneInitial { get; set; } = "phone initials";
}
