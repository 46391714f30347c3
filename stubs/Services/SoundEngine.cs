// Stand-in for the sound engine: keeps the events posted to it.
using System.Collections.Generic;

public static class SoundEngine
{
  public static readonly List<string> posted = new List<string>( );

  public static void Post( string _event )
  {
    posted.Add( _event );
  }
}
