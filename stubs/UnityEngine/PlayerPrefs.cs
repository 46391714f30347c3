// Stand-in for the engine's PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine;

public static class PlayerPrefs
{
  static readonly string path = Path.Combine( AppContext.BaseDirectory, "playerprefs.json" );
  static readonly Dictionary<string, int> ints = new();
  static readonly Dictionary<string, string> strings = new();

  // The first use reads back what the last Save wrote.
  static PlayerPrefs()
  {
    if ( !File.Exists( path ) ) return;
    var root = JsonNode.Parse( File.ReadAllText( path ) );
    ints = root[ "ints" ].Deserialize<Dictionary<string, int>>();
    strings = root[ "strings" ].Deserialize<Dictionary<string, string>>();
  }

  public static bool HasKey( string key ) => ints.ContainsKey( key ) || strings.ContainsKey( key );

  public static int GetInt( string key, int defaultValue = 0 ) => ints.TryGetValue( key, out int v ) ? v : defaultValue;

  public static string GetString( string key, string defaultValue = "" ) => strings.TryGetValue( key, out string v ) ? v : defaultValue;

  public static void SetInt( string key, int value )
  {
    DeleteKey( key );
    ints[ key ] = value;
  }

  public static void SetString( string key, string value )
  {
    DeleteKey( key );
    strings[ key ] = value;
  }

  public static void DeleteKey( string key )
  {
    ints.Remove( key );
    strings.Remove( key );
  }

  public static void DeleteAll()
  {
    ints.Clear();
    strings.Clear();
  }

  /// <summary>
  /// Only Save writes the JSON file; Unity also saves PlayerPrefs on its own when the application
  /// quits.
  /// </summary>
  public static void Save()
  {
    File.WriteAllText( path, JsonSerializer.Serialize( new { ints, strings } ) );
  }
}
