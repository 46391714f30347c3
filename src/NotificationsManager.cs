using System.Collections.Generic;

public static class NotificationsManager
{
  public static List<NotificationInstance> notifs = new List<NotificationInstance>( );

  /// <summary>
  /// Replaces what the phone has scheduled with the notifications still ahead.
  /// </summary>
  public static void Schedule( )
  {
    LocalNotifications.CancelAll( );
    long now = Hedron.Tools.NowSeconds( );
    foreach ( NotificationInstance notif in notifs )
    {
      if ( notif.date > now ) LocalNotifications.Schedule( notif.id, Localization.GetText( "notifications", notif.text ), notif.date );
    }
  }
}
