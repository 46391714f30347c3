using System.Collections.Generic;

/// <summary>
/// The prefs that the cloud save keeps, and the count of saves.
/// </summary>
public static class SaveCentral
{
  public static PrefInt saveCount = new PrefInt( "saveCount", Pref.MergeType.Greater );

  public static readonly List<Pref> prefs = new List<Pref> { saveCount };

  public static void AddPref( Pref _pref )
  {
    prefs.Add( _pref );
  }
}
