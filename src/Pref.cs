using SecPlayerPrefs;
using UnityEngine;

/// <summary>
/// A saved value. It is kept as the text of a number, through SecurePlayerPrefs when secure, else
/// through PlayerPrefs; the cloud save merges it by that number, the larger one winning.
/// </summary>
public abstract class Pref
{
  public enum MergeType { Local, Greater, Incremental }

  public string key;
  public MergeType type;
  public bool secure;

  protected Pref( string _key, MergeType _type, bool _secure )
  {
    key = _key;
    type = _type;
    secure = _secure;
  }

  protected abstract long fallback { get; }

  public long number
  {
    get
    {
      bool has = secure ? SecurePlayerPrefs.HasKey( key ) : PlayerPrefs.HasKey( key );
      if ( !has ) return fallback;
      return long.Parse( secure ? SecurePlayerPrefs.GetString( key, string.Empty ) : PlayerPrefs.GetString( key ) );
    }
  }

  /// <summary>
  /// Stores the value; a counted save of a non-Local pref raises SaveCentral.saveCount by one.
  /// </summary>
  protected void Store( long _value, bool _countSave )
  {
    if ( secure ) SecurePlayerPrefs.SetString( key, _value.ToString( ) );
    else PlayerPrefs.SetString( key, _value.ToString( ) );

    if ( _countSave && type != MergeType.Local )
      SaveCentral.saveCount.SetValue( SaveCentral.saveCount.content + 1, false );
  }

  public void Merge( long _cloud )
  {
    if ( _cloud > number ) Store( _cloud, false );
  }
}
