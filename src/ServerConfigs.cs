using System.Collections.Generic;

/// <summary>
/// Values from the remote config, each falling back to its default.
/// </summary>
public static class ServerConfigs
{
  public enum ProviderType { Any }

  public static ServerFloat GetVar( string _key, float _default )
  {
    return new ServerFloat( _key, _default, ProviderType.Any );
  }

  public static ServerInt GetVar( string _key, int _default )
  {
    return new ServerInt( _key, _default, ProviderType.Any );
  }

  /// <summary>
  /// The remote value for the key, or null when the server has none.
  /// </summary>
  public static string Remote( string _key )
  {
    string value;
    return RemoteConfig.values.TryGetValue( _key, out value ) ? value : null;
  }
}
