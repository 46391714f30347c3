/// <summary>
/// An int preference over Pref's long value: the prefix goes before the key, the default is the
/// fallback, and Add reads then writes.
/// </summary>
public class PrefInt : Pref
{
  int def;

  public PrefInt( string _key, MergeType _type, int _default = 0, bool _secure = false, string _prefix = "" )
    : base( _prefix + _key, _type, _secure )
  {
    def = _default;
  }

  protected override long fallback { get { return def; } }

  public int content { get { return (int)number; } }

  public void SetValue( int _value, bool _countSave = true )
  {
    Store( _value, _countSave );
  }

  public void Add( int _delta )
  {
    SetValue( content + _delta );
  }
}
