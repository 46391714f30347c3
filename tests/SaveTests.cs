/*
 * Checks the save layer: encrypted storage by name, counted and merging prefs, consent-gated cloud
 * sync that keeps the larger of local and cloud values, the DATA debug buttons, and the seconds
 * formatter. Most tests begin with Game.Clear, so earlier writes to the shared static prefs and
 * cloud store do not touch their asserts.
 */
using Hedron;
using SecPlayerPrefs;
using UnityEngine;
using Xunit;

public class SaveTests
{
  public class Stats
  {
    public int coins;
    public string name;
  }

  [Fact]
  public void SecureDataManagerLoadsWhatWasSavedUnderItsName( )
  {
    Game.Clear( );
    // An empty store yields a default Stats with coins 0 rather than null, since coins is read
    // straight off the result.
    Assert.Equal( 0, new SecureDataManager<Stats>( "stats" ).Get( ).coins );

    new SecureDataManager<Stats>( "stats" ).Save( new Stats { coins = 7, name = "Tom" } );

    Stats loaded = new SecureDataManager<Stats>( "stats" ).Get( );
    Assert.Equal( 7, loaded.coins );
    Assert.Equal( "Tom", loaded.name );
    // The raw pref under the same name must not hold the plain name, so the value is stored
    // encoded.
    Assert.DoesNotContain( "Tom", PlayerPrefs.GetString( "stats" ) );
  }

  [Fact]
  public void PrefsCountSavesAndMergeUpwards( )
  {
    Game.Clear( );
    PrefInt local = new PrefInt( "local", Pref.MergeType.Local, 5 );
    PrefInt secure = new PrefInt( "secure", Pref.MergeType.Greater, 0, true, "p_" );
    PrefBool flag = new PrefBool( "flag", Pref.MergeType.Greater );
    Assert.Equal( 5, local.content );

    local.SetValue( 1 );
    secure.SetValue( 3 );
    secure.SetValue( 4, false );
    // Three writes leave saveCount at exactly 1, so not every SetValue raises the count.
    Assert.Equal( 1, SaveCentral.saveCount.content );
    Assert.Equal( 4, secure.content );
    // The secure pref lives under its prefix plus name, and not as the plain text 4.
    Assert.NotEqual( "4", PlayerPrefs.GetString( "p_secure" ) );

    // Greater keeps 4 over a merged 2, while the bool flag turns true from a merged 1.
    secure.Merge( 2 );
    flag.Merge( 1 );
    Assert.Equal( 4, secure.content );
    Assert.True( flag.content );
  }

  [Fact]
  public void CloudSyncNeedsConsentAndKeepsTheLargerValues( )
  {
    Game.Clear( );
    GeneralStats.coins.SetValue( 10 );
    Octahedron.Check( true );
    // Consent is still unset after Clear, so even a forced Check uploads nothing.
    Assert.Null( CloudSave.Load( ) );

    Legal.consent.SetValue( 2 );
    CloudSave.Store( "stats_coins=50\nstats_wood=0\n" );
    GeneralStats.wood.SetValue( 8 );
    Octahedron.lastTime = Time.realtimeSinceStartup;
    // lastTime was just set to now, so an unforced Check waits and local coins stay 10.
    Octahedron.Check( false );
    Assert.Equal( 10, GeneralStats.coins.content );

    Octahedron.Check( true );
    // The forced sync takes cloud 50 over local 10 and pushes local wood 8 over cloud 0.
    Assert.Equal( 50, GeneralStats.coins.content );
    Assert.Contains( "stats_wood=8\n", CloudSave.Load( ) );

    // The running game syncs on its own once the period has passed.
    CloudSave.Delete( );
    Octahedron.lastTime = 0f;
    Game.Restart( );
    // 900 one-second frames reach the 15-minute period that the DATA section shows as 0:15:00, so
    // the game syncs without any Check call.
    for ( int i = 0; i < 900; i++ ) Host.Frame( 1f );
    Assert.Contains( "stats_coins=50\n", CloudSave.Load( ) );
  }

  [Fact]
  public void DataSectionSyncsAndErasesOnTheFourthTap( )
  {
    Game.Start( true );
    Octahedron.lastTime = 0f;
    Game.OpenDebug( "DATA" );
    Assert.Contains( "Next sync: 0:15:00", Game.Label( "SYNC NOW" ) );

    Game.Click( "SYNC NOW" );
    Assert.Contains( "saveCount=", CloudSave.Load( ) );
    Game.Click( "FORCE SYNC" );
    Assert.Contains( "saveCount=" + SaveCentral.saveCount.content, CloudSave.Load( ) );

    for ( int i = 0; i < 3; i++ ) Game.Click( "ERASE CLOUD" );
    // Three taps only arm the erase and change the label; the cloud copy survives until the
    // fourth.
    Assert.Contains( "ERASE CLOUD? 1", Game.Label( "ERASE CLOUD" ) );
    Assert.NotNull( CloudSave.Load( ) );
    Game.Click( "ERASE CLOUD" );
    Assert.Null( CloudSave.Load( ) );

    for ( int i = 0; i < 3; i++ ) Game.Click( "ERASE LOCAL" );
    Assert.False( Application.quitRequested );
    Game.Click( "ERASE LOCAL" );
    Assert.True( Application.quitRequested );
    Assert.False( PlayerPrefs.HasKey( "hedron_consent" ) );

    Legal.consent.SetValue( 2 );
    Game.Click( "SYNC NOW" );
    // Reset so the final assert proves that ERASE ALL itself asked to quit.
    Application.quitRequested = false;
    for ( int i = 0; i < 4; i++ ) Game.Click( "ERASE ALL" );
    Assert.Null( CloudSave.Load( ) );
    Assert.False( PlayerPrefs.HasKey( "hedron_consent" ) );
    Assert.True( Application.quitRequested );
  }

  [Fact]
  public void SecondsToTextShowsOnlyTheFieldsAsked( )
  {
    // 3725 s is 1 h 2 min 5 s; without hours they fold into 62 minutes, and without seconds the
    // result is -1:02 with the sign in front.
    Assert.Equal( "1:02:05", Tools.SecondsToText( 3725, true, true ) );
    Assert.Equal( "62:05", Tools.SecondsToText( 3725, false, true ) );
    Assert.Equal( "-1:02", Tools.SecondsToText( -3725, true, false ) );
  }
}
