/// <summary>
/// A string server variable that passes only its key and default to ServerVar.
/// </summary>
public class ServerString : ServerVar<string>
{
  public ServerString( string _key, string _default, ServerConfigs.ProviderType _provider ) : base( _key, _default ) { }
}
