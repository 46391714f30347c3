// Stand-in for the remote config server: a key/value table, empty unless the host or a test fills it.
using System.Collections.Generic;

public static class RemoteConfig
{
  public static readonly Dictionary<string, string> values = new Dictionary<string, string>( );
}
