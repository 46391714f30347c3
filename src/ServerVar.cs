using System;
using System.Globalization;

/// <summary>
/// A value of the remote config: the server's value for the key, else the default.
/// </summary>
public abstract class ServerVar<T>
{
  string key;
  T def;

  protected ServerVar( string _key, T _default )
  {
    key = _key;
    def = _default;
  }

  public T content
  {
    get
    {
      string remote = ServerConfigs.Remote( key );
      return remote == null ? def : (T)Convert.ChangeType( remote, typeof( T ), CultureInfo.InvariantCulture );
    }
  }
}
