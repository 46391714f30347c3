/// <summary>
/// A local notification: its id, its text (a row of the "notifications" table) and its time.
/// </summary>
public class NotificationInstance
{
  public int id;
  public int text;
  public long date;
  /// <summary>
  /// Seconds the change mark still shows after a debug press.
  /// </summary>
  public float lastChange;

  /// <summary>
  /// One debug row: the text and the time left; pressing it moves the notification 15 s later.
  /// </summary>
  public void GUIDebug( ref float x, ref float y, float w, float h )
  {
    string label = ( lastChange > 0f ? "* " : string.Empty ) + Localization.GetText( "notifications", text )
      + " " + Hedron.Tools.SecondsToText( (int)( date - Hedron.Tools.NowSeconds( ) ), true, true );
    if ( Hedron.DebugSection.Button( ref x, ref y, w, h, label ) )
    {
      date += 15;
      lastChange = 1f;
    }
  }
}
