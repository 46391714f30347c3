// Stand-in for the GameAnalytics and deltaDNA services: each records the events sent to it.
using System.Collections.Generic;
using UnityEngine;

public class AnalyticsService
{
  public static readonly AnalyticsService gameAnalytics = new AnalyticsService( "GameAnalytics" );
  public static readonly AnalyticsService deltaDNA = new AnalyticsService( "deltaDNA" );

  public readonly string name;
  /// <summary>
  /// Every event sent, as "name(value, value)".
  /// </summary>
  public readonly List<string> events = new List<string>( );

  AnalyticsService( string _name )
  {
    name = _name;
  }

  public void Send( string _event, params object[] _values )
  {
    string line = _event + "(" + string.Join( ", ", _values ) + ")";
    events.Add( line );
    Debug.Log( name + ": " + line );
  }
}
