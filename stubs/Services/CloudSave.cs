// Stand-in for the cloud save server: it holds one save text, kept in a file beside the program.
using System;
using System.IO;
using UnityEngine;

public static class CloudSave
{
  static readonly string path = Path.Combine( AppContext.BaseDirectory, "cloudsave.txt" );

  /// <summary>
  /// The stored text, or null when there is none.
  /// </summary>
  public static string Load( )
  {
    return File.Exists( path ) ? File.ReadAllText( path ) : null;
  }

  public static void Store( string _text )
  {
    File.WriteAllText( path, _text );
    Debug.Log( "cloud save: stored " + _text.Split( '\n', StringSplitOptions.RemoveEmptyEntries ).Length + " values" );
  }

  public static void Delete( )
  {
    File.Delete( path );
    Debug.Log( "cloud save: deleted" );
  }
}
