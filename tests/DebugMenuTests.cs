/*
 * These tests cover the hidden debug menu. Repeated taps at the corner open it, its tabs switch
 * sections and reset the erase confirmation, and the NOTIFS section schedules a test notification
 * when the app pauses.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DebugMenuTests
{
  [Fact]
  public void FiveCornerTapsOpenTheMenuAndTabsSwitchSections( )
  {
    Game.Start( );
    // Four corner taps still show only the single corner button; the fifth adds the tab row.
    for ( int i = 0; i < 4; i++ )
    {
      Host.Click( 5, 5 );
      Game.Frame( );
    }
    Assert.Single( Host.buttons );
    Host.Click( 5, 5 );
    Game.Frame( );
    Assert.Equal( new[] { "", "DATA", "NOTIFS", "SAILOR" }, Host.buttons.Select( _button => _button.Key ) );
    Game.Click( "DATA" );

    // The sync row is two thirds wide and FORCE SYNC fills the row, so ERASE LOCAL starts the next.
    Rect erase = Game.Button( "ERASE LOCAL" );
    Assert.Equal( new Vector3( 0f, 108f + 192f, 0f ).ToString( ), new Vector3( erase.x, erase.y, 0f ).ToString( ) );

    Game.Click( "ERASE CLOUD" );
    // The first click only arms the erase, with a countdown in the label; switching tabs and back
    // clears it.
    Assert.Equal( "ERASE CLOUD? 3", Game.Label( "ERASE CLOUD" ) );
    Game.Click( "NOTIFS" );
    Assert.Equal( "TEST NOTIF", Host.buttons[ 4 ].Key );
    Game.Click( "DATA" );
    Assert.Equal( "ERASE CLOUD", Game.Label( "ERASE CLOUD" ) );
  }

  [Fact]
  public void TestNotificationCountsDownAndIsScheduledOnLeaving( )
  {
    Game.Start( );
    Game.OpenDebug( "NOTIFS" );
    Game.Click( "TEST NOTIF" );
    NotificationInstance notif = Assert.Single( NotificationsManager.notifs );
    // Shows the time left as h:mm:ss, 14 or 15 seconds depending on frame timing.
    Assert.Matches( "^Your sailors are waiting! 0:00:1[45]$", Game.Label( "sailors" ) );

    Game.Click( "sailors" );
    // Clicking the label restarts it at about 30 seconds and marks it with *, and 31 seconds of
    // frames let it run out.
    Assert.Matches( "^\\* Your sailors are waiting! 0:00:(29|30)$", Game.Label( "sailors" ) );
    Game.Frame( 31 );
    Assert.DoesNotContain( "*", Game.Label( "sailors" ) );

    Host.Pause( true );
    // On pause the notification goes to LocalNotifications as id|text|date.
    Assert.Equal( new[] { "1000|Your sailors are waiting!|" + notif.date }, LocalNotifications.scheduled );
  }
}
