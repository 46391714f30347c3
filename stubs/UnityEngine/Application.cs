// Stand-in for the engine's Application.
namespace UnityEngine;

public static class Application
{
  /// <summary>
  /// OpenURL only records and logs the URL, and Quit only sets quitRequested; in Unity they open
  /// the page and end the player.
  /// </summary>
  public static string lastURL;
  public static bool quitRequested;

  public static void OpenURL( string url )
  {
    lastURL = url;
    Debug.Log( "open URL: " + url );
  }

  public static void Quit() => quitRequested = true;
}
