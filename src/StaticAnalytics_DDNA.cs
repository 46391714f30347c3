/// <summary>
/// Sends analytics events from StaticAnalytics to deltaDNA, named in snake_case with all of their values.
/// activeDDNA holds whether the player gave consent; StaticAnalytics sends here only while it is set.
/// </summary>
public static class StaticAnalytics_DDNA
{
    /// <summary>
    /// Saved locally under its key; Initialize rewrites it from consent every time it runs.
    /// </summary>
    public static PrefBool activeDDNA = new PrefBool("analytics_activeDDNA", Pref.MergeType.Local);

    /// <summary>
    /// Forwards the event name and the values in parameter order; it does not check activeDDNA
    /// itself.
    /// </summary>
    static void Send(string _event, params object[] _values) => AnalyticsService.deltaDNA.Send(_event, _values);

    public static void Initialize()
    {
        // Only a consent value of exactly 2 sets the flag; 0 or 1 clears it.
        activeDDNA.SetValue(Hedron.Legal.consent.content == 2, false);
        // The initialize event goes out only when the flag was just set.
        if (activeDDNA.content)
            Send("initialize");
    }

    /// <summary>
    /// The session length is sent as a long.
    /// </summary>
    public static void NewSession(long _length) => Send("new_session", _length);
    /// <summary>
    /// Enum arguments such as the location go into the values array as boxed enums, not as ints.
    /// </summary>
    public static void AdSeen(StaticAnalytics.VideoLocation _location, int _qty) => Send("ad_seen", _location, _qty);
    public static void UnlockedZone(RelicMeta.Zone _zone) => Send("unlocked_zone", _zone);
    public static void InterstitialSeen(string _location) => Send("interstitial_seen", _location);
    public static void GetNewSkin(int _id) => Send("get_new_skin", _id);
    public static void Share(StaticAnalytics.ItemType _type, int _id, bool _rewarded) => Send("share", _type, _id, _rewarded);
    /// <summary>
    /// The zone comes first, then the level reached and the price paid.
    /// </summary>
    public static void BoatUpgrade(RelicMeta.Zone _zone, int _level, int _price) => Send("boat_upgrade", _zone, _level, _price);
    /// <summary>
    /// Events without values send an empty array.
    /// </summary>
    public static void FirstBoatUpgrade() => Send("first_boat_upgrade");
    public static void FirstShellFished() => Send("first_shell_fished");
    public static void StartBaitsTuto() => Send("start_baits_tuto");
    public static void FinishBaitsTuto() => Send("finish_baits_tuto");
    public static void FishedFirstRelic() => Send("fished_first_relic");
    /// <summary>
    /// Sends the bottle level, the seconds left and the price, in that order.
    /// </summary>
    public static void BoughtBottle(int _level, int _secondsLeft, int _price) => Send("bought_bottle", _level, _secondsLeft, _price);
    /// <summary>
    /// The resource amount comes first and coins second, as in the next event.
    /// </summary>
    public static void ChangeWood(int _wood, int _coins) => Send("change_wood", _wood, _coins);
    public static void ChangeHard(int _hard, int _coins) => Send("change_hard", _hard, _coins);
    public static void DepletedZone(RelicMeta.Zone _zone, int _fishAmount) => Send("depleted_zone", _zone, _fishAmount);
    public static void FixRodVideo(RelicMeta.Zone _zone, int _fishAmount) => Send("fix_rod_video", _zone, _fishAmount);
    public static void FixRodHard(RelicMeta.Zone _zone, int _fishAmount, int _hard) => Send("fix_rod_hard", _zone, _fishAmount, _hard);
    public static void DailySpin() => Send("daily_spin");
    /// <summary>
    /// The swipe milestones are three separate event names, each without values.
    /// </summary>
    public static void TotalSwipes1() => Send("total_swipes_1");
    public static void TotalSwipes3() => Send("total_swipes_3");
    public static void TotalSwipes10() => Send("total_swipes_10");
    public static void DailySpinVideo() => Send("daily_spin_video");
    /// <summary>
    /// The currency is a string sent just before the amount, as in every purchase event below.
    /// </summary>
    public static void PurchasedSkin(int _skinId, string _currency, int _amount) => Send("purchased_skin", _skinId, _currency, _amount);
    /// <summary>
    /// The starter and mega packs send the same five values under different event names.
    /// </summary>
    public static void PurchasedStarterPack(int _coins, int _wood, int _shells, string _currency, int _amount) => Send("purchased_starter_pack", _coins, _wood, _shells, _currency, _amount);
    public static void PurchasedMegaPack(int _coins, int _wood, int _shells, string _currency, int _amount) => Send("purchased_mega_pack", _coins, _wood, _shells, _currency, _amount);
    /// <summary>
    /// Bait counts are sent in the order bigger, slower, double.
    /// </summary>
    public static void PurchasedMultiBaitPack(int _baitBigger, int _baitSlower, int _baitDouble, string _currency, int _amount) => Send("purchased_multi_bait_pack", _baitBigger, _baitSlower, _baitDouble, _currency, _amount);
    public static void PurchasedMultiResourcesPack(int _coins, int _wood, string _currency, int _amount) => Send("purchased_multi_resources_pack", _coins, _wood, _currency, _amount);
    public static void PurchasedGemBaitPack(int _shells, int _baitDouble, string _currency, int _amount) => Send("purchased_gem_bait_pack", _shells, _baitDouble, _currency, _amount);
    public static void PurchasedWoodPack(int _wood, string _currency, int _amount) => Send("purchased_wood_pack", _wood, _currency, _amount);
    public static void PurchasedCoinPack(int _coin, string _currency, int _amount) => Send("purchased_coin_pack", _coin, _currency, _amount);
    /// <summary>
    /// The trade events send the amount named first in the event, then the one named second.
    /// </summary>
    public static void TradeCoinToWood(int _coin, int _wood) => Send("trade_coin_to_wood", _coin, _wood);
    public static void TradeWoodToCoin(int _wood, int _coin) => Send("trade_wood_to_coin", _wood, _coin);
    public static void TradeShellToCoin(int _shell, int _coin) => Send("trade_shell_to_coin", _shell, _coin);
    public static void TradeShellToWood(int _shell, int _wood) => Send("trade_shell_to_wood", _shell, _wood);
    public static void PurchasedBaitsSlower(int _baits, string _currency, int _amount) => Send("purchased_baits_slower", _baits, _currency, _amount);
    public static void PurchasedBaitsBigger(int _baits, string _currency, int _amount) => Send("purchased_baits_bigger", _baits, _currency, _amount);
    public static void PurchasedBaitsDouble(int _baits, string _currency, int _amount) => Send("purchased_baits_double", _baits, _currency, _amount);
    /// <summary>
    /// Carries a count and a level; the numbered bottle events that follow carry no values.
    /// </summary>
    public static void OpenBottle(int _count, int _level) => Send("open_bottle", _count, _level);
    public static void OpenBottle1() => Send("open_bottle_1");
    public static void OpenBottle4() => Send("open_bottle_4");
    public static void OpenBottle8() => Send("open_bottle_8");
    /// <summary>
    /// Sends the hard amount, then the currency, then the amount paid.
    /// </summary>
    public static void PurchaseHard(int _hard, string _currency, int _amount) => Send("purchase_hard", _hard, _currency, _amount);
}
