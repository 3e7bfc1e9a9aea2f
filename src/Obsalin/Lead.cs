/*
 * One saved contact, read from a listing's detail page.
 */
namespace Obsalin;

public class Lead
{
    public string Id { get; set; }
    public string Url { get; set; }
    public string Title { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
}
