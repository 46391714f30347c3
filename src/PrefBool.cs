/// <summary>
/// Kept as 1 or 0, so in a merge true beats false.
/// </summary>
public class PrefBool : Pref
{
  bool def;

  public PrefBool( string _key, MergeType _type, bool _default = false, bool _secure = false )
    : base( _key, _type, _secure )
  {
    def = _default;
  }

  protected override long fallback { get { return def ? 1 : 0; } }

  public bool content { get { return number != 0; } }

  public void SetValue( bool _value, bool _countSave = true )
  {
    Store( _value ? 1 : 0, _countSave );
  }
}
