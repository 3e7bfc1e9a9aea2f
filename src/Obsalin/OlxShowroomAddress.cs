/*
 * Carries a showroom's postal address and map position as eight string properties, each passing
 * straight through to its private field with no parsing or validation. Nothing ties the values
 * together, so an instance may hold any mix of filled and null parts.
 */
namespace Obsalin
{
  public class OlxShowroomAddress
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _pincode;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _addressLine1;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _addressLine2;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _locality;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _city;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _state;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _latitude;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private string _longitude;

    /// <summary>
    /// Pincode starts with a capital letter while the other properties are lowercase, so code that
    /// matches these names by exact spelling must keep that difference.
    /// </summary>
    public string Pincode
    {
      get => this._pincode;
      set => this._pincode = value;
    }

    public string addressLine1
    {
      get => this._addressLine1;
      set => this._addressLine1 = value;
    }

    public string addressLine2
    {
      get => this._addressLine2;
      set => this._addressLine2 = value;
    }

    public string locality
    {
      get => this._locality;
      set => this._locality = value;
    }

    public string city
    {
      get => this._city;
      set => this._city = value;
    }

    public string state
    {
      get => this._state;
      set => this._state = value;
    }

    /// <summary>
    /// Latitude and longitude are stored as text, so no number format or range is enforced, and
    /// callers must parse them themselves.
    /// </summary>
    public string latitude
    {
      get => this._latitude;
      set => this._latitude = value;
    }

    public string longitude
    {
      get => this._longitude;
      set => this._longitude = value;
    }

    /// <summary>
    /// Leaves all eight values null until they are set.
    /// </summary>
    public OlxShowroomAddress()
    {
    }
  }
}
