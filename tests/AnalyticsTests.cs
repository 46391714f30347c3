/*
 * These tests drive the game through the Game helper and the Host stub. They then read the text
 * lists that AnalyticsService.gameAnalytics and deltaDNA record, written as name(values). They
 * cover the session timeout on resume, the session and lifetime currency counters, the consent
 * gate on deltaDNA, price digits in purchase events and the transaction labels.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class AnalyticsTests
{
  [Fact]
  public void ASessionEndsOnlyAfterMoreThan300SecondsAway( )
  {
    Game.Start( true );
    int sessions = StaticAnalytics.totalSessions.content;
    Assert.Equal( 1, sessions );
    long now = Hedron.Tools.NowSeconds( );

    Host.Pause( true );
    // Writing analytics_timerSession during the pause fakes when the app went away. Exactly 300
    // seconds ago keeps the session and 301 starts a new one, so the limit is strictly more than
    // 300.
    PlayerPrefs.SetString( "analytics_timerSession", ( now - 300 ).ToString( ) );
    Host.Pause( false );
    Assert.Equal( sessions, StaticAnalytics.totalSessions.content );

    Host.Pause( true );
    PlayerPrefs.SetString( "analytics_timerSession", ( now - 301 ).ToString( ) );
    Host.Pause( false );
    Assert.Equal( sessions + 1, StaticAnalytics.totalSessions.content );
    Assert.Contains( AnalyticsService.gameAnalytics.events, _event => _event.StartsWith( "new_session(" ) );
    Assert.Contains( AnalyticsService.deltaDNA.events, _event => _event.StartsWith( "new_session(" ) );
  }

  [Fact]
  public void CurrenciesMoveTheSessionAndLifetimeCounts( )
  {
    Game.Start( true );
    GeneralStats.AddCoins( 30 );
    GeneralStats.AddWood( 20 );
    GeneralStats.AddHard( 7 );
    // A negative amount subtracts: 7 then -2 leaves 5 in both the session and the lifetime
    // counters.
    GeneralStats.AddHard( -2 );
    Assert.Equal( new[] { 30, 20, 5 }, new[] { StaticAnalytics.session_coins.content, StaticAnalytics.session_wood.content, StaticAnalytics.session_hard.content } );
    Assert.Equal( new[] { 30, 20, 5 }, new[] { StaticAnalytics.totalCoins.content, StaticAnalytics.totalWood.content, StaticAnalytics.totalHard.content } );
  }

  [Theory]
  [InlineData( "Yes" )]
  [InlineData( "No" )]
  public void EventsReachDeltaDnaOnlyWithConsent( string _answer )
  {
    Game.Start( );
    // Only deltaDNA depends on the answer; GameAnalytics gets every event either way.
    Game.Tap( "Consent", "More16" );
    Game.Tap( "Consent", _answer );
    StaticAnalytics.SeenVideo( StaticAnalytics.VideoLocation.DailySpin, 5 );
    StaticAnalytics.GotStoreProduct( "FreeGift" );
    StaticAnalytics.MakeSwipe( );
    StaticAnalytics.TapNotif( );
    StaticAnalytics.OpenBottle( 2 );
    StaticAnalytics.UnlockedZone( RelicMeta.Zone.One );
    StaticAnalytics.BoatUpgrade( RelicMeta.Zone.Zero, 1, 50 );
    StaticAnalytics.TradeCoinToWood( 10, 5 );
    StaticAnalytics.PurchasedPack( "pack1" );

    // Values appear in call order. MakeSwipe, OpenBottle and the first BoatUpgrade also add their
    // milestone events, which the loop checks on both services.
    string[] sent = { "ad_seen(DailySpin, 5)", "total_swipes_1()", "open_bottle(1, 2)", "open_bottle_1()", "unlocked_zone(One)", "boat_upgrade(Zero, 1, 50)", "first_boat_upgrade()", "trade_coin_to_wood(10, 5)" };
    foreach ( string line in sent )
    {
      Assert.Contains( line, AnalyticsService.gameAnalytics.events );
      Assert.Equal( _answer == "Yes", AnalyticsService.deltaDNA.events.Contains( line ) );
    }
    // These three are checked only on GameAnalytics, so the test says nothing about whether
    // deltaDNA receives them.
    Assert.Contains( "got_store_product(FreeGift)", AnalyticsService.gameAnalytics.events );
    Assert.Contains( "total_notif_taps_1()", AnalyticsService.gameAnalytics.events );
    Assert.Contains( "purchased_pack(pack1)", AnalyticsService.gameAnalytics.events );
  }

  [Fact]
  public void PurchaseEventsCarryThePricesDigits( )
  {
    Game.Start( true );
    StaticAnalytics.PurchaseHard( 10, Paid( "$4.99" ) );
    // The separators are dropped and the digits join, so 1.234,50 € gives 123450. This line is
    // read from deltaDNA instead of GameAnalytics.
    StaticAnalytics.PurchasedCoinPack( 500, Paid( "1.234,50 €" ) );
    StaticAnalytics.PurchasedWoodPack( 300, Paid( "free" ) );
    Assert.Contains( "purchase_hard(10, USD, 499)", AnalyticsService.gameAnalytics.events );
    Assert.Contains( "purchased_coin_pack(500, USD, 123450)", AnalyticsService.deltaDNA.events );
    Assert.Contains( "purchased_wood_pack(300, USD, 0)", AnalyticsService.gameAnalytics.events );
  }

  /// <summary>
  /// Builds a minimal PurchaseEventArgs that sets only the localized price string and the USD
  /// currency code.
  /// </summary>
  static PurchaseEventArgs Paid( string _price )
  {
    return new PurchaseEventArgs { purchasedProduct = new Product { metadata = new ProductMetadata { localizedPriceString = _price, isoCurrencyCode = "USD" } } };
  }

  [Fact]
  public void TransactionsHaveTheirLabels( )
  {
    Assert.Equal( "buy_boat", StaticAnalytics.TransactionToString( StaticAnalytics.TransactionType.BuyBoat ) );
    // ExchangeWood maps to exchange_coins, and BuyBottle has no label of its own, so it falls back
    // to unknown.
    Assert.Equal( "exchange_coins", StaticAnalytics.TransactionToString( StaticAnalytics.TransactionType.ExchangeWood ) );
    Assert.Equal( "trade_shell_coin", StaticAnalytics.TransactionToString( StaticAnalytics.TransactionType.TradeShellCoin ) );
    Assert.Equal( "unknown", StaticAnalytics.TransactionToString( StaticAnalytics.TransactionType.BuyBottle ) );
  }
}
