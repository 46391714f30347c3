/*
 * Debug tab titled NOTIFS that counts down each notification's lastChange every frame. When drawn,
 * it offers a button that adds a test notification due 15 seconds from now, then has every
 * notification draw its own debug rows below it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugMenu_Notifications : Hedron.DebugSection
{
  public DebugMenu_Notifications( ) : base( "NOTIFS" ) { }

  public override void Update( float _deltaTime, bool _active )
  {
    foreach ( NotificationInstance _notif in NotificationsManager.notifs )
    {
      if ( _notif.lastChange > 0f ) _notif.lastChange -= _deltaTime;
    }
  }

  public override void Draw( float _y = 0f, float _x = 0f )
  {
    float x = _x;
    float y = _y;
    float w = Screen.width;
    float h = Screen.height * .05f;

    if ( Button( ref x, ref y, w * .5f, h, "TEST NOTIF" ) )
    {
      NotificationsManager.notifs.Add(
        new NotificationDate( 1000, 1, Hedron.Tools.NowSeconds( ) + 15, 0 ) );
    }
    y += h;
    x = 0f;

    // The screen height left below the button row is split evenly among the notifications, so each
    // one gets the same row height.
    float partialH = ( Screen.height - y ) / NotificationsManager.notifs.Count;
    foreach ( NotificationInstance _notif in NotificationsManager.notifs )
    {
      _notif.GUIDebug( ref x, ref y, w, partialH );
    }
  }
}
