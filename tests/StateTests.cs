/*
 * Checks scene behaviour after start: the consent steps and where their texts come from, the
 * anchor's first pose, the DPI-based drag threshold, bubble taps and the SAILOR debug buttons.
 * Game helpers find objects by path, tap buttons by name and click debug entries by their current
 * label.
 */
using System.Linq;
using Hedron;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class StateTests
{
  [Theory]
  [InlineData( "Less16", 1 )]
  [InlineData( "Yes", 2 )]
  [InlineData( "No", 3 )]
  public void ConsentDialogStoresTheAnswerAndTheGameGoesOn( string _answer, int _stored )
  {
    Game.Start( );
    Assert.Equal( "Are you 16 or older?", Game.Text( "Consent/Step1/Question" ) );
    if ( _answer != "Less16" )
    {
      Game.Tap( "Consent", "More16" );
      Assert.False( Game.Find( "Consent/Step1" ).activeSelf );
      Assert.True( Game.Find( "Consent/Step2" ).activeSelf );
    }

    Game.Tap( "Consent", _answer );
    // One more frame lets the dialog be destroyed, so Find returns null.
    Game.Frame( );
    Assert.Equal( _stored, Legal.consent.content );
    Assert.Null( Game.Find( "Consent" ) );
    Assert.True( Game.Find( "SeasonPopup" ).activeSelf );
  }

  [Fact]
  public void ConsentTextsComeFromTheServerElseFromTheLocalizedText( )
  {
    Game.Clear( );
    Options.language.SetValue( 1 );
    Game.Restart( );
    // Language 1 gives the Spanish question while no server text exists.
    Assert.Equal( "¿Tienes 16 años o más?", Game.Text( "Consent/Step1/Question" ) );
    Game.Tap( "Consent", "Privacy" );
    Assert.Contains( "privacy", Application.lastURL );

    RemoteConfig.values[ "consent_text" ] = "A|B|C|D$E|F|G|H";
    Game.Tap( "Consent", "ChargeTexts" );
    // After ChargeTexts the server value replaces the localized text; under language 1 the
    // question reads F, the second |-field after the $.
    Assert.Equal( "F", Game.Text( "Consent/Step1/Question" ) );
  }

  [Fact]
  public void AnchorMovesAndScalesOnceAnEnableFromItsFirstPose( )
  {
    Game.Clear( );
    Screen.height = 2340;
    Game.Restart( );
    AnchorObjectFX anchor = Game.Get<AnchorObjectFX>( "Anchor" );
    Assert.Equal( .25f, anchor.transform.position.y, 3 );
    // After start the anchor sits at y 0.25 and is switched off.
    Assert.False( anchor.enabled );

    anchor.maxScale = 2f;
    anchor.enabled = true;
    Game.Frame( );
    // Enabling it again starts from that first pose: y stays 0.25 and the scale reaches maxScale 2
    // within one frame.
    Assert.Equal( .25f, anchor.transform.position.y, 3 );
    Assert.Equal( 2f, anchor.transform.localScale.x, 3 );
  }

  [Fact]
  public void DragThresholdScalesWithTheDpiButNeverBelowTheEngines( )
  {
    Game.Clear( );
    Game.Restart( );
    Assert.Equal( 20, Game.Get<EventSystem>( "EventSystem" ).pixelDragThreshold );

    Screen.dpi = 0f;
    Game.Restart( );
    // With dpi 0 the threshold falls back to 10 rather than scaling to zero.
    Assert.Equal( 10, Game.Get<EventSystem>( "EventSystem" ).pixelDragThreshold );
  }

  [Fact]
  public void BubbleTapPressesTheSlotsCatOnlyWithASlot( )
  {
    Game.Start( );
    Game.Tap( "Bubble", "Tap" );
    Assert.Equal( new[] { "cat_tap" }, SoundEngine.posted );

    Game.Get<Bubble>( "Bubble" ).slot = null;
    Game.Tap( "Bubble", "Tap" );
    // Without a slot the tap posts no sound, so the list still holds only the first cat_tap.
    Assert.Single( SoundEngine.posted );
  }

  [Fact]
  public void SailorSectionAddsCurrenciesDailiesRelicsAndShoals( )
  {
    Game.Start( true );
    GeneralStats.zonesUnlocked.SetValue( 2 );
    Game.OpenDebug( "SAILOR" );
    Game.Click( "COINS" );
    Game.Click( "WOOD" );
    Game.Click( "SHELLS" );
    // One click each adds 10000 coins, 10000 wood and 10 shells.
    Assert.Equal( new[] { 10000, 10000, 10 }, new[] { GeneralStats.coins.content, GeneralStats.wood.content, GeneralStats.hardCoins.content } );

    Game.Click( "RESET DAILYS" );
    Assert.True( DailySystem.startTime.content > 0 );
    // A reset sets a start time and picks three different quests.
    Assert.Equal( 3, new[] { DailySystem.quests[ 0 ].content, DailySystem.quests[ 1 ].content, DailySystem.quests[ 2 ].content }.Distinct( ).Count( ) );

    Game.Click( "ADD RELIC 0/24" );
    Assert.Equal( "ADD RELIC 1/24", Game.Label( "ADD RELIC" ) );

    Game.Click( "SPAWN SHOAL" );
    Game.Click( "ZONE: 0" );
    Game.Click( "USES: 3" );
    Game.Click( "TYPE: Relic" );
    Game.Frame( );
    // Each click steps its field: zone 0 to 1, uses 3 to 4, and type from Relic on to Wood, read
    // after a frame.
    Assert.Equal( "TYPE: Wood", Game.Label( "TYPE" ) );
    Game.Click( "SPAWN" );
    // Wood is stored as type 0, and the new shoal becomes the selected and last one.
    Assert.Equal( ( 1, 4, 0 ), ( ShoalSystem.shoals[ ShoalSystem.selected ].zone, ShoalSystem.shoals[ ShoalSystem.selected ].uses, ShoalSystem.shoals[ ShoalSystem.selected ].type ) );
    Assert.Equal( ShoalSystem.shoals.Count - 1, ShoalSystem.selected );
  }
}
