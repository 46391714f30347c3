using System.Reflection;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// The scene as the example builds it, on clean prefs and services, and the player's hands.
/// </summary>
public static class Game
{
  public static void Clear( )
  {
    PlayerPrefs.DeleteAll( );
    AnalyticsService.gameAnalytics.events.Clear( );
    AnalyticsService.deltaDNA.events.Clear( );
    SoundEngine.posted.Clear( );
    LocalNotifications.scheduled.Clear( );
    RemoteConfig.values.Clear( );
    CloudSave.Delete( );
    AppStore.pays = false;
    AdNetwork.available = AdNetwork.watchedToEnd = true;
    NotificationsManager.notifs.Clear( );
    Application.quitRequested = false;
    Screen.width = 1080;
    Screen.height = 1920;
    Screen.dpi = 320f;
    // Analytics start once a process; each test is a new run of the game.
    typeof( StaticAnalytics ).GetField( "initialized", BindingFlags.Static | BindingFlags.NonPublic ).SetValue( null, false );
  }

  /// <summary>
  /// With consent, the dialog is answered and the month's season popup closed.
  /// </summary>
  public static void Start( bool _consent = false )
  {
    Clear( );
    if ( _consent ) Hedron.Legal.consent.SetValue( 2 );
    Restart( );
    if ( _consent ) Tap( "SeasonPopup", "Close" );
  }

  public static void Restart( )
  {
    Host.Reset( );
    Scene.Build( );
    Frame( 2 );
  }

  /// <summary>
  /// A UI button's click, then a frame.
  /// </summary>
  public static void Tap( string _object, string _method )
  {
    Program.Tap( _object, _method );
    Frame( );
  }

  public static void Frame( int _count = 1 )
  {
    for ( int i = 0; i < _count; i++ ) Host.Frame( 1f / 30f );
  }

  public static GameObject Find( string _path )
  {
    foreach ( GameObject go in Host.objects ) if ( Program.Path( go.transform ) == _path ) return go;
    return null;
  }

  public static string Text( string _path )
  {
    return Find( _path ).GetComponent<Text>( ).text;
  }

  public static T Get<T>( string _path ) where T : Component
  {
    return Find( _path ).GetComponent<T>( );
  }

  /// <summary>
  /// The IMGUI button drawn in the last frame with this label, else the first whose label holds it.
  /// </summary>
  public static Rect Button( string _label )
  {
    foreach ( var button in Host.buttons ) if ( button.Key == _label ) return button.Value;
    foreach ( var button in Host.buttons ) if ( button.Key.Contains( _label ) ) return button.Value;
    Assert.Fail( "no button " + _label + " in: " + string.Join( ", ", Host.buttons ) );
    return default( Rect );
  }

  public static string Label( string _part )
  {
    foreach ( var button in Host.buttons ) if ( button.Key.Contains( _part ) ) return button.Key;
    return string.Empty;
  }

  public static void Click( string _label )
  {
    Rect r = Button( _label );
    Host.Click( r.x + r.width / 2, r.y + r.height / 2 );
    // The click is taken in one frame; the next draws its result.
    Frame( 2 );
  }

  public static void OpenDebug( string _tab )
  {
    for ( int i = 0; i < 5; i++ )
    {
      Host.Click( 5, 5 );
      Frame( );
    }
    Click( _tab );
  }
}
