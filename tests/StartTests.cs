/*
 * Drives whole-game start-up through the Game helpers and the console example: consent gating
 * analytics and the season popup, what a second start shows, notification scheduling on pause, and
 * how the command loop answers bad input.
 */
using System;
using System.IO;
using Xunit;

public class StartTests
{
  [Fact]
  public void TheGameStartsBehindTheConsentAndShowsTheSeasonOnceAMonth( )
  {
    Game.Start( );
    Assert.Same( UnityEngine.Camera.main, FillCamera.cam );
    Assert.True( Game.Find( "Consent" ).activeSelf );
    Game.Frame( 5 );
    Assert.False( Game.Find( "SeasonPopup" ).activeSelf );
    // No analytics event goes out while consent is unanswered.
    Assert.Empty( AnalyticsService.deltaDNA.events );

    Game.Tap( "Consent", "More16" );
    Game.Tap( "Consent", "Yes" );
    Assert.Contains( "initialize()", AnalyticsService.deltaDNA.events );
    Assert.True( Game.Find( "SeasonPopup" ).activeSelf );

    // The stored answer keeps the dialog away on a second start, and the popup stays hidden.
    Game.Restart( );
    Assert.False( Game.Find( "Consent" ).activeSelf );
    Assert.False( Game.Find( "SeasonPopup" ).activeSelf );

    NotificationsManager.notifs.Add( new NotificationDate( 7, 1, Hedron.Tools.NowSeconds( ) + 60, 0 ) );
    NotificationsManager.notifs.Add( new NotificationDate( 8, 1, Hedron.Tools.NowSeconds( ) - 60, 0 ) );
    UnityEngine.Host.Pause( true );
    // Only the notification 60 seconds ahead is scheduled; the one already past is dropped.
    Assert.Single( LocalNotifications.scheduled );
    Assert.StartsWith( "7|", LocalNotifications.scheduled[ 0 ] );
  }

  [Fact]
  public void TheExampleTakesTypedCommandsAndExplainsMistypedOnes( )
  {
    Game.Clear( );
    UnityEngine.Host.Reset( );
    TextWriter console = Console.Out;
    StringWriter output = new StringWriter( );
    Console.SetIn( new StringReader( "tap Consent More16\nfly away\ntap Consent Nothing\nshow\nquit\n" ) );
    Console.SetOut( output );
    try
    {
      Program.Main( );
    }
    finally
    {
      // Restored in finally so a throw from Main leaves later tests writing to the real console.
      Console.SetOut( console );
    }

    string[] lines = output.ToString( ).Split( Environment.NewLine );
    // The usage line appears exactly twice for this input, which holds one unknown command and one
    // tap on a missing button.
    Assert.Equal( 2, Array.FindAll( lines, _line => _line.StartsWith( "commands: tap" ) ).Length );
    Assert.Contains( "no active Consent with a button for Nothing", lines );
    Assert.Contains( "Consent/Step2/Title: Your data", lines );
    Assert.Contains( "[] at 0 0 size 108 108", lines );
  }
}
