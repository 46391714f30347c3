using System.Globalization;

public class ServerInt
{
  string key;
  int def;

  public ServerInt( string _key, int _default, ServerConfigs.ProviderType _provider )
  {
    key = _key;
    def = _default;
  }

  public int content
  {
    get
    {
      string remote = ServerConfigs.Remote( key );
      return remote == null ? def : int.Parse( remote, CultureInfo.InvariantCulture );
    }
  }
}
