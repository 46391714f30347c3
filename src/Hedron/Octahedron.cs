using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Hedron
{
  /// <summary>
  /// The cloud save client: merges the cloud copy into the prefs registered in SaveCentral and
  /// stores the merged copy back, as "key=number" lines.
  /// </summary>
  public static class Octahedron
  {
    public const float syncPeriod = 900f;

    public static float lastTime;
    /// <summary>
    /// The callback waiting for the cloud's answer to an erase; null when none.
    /// </summary>
    public static Action delayedResult;

    public static float realtimeSinceStartup { get { return Time.realtimeSinceStartup; } }

    /// <summary>
    /// Only a player who gave consent is synced.
    /// </summary>
    public static bool allowed { get { return Legal.consent.content == 2; } }

    public static void Check( bool _force )
    {
      if ( !allowed || ( !_force && realtimeSinceStartup - lastTime < syncPeriod ) ) return;

      Dictionary<string, long> cloud = new Dictionary<string, long>( );
      string saved = CloudSave.Load( );
      if ( saved != null )
      {
        foreach ( string line in saved.Split( '\n', StringSplitOptions.RemoveEmptyEntries ) )
        {
          int split = line.LastIndexOf( '=' );
          cloud[ line.Substring( 0, split ) ] = long.Parse( line.Substring( split + 1 ) );
        }
      }

      StringBuilder copy = new StringBuilder( );
      foreach ( Pref pref in SaveCentral.prefs )
      {
        long value;
        if ( cloud.TryGetValue( pref.key, out value ) ) pref.Merge( value );
        copy.Append( pref.key ).Append( '=' ).Append( pref.number ).Append( '\n' );
      }
      CloudSave.Store( copy.ToString( ) );
      lastTime = realtimeSinceStartup;
    }

    public static void Erase( Action _onDone = null )
    {
      delayedResult = _onDone;
      CloudSave.Delete( );

      // The cloud has answered.
      Action result = delayedResult;
      delayedResult = null;
      if ( result != null ) result( );
    }
  }
}
