// Stand-in for the sound engine: keeps the events posted to it.
using System.Collections.Generic;
using UnityEngine;

public static class SoundEngine
{
  public static readonly List<string> posted = new List<string>( );

  public static void Post( string _event )
  {
    posted.Add( _event );
    Debug.Log( "sound: " + _event );
  }
}
