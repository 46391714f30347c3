/*
 * These tests cover popups taken from PopupPool. They check the ResourcesPopup video offer and
 * count-up, the SeasonPopup month texts and skins, and Escape closing the newest popup first.
 */
using System;
using UnityEngine;
using Xunit;

public class PopupTests
{
  [Fact]
  public void ResourcesPopupOffersTheVideoOnlyWhenOneIsReady( )
  {
    Game.Start( true );
    ResourcesPopup popup = PopupPool.Instance.ReusePopup<ResourcesPopup>( );
    // With a video ready, the get-more button replaces the nice button, and its text ends with the
    // multiplier digit 2, 3 or 4.
    popup.PrepareFor( 100, 50, ResourcesPopup.RewardLocation.Bottle );
    Assert.Equal( "100", Game.Text( "ResourcesPopup/Coins" ) );
    Assert.True( popup.getMoreButton.activeSelf );
    Assert.False( popup.niceButton.activeSelf );
    Assert.Matches( "[234]$", popup.getMoreButtonText.text );
    popup.Back( );

    // Reusing after the first popup closes gives the same instance back, now offering only the
    // nice button.
    AdNetwork.available = false;
    PopupPool.Instance.ReusePopup<ResourcesPopup>( ).PrepareFor( 100, 50, ResourcesPopup.RewardLocation.Quest );
    Assert.False( popup.getMoreButton.activeSelf );
    Assert.True( popup.niceButton.activeSelf );
  }

  [Fact]
  public void VideoButtonGrantsTheExtraAndCountsOnFromTheFirstAmount( )
  {
    Game.Start( true );
    ResourcesPopup popup = PopupPool.Instance.ReusePopup<ResourcesPopup>( );
    popup.PrepareFor( 100, 0, ResourcesPopup.RewardLocation.Spin );
    // The button text's last character is the multiplier, so a text ending in 3 makes factor 3.
    int factor = popup.getMoreButtonText.text[ popup.getMoreButtonText.text.Length - 1 ] - '0';

    Game.Tap( "ResourcesPopup", "PubliButton" );
    // The tap credits only the extra, 100 × (factor − 1): for factor 3 that is 200.
    Assert.Equal( 100 * ( factor - 1 ), GeneralStats.coins.content );
    Assert.Contains( "ad_seen(Resourcesx" + factor + ", 100)", AnalyticsService.gameAnalytics.events );
    Assert.True( popup.active );
    int shown = int.Parse( Game.Text( "ResourcesPopup/Coins" ) );
    // Right after the tap, the display has started counting from 100 toward 100 × factor, so it
    // sits strictly between the two.
    Assert.InRange( shown, 101, 100 * factor - 1 );

    Game.Frame( 30 );
    Assert.Equal( ( 100 * factor ).ToString( ), Game.Text( "ResourcesPopup/Coins" ) );
    Assert.True( popup.niceButton.activeSelf );
    Game.Tap( "ResourcesPopup", "Back" );
    Assert.False( popup.gameObject.activeSelf );

    // A fish reward afterwards counts up to itself, not on from the video's amount.
    PopupPool.Instance.ReusePopup<ResourcesPopup>( ).PrepareFor( 30, 0, ResourcesPopup.RewardLocation.Fish );
    Game.Frame( 30 );
    Assert.Equal( "30", Game.Text( "ResourcesPopup/Coins" ) );
  }

  [Theory]
  [InlineData( 0, "1st" )]
  [InlineData( 1, "1" )]
  public void SeasonPopupShowsTheMonthsSkinsAndDates( int _language, string _first )
  {
    Game.Start( );
    Options.language.SetValue( _language );
    SeasonPopup popup = PopupPool.Instance.ReusePopup<SeasonPopup>( );
    popup.PrepareForSeason( );

    int days = DateTime.DaysInMonth( DateTime.Now.Year, DateTime.Now.Month );
    // English adds st to a 31st and th otherwise, as in 30th or 28th; language 1 adds nothing.
    string last = days + ( _language == 1 ? "" : days == 31 ? "st" : "th" );
    string month = Localization.GetText( "months", DateTime.Now.Month - 1 );
    Assert.Contains( month, Game.Text( "SeasonPopup/Title" ) );
    Assert.Matches( " " + _first + " .* " + last + " .*" + month + "$", Game.Text( "SeasonPopup/Dates" ) );
    SkinMeta[] season = GameControl.instance.seasonalSkins;
    // Each month has two seasonal skins, at index (month − 1) × 2 and the one after it. March, for
    // example, uses 4 and 5.
    Assert.Same( season[ ( DateTime.Now.Month - 1 ) * 2 ], Game.Get<Skin>( "SeasonPopup/Cat1/Maniqui/Skin" ).meta );
    Assert.Same( season[ ( DateTime.Now.Month - 1 ) * 2 + 1 ], Game.Get<Skin>( "SeasonPopup/Cat2/Maniqui/Skin" ).meta );

    // The first outside tap leaves the popup open; after 20 seconds of frames the same tap closes
    // it.
    Game.Tap( "SeasonPopup", "CloseOutside" );
    Assert.True( popup.active );
    Game.Frame( 20 );
    Game.Tap( "SeasonPopup", "CloseOutside" );
    Assert.False( popup.active );
    popup.Close( );

    // The two cats went back to the pool once each.
    Cat[] cats = { SailorPool.GetManiqui( ), SailorPool.GetManiqui( ), SailorPool.GetManiqui( ) };
    Assert.NotSame( cats[ 0 ], cats[ 2 ] );
  }

  [Fact]
  public void BackKeyClosesTheNewestPopup( )
  {
    Game.Start( true );
    FishingPopup fishing = PopupPool.Instance.ReusePopup<FishingPopup>( );
    ResourcesPopup resources = PopupPool.Instance.ReusePopup<ResourcesPopup>( );

    // Each Escape closes only the most recently opened popup still showing.
    Host.Press( KeyCode.Escape );
    Game.Frame( );
    Assert.False( resources.active );
    Assert.True( fishing.active );

    Host.Press( KeyCode.Escape );
    Game.Frame( );
    Assert.False( fishing.active );
  }
}
