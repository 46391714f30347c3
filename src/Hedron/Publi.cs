using System;

namespace Hedron
{
  /// <summary>
  /// Rewarded videos from the ad network.
  /// </summary>
  public static class Publi
  {
    public static bool ready { get { return AdNetwork.available; } }

    /// <summary>
    /// Plays a video: watched to the end calls _rewarded, else _failed; then _closed. Nulls are
    /// skipped.
    /// </summary>
    public static void ShowRewardedAd( Action _rewarded, Action _failed, Action _closed )
    {
      AdNetwork.Show( _watched =>
      {
        Action result = _watched ? _rewarded : _failed;
        if ( result != null ) result( );
        if ( _closed != null ) _closed( );
      } );
    }
  }
}
