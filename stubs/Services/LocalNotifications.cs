// Stand-in for the phone's local notifications: keeps what is scheduled.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotifications
{
  /// <summary>
  /// Each scheduled notification as "id|text|unix seconds".
  /// </summary>
  public static readonly List<string> scheduled = new List<string>( );

  public static void Schedule( int _id, string _text, long _time )
  {
    scheduled.Add( _id + "|" + _text + "|" + _time );
    Debug.Log( "notification " + _id + " scheduled: " + _text + " at " + DateTimeOffset.FromUnixTimeSeconds( _time ).ToLocalTime( ).ToString( "yyyy-MM-dd HH:mm:ss" ) );
  }

  public static void CancelAll( )
  {
    scheduled.Clear( );
    Debug.Log( "notifications: all cancelled" );
  }
}
