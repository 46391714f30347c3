/// <summary>
/// An int server variable that passes only its key and default to ServerVar.
/// </summary>
public class ServerInt : ServerVar<int>
{
  public ServerInt( string _key, int _default, ServerConfigs.ProviderType _provider ) : base( _key, _default ) { }
}
