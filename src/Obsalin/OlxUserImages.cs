/*
 * Holds one uploaded image record as four properties, each reading and writing its private field
 * directly with no checks, so any value, including null, is kept as given.
 */
namespace Obsalin
{
  public class OlxUserImages
  {
    /// <summary>
    /// The backing fields are hidden from the debugger, so an inspected instance shows only the
    /// properties.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _externalId;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private int _height;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private long _id;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _url;

    public string external_id
    {
      get => this._externalId;
      set => this._externalId = value;
    }

    public int height
    {
      get => this._height;
      set => this._height = value;
    }

    public long id
    {
      get => this._id;
      set => this._id = value;
    }

    public string url
    {
      get => this._url;
      set => this._url = value;
    }

    /// <summary>
    /// Leaves external_id and url null and height and id zero until they are set.
    /// </summary>
    public OlxUserImages()
    {
    }
  }
}
