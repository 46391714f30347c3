// Stand-in for the ad network: a rewarded video that is "played" at once.
using System;

public static class AdNetwork
{
  /// <summary>
  /// Whether a rewarded video can be shown; a test may clear it.
  /// </summary>
  public static bool available = true;
  /// <summary>
  /// Whether the player watches the video to the end; a test may clear it.
  /// </summary>
  public static bool watchedToEnd = true;

  public static void Show( Action<bool> _onEnd )
  {
    _onEnd( watchedToEnd );
  }
}
