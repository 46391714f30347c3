/// <summary>
/// A long preference over Pref that returns the stored number unchanged and uses the constructor's
/// default as its fallback.
/// </summary>
public class PrefLong : Pref
{
  long def;

  public PrefLong( string _key, MergeType _type, long _default = 0, bool _secure = false )
    : base( _key, _type, _secure )
  {
    def = _default;
  }

  protected override long fallback { get { return def; } }

  public long content { get { return number; } }

  public void SetValue( long _value, bool _countSave = true )
  {
    Store( _value, _countSave );
  }
}
