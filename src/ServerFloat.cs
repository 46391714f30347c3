/// <summary>
/// A float server variable that passes only its key and default to ServerVar.
/// </summary>
public class ServerFloat : ServerVar<float>
{
  public ServerFloat( string _key, float _default, ServerConfigs.ProviderType _provider ) : base( _key, _default ) { }
}
