/// <summary>
/// A notification at a date, repeated every repeat seconds (0: not repeated).
/// </summary>
public class NotificationDate : NotificationInstance
{
  public int repeat;

  public NotificationDate( int _id, int _text, long _date, int _repeat )
  {
    id = _id;
    text = _text;
    date = _date;
    repeat = _repeat;
  }
}
