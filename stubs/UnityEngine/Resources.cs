// Stand-in for the engine's Resources.
using System;
using System.IO;

namespace UnityEngine;

public static class Resources
{
  // Only text assets: Resources/<path>.txt beside the program.
  public static T Load<T>( string path ) where T : Object
  {
    string file = Path.Combine( AppContext.BaseDirectory, "Resources", path + ".txt" );
    if ( typeof( T ) != typeof( TextAsset ) || !File.Exists( file ) ) return null;
    return new TextAsset { name = Path.GetFileName( path ), text = File.ReadAllText( file ) } as T;
  }
}
