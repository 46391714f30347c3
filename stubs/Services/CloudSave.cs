// Stand-in for the cloud save server: it holds one save text.
public static class CloudSave
{
  static string saved;

  /// <summary>
  /// The stored text, or null when there is none.
  /// </summary>
  public static string Load( )
  {
    return saved;
  }

  public static void Store( string _text )
  {
    saved = _text;
  }

  public static void Delete( )
  {
    saved = null;
  }
}
