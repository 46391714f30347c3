namespace Hedron
{
  /// <summary>
  /// The player's answer to the consent dialog, and the dialog's text from the server ("n": none).
  /// </summary>
  public static class Legal
  {
    public static ServerString consentText = new ServerString( "consent_text", "n", ServerConfigs.ProviderType.Any );
    /// <summary>
    /// 0 no answer, 1 minor, 2 consent, 3 no consent.
    /// </summary>
    public static PrefInt consent = new PrefInt( "hedron_consent", Pref.MergeType.Local );

    public static void HitMinor( )
    {
      consent.SetValue( 1 );
    }

    public static void HitConsent( )
    {
      consent.SetValue( 2 );
    }

    public static void HitNoConsent( )
    {
      consent.SetValue( 3 );
    }
  }
}
