/*
 * A listing link found on a list page.
 */
namespace Obsalin;

public class LeadTarget
{
    public string Id { get; set; }
    public string Url { get; set; }
    public string Title { get; set; }
}
