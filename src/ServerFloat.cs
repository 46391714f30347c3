using System.Globalization;

public class ServerFloat
{
  string key;
  float def;

  public ServerFloat( string _key, float _default, ServerConfigs.ProviderType _provider )
  {
    key = _key;
    def = _default;
  }

  public float content
  {
    get
    {
      string remote = ServerConfigs.Remote( key );
      return remote == null ? def : float.Parse( remote, CultureInfo.InvariantCulture );
    }
  }
}
