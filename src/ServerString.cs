public class ServerString
{
  string key;
  string def;

  public ServerString( string _key, string _default, ServerConfigs.ProviderType _provider )
  {
    key = _key;
    def = _default;
  }

  public string content
  {
    get { return ServerConfigs.Remote( key ) ?? def; }
  }
}
