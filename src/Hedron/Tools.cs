using System;

namespace Hedron
{
  public static class Tools
  {
    /// <summary>
    /// Unix seconds, UTC.
    /// </summary>
    public static long NowSeconds( )
    {
      return DateTimeOffset.UtcNow.ToUnixTimeSeconds( );
    }

    /// <summary>
    /// h:mm:ss, with the hours and the seconds only when asked, and '-' before a negative time.
    /// For example, 3725 gives "1:02:05", or "62:05" without hours.
    /// </summary>
    public static string SecondsToText( int _seconds, bool _hours, bool _secs )
    {
      int total = Math.Abs( _seconds );
      int hours = _hours ? total / 3600 : 0;
      int minutes = ( total - hours * 3600 ) / 60;

      string text = _seconds < 0 ? "-" : string.Empty;
      text += _hours ? hours + ":" + minutes.ToString( "00" ) : minutes.ToString( );
      if ( _secs ) text += ":" + ( total % 60 ).ToString( "00" );
      return text;
    }
  }
}
