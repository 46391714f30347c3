/*
 * Each test drives a market product by tapping its Buy button, then checks the stats, texts and
 * the Check and Button objects it refreshes. The AdNetwork, AppStore and RemoteConfig flags decide
 * the video, store and config results. The store declines purchases until AppStore.pays is set.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MarketTests
{
  [Fact]
  public void FreeGiftPaysOnceAResetAndShowsTheCheckAfter( )
  {
    Game.Start( true );
    // FreeGift pays coins or wood, whichever its CoinIcon shows: 25 coins or 10 wood.
    bool coins = Game.Find( "FreeGift/CoinIcon" ).activeSelf;
    PrefInt paid = coins ? GeneralStats.coins : GeneralStats.wood;
    Assert.Equal( coins ? "25" : "10", Game.Text( "FreeGift/Receive" ) );

    Game.Tap( "FreeGift", "Buy" );
    // The second tap within the same reset pays nothing more.
    Game.Tap( "FreeGift", "Buy" );
    Assert.Equal( coins ? 25 : 10, paid.content );
    Assert.True( Game.Find( "FreeGift/Check" ).activeSelf );
    Assert.False( Game.Find( "FreeGift/Button" ).activeSelf );
    Assert.Equal( coins ? "25" : "10", Game.Text( "FishingPopup/Amount" ) );
    Assert.Equal( coins, Game.Find( "FishingPopup/CoinIcon" ).activeSelf );
  }

  [Fact]
  public void VideoProductGivesShellsForWatchedVideosUpToItsMaximum( )
  {
    Game.Start( true );
    // A video that is not watched to the end grants nothing.
    AdNetwork.watchedToEnd = false;
    Game.Tap( "VideoShells", "Buy" );
    Assert.Equal( 0, GeneralStats.hardCoins.content );

    AdNetwork.watchedToEnd = true;
    // Each watched video gives one unit of hardCoins, up to three. The label counts down 2, 1,
    // then blank, and the fourth tap adds nothing.
    Game.Tap( "VideoShells", "Buy" );
    Assert.Equal( "2 videos left", Game.Text( "VideoShells/Videos" ) );
    Game.Tap( "VideoShells", "Buy" );
    Assert.Equal( "1 video left", Game.Text( "VideoShells/Videos" ) );
    Game.Tap( "VideoShells", "Buy" );
    Game.Tap( "VideoShells", "Buy" );
    Assert.Equal( 3, GeneralStats.hardCoins.content );
    Assert.Equal( "", Game.Text( "VideoShells/Videos" ) );
    Assert.True( Game.Find( "VideoShells/Check" ).activeSelf );
    Assert.Contains( "ad_seen(Daily3, 0)", AnalyticsService.gameAnalytics.events );
  }

  [Fact]
  public void DailySkinSellsTheDaysSkinForShellsWhenAffordable( )
  {
    Game.Start( true );
    SkinMeta skin = GeneralStats.idSkins[ StoreProduct_Skin.dailySkinID.content ];
    Assert.Same( skin, Game.Get<Skin>( "DailySkin/Maniqui/Skin" ).meta );
    Game.Tap( "DailySkin", "Buy" );
    // At first the player cannot afford it, so Buy changes nothing and the price of 15 is wrapped
    // in a color tag.
    Assert.Equal( 0, skin.state.content );
    Assert.Equal( "<color=#FF0004>15</color>", Game.Text( "DailySkin/Price" ) );

    // With 20 added, the purchase costs 15 and leaves 5, and the skin's state goes from 0 to 1.
    GeneralStats.AddHard( 20 );
    Game.Tap( "DailySkin", "Buy" );
    Game.Frame( );
    Assert.Equal( 5, GeneralStats.hardCoins.content );
    Assert.True( Game.Find( "DailySkin/Check" ).activeSelf );
    Assert.True( Game.Find( "SkinPopup/New" ).activeSelf );
    Assert.Same( skin, Game.Get<Skin>( "SkinPopup/Cat/Maniqui/Skin" ).meta );
    Assert.Equal( 1, skin.state.content );

    // With every skin at four copies the reset finds none: the product shows its check and sells nothing.
    foreach ( SkinMeta each in GeneralStats.idSkins ) each.state.SetValue( 4 );
    Market.instance.Reset( );
    Market.instance.Refresh( );
    Game.Tap( "DailySkin", "Buy" );
    Assert.True( Game.Find( "DailySkin/Check" ).activeSelf );
    Assert.False( Game.Find( "DailySkin/Button" ).activeSelf );
    Assert.Equal( 5, GeneralStats.hardCoins.content );
  }

  [Fact]
  public void PackCountsDownItsWindowAndIsBoughtOnlyWhenPaid( )
  {
    Game.Start( true );
    // With timePack 43000 seconds back, the timer still shows a few minutes; at 43300 seconds back
    // it is hidden. So the window ends somewhere in between.
    Market.timePack.SetValue( Hedron.Tools.NowSeconds( ) - 43000 );
    Game.Frame( 31 );
    Assert.Equal( "$4.99", Game.Text( "Pack/Price" ) );
    Assert.StartsWith( "0:03:", Game.Text( "Pack/Time" ) );

    // The store declines here, so purchased stays false.
    Game.Tap( "Pack", "Buy" );
    StoreProduct_Pack pack = Game.Get<StoreProduct_Pack>( "Pack" );
    Assert.False( pack.purchased.content );

    Market.timePack.SetValue( Hedron.Tools.NowSeconds( ) - 43300 );
    Game.Frame( 31 );
    Assert.False( Game.Find( "Pack/Time" ).activeSelf );

    AppStore.pays = true;
    Game.Tap( "Pack", "Buy" );
    Assert.True( pack.purchased.content );
    Assert.True( Game.Find( "Pack/Check" ).activeSelf );
  }

  [Fact]
  public void ShellsProductShowsItsPriceAndAsksTheStore( )
  {
    Game.Start( true );
    Assert.Equal( "$1.99", Game.Text( "Shells/Price" ) );
    Game.Tap( "Shells", "Buy" );
    Assert.DoesNotContain( "got_store_product(Shells)", AnalyticsService.gameAnalytics.events );

    AppStore.pays = true;
    Game.Tap( "Shells", "Buy" );
    Assert.Contains( "got_store_product(Shells)", AnalyticsService.gameAnalytics.events );
  }

  [Fact]
  public void DailyOffersShowTheirTextsAndTheLastBoatsCosts( )
  {
    Game.Start( true );
    Assert.Equal( "Bigger fish bait\nSlower fish bait\nDouble catch bait", Game.Text( "DailyBaits/Description" ) );
    Assert.Equal( "$0.99", Game.Text( "DailyBaits/Price" ) );
    // DailyResources takes its costs from the last zone and boat. The wood comes from the
    // RemoteConfig key boat_1_wood_2, so 77 shows, while the coins show 1500.
    Market.lastZone.SetValue( 1 );
    Market.lastBoat.SetValue( 2 );
    RemoteConfig.values[ "boat_1_wood_2" ] = "77";
    Market.instance.Refresh( );
    Assert.Equal( "1500", Game.Text( "DailyResources/Coins" ) );
    Assert.Equal( "77", Game.Text( "DailyResources/Wood" ) );

    AppStore.pays = true;
    Game.Tap( "DailyBaits", "Buy" );
    Assert.True( Game.Find( "DailyBaits/Check" ).activeSelf );
  }

  [Fact]
  public void SailorSectionResetsTheMarketAndThePack( )
  {
    Game.Start( true );
    AppStore.pays = true;
    Game.Tap( "FreeGift", "Buy" );
    Game.Tap( "DailyBaits", "Buy" );
    Game.OpenDebug( "SAILOR" );

    // RESET PACK restarts the pack window and reopens DailyBaits, but leaves FreeGift checked
    // until RESET MARKET.
    Game.Click( "RESET PACK" );
    Assert.True( Market.instance.newPack );
    Assert.True( Game.Find( "Pack/Time" ).activeSelf );
    Assert.True( Game.Find( "DailyBaits/Button" ).activeSelf );
    Assert.True( Game.Find( "FreeGift/Check" ).activeSelf );

    Game.Click( "RESET MARKET" );
    Assert.True( Game.Find( "FreeGift/Button" ).activeSelf );

    GeneralStats.currentZone.SetValue( 2 );
    // The full reset also copies the current zone, 2, into lastZone.
    Game.Click( "RESET MARKET FULL" );
    Assert.Equal( 2, Market.lastZone.content );
  }
}
