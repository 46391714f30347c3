/*
 * Collects gameplay analytics and forwards each event to two backends:
 * StaticAnalytics_GameAnalytics always, and StaticAnalytics_DDNA only while its activeDDNA pref is
 * true. Pref objects hold per-session and lifetime counts of currencies, ads, bottles, swipes and
 * notification taps, and some of these trigger milestone events when they reach fixed values.
 * Sessions are timed by pairing LeftApplication with ReturnedApplication. A gap of over 300
 * seconds closes the previous session, reports its length and resets the session counters.
 * Initialize must run first because it creates the prefs, initializes DDNA and opens a session,
 * and most other methods read the prefs without a null check.
 */
using UnityEngine.Purchasing;

public static class StaticAnalytics
{
    /// <summary>
    /// Set by Initialize once the prefs exist and DDNA is initialized. LeftApplication and
    /// ReturnedApplication do nothing while it is false.
    /// </summary>
    private static bool initialized = false;

    /// <summary>
    /// Item category that Share passes unchanged to both backends.
    /// </summary>
    public enum ItemType
    {
        Skin = 0,
        Cat = 1,
        Relic = 2
    }

    /// <summary>
    /// Transaction kinds that TransactionToString turns into event strings. The numbers are
    /// explicit and skip 0, 1 and 3.
    /// </summary>
    public enum TransactionType
    {
        BuyBoat = 2,
        ExchangeHard = 4,
        ExchangeWood = 5,
        PurchaseHard = 6,
        BuyBottle = 7,
        PurchaseMarket = 8,
        TradeCoinWood = 9,
        TradeWoodCoin = 10,
        TradeShellCoin = 11
    }

    /// <summary>
    /// Where a rewarded video was watched. SeenVideo forwards it unchanged to both backends,
    /// together with an optional quantity.
    /// </summary>
    public enum VideoLocation
    {
        Unknown = 0,
        ResetZone = 1,
        DailySpin = 2,
        SpeedUpBottle = 3,
        Resourcesx2 = 4,
        Resourcesx3 = 5,
        Resourcesx4 = 6,
        Coinsx2 = 7,
        Coinsx3 = 8,
        Coinsx4 = 9,
        Woodx2 = 10,
        Woodx3 = 11,
        Woodx4 = 12,
        Daily1 = 13,
        Daily2 = 14,
        Daily3 = 15
    }

    /// <summary>
    /// Seconds the app has spent in the foreground during the current session. LeftApplication adds
    /// to it, and it is added to timePlayed when the next session starts.
    /// </summary>
    static PrefLong lengthSession;
    /// <summary>
    /// Timestamp in seconds, from Hedron.Tools.NowSeconds, of the last resume or leave. It is the
    /// start point for the next length increment and for the 300-second gap check.
    /// </summary>
    static PrefLong timerSession;
    /// <summary>
    /// Per-session currency and ad counters. ReturnedApplication sets them to zero whenever a new
    /// session begins.
    /// </summary>
    public static PrefInt session_coins;
    public static PrefInt session_hard;
    public static PrefInt session_wood;
    public static PrefInt session_ads;
    /// <summary>
    /// Lifetime counters that carry across sessions. Unlike the session counters, each one is
    /// registered with SaveCentral.
    /// </summary>
    public static PrefInt totalSessions;
    public static PrefInt totalAds;
    public static PrefInt totalCoins;
    public static PrefInt totalWood;
    public static PrefInt totalHard;
    public static PrefInt totalBottles;
    /// <summary>
    /// Milestone counters that MakeSwipe and TapNotif stop increasing at 10.
    /// </summary>
    public static PrefInt totalSwipes;
    public static PrefInt totalNotifTap;
    public static PrefLong timePlayed;
    /// <summary>
    /// True once SendToken has run, so the token is sent at most once for a given saved state.
    /// </summary>
    public static PrefBool token;
    /// <summary>
    /// Creates every pref once, using lengthSession as the guard, so repeated calls have no effect.
    /// It does not set initialized, so the session methods stay inactive until Initialize runs.
    /// </summary>
    public static void InitializeVars()
    {
        if (lengthSession == null)
        {
            // Session state and the swipe and notification milestone counters use Local merge and
            // are not handed to SaveCentral.
            lengthSession = new PrefLong("analytics_lengthSession",Pref.MergeType.Local, 0,false);
            timerSession = new PrefLong("analytics_timerSession", Pref.MergeType.Local, 0,false);
            session_coins = new PrefInt("analytics_session_coins", Pref.MergeType.Local, 0,false,"");
            session_wood = new PrefInt("analytics_session_wood", Pref.MergeType.Local, 0,false,"");
            session_hard = new PrefInt("analytics_session_hard", Pref.MergeType.Local, 0,false,"");
            session_ads = new PrefInt("analytics_session_ads", Pref.MergeType.Local, 0,false,"");
            totalSwipes = new PrefInt("analytics_totalSwipes", Pref.MergeType.Local,0, false,"");
            totalNotifTap = new PrefInt("analytics_totalNotifTap", Pref.MergeType.Local, 0, false, "");

            // Lifetime totals use Incremental merge, and each is registered with SaveCentral right
            // after it is created.
            totalSessions = new PrefInt("analytics_totalSessions", Pref.MergeType.Incremental, 0,false,"");
            SaveCentral.AddPref(totalSessions);

            timePlayed = new PrefLong("analytics_timePlayed", Pref.MergeType.Incremental, 0, false);
            SaveCentral.AddPref(timePlayed);
            totalCoins = new PrefInt("analytics_totalCoins", Pref.MergeType.Incremental, 0,  false, "");
            SaveCentral.AddPref(totalCoins);
            totalWood = new PrefInt("analytics_totalWood", Pref.MergeType.Incremental, 0, false, "");
            SaveCentral.AddPref(totalWood);

            totalHard = new PrefInt("analytics_totalHard", Pref.MergeType.Incremental, 0,false, "");
            SaveCentral.AddPref(totalHard);
            totalAds = new PrefInt("analytics_totalAds", Pref.MergeType.Incremental,0, false, "");
            SaveCentral.AddPref(totalAds);
            totalBottles = new PrefInt("analytics_totalBottles", Pref.MergeType.Incremental, 0, false, "");
            SaveCentral.AddPref(totalBottles);

            token = new PrefBool("analytics_token", Pref.MergeType.Incremental, false, false);
            SaveCentral.AddPref(token);
            // The token is read after registration, so a stored true skips the send. When it is
            // false, SendToken runs here, before DDNA has been initialized.
            if (!token.content)
            {
                SendToken();
            }
        }
    }

	/// <summary>
	/// Whenever starting the game
	/// </summary>
	public static void Initialize()
    {
        // The order matters. Prefs must exist before DDNA setup and before ReturnedApplication
        // reads them, and initialized must be true first because ReturnedApplication returns early
        // otherwise. The first call opens a session; later calls do nothing.
        if (!initialized)
        {
            InitializeVars();
            StaticAnalytics_DDNA.Initialize();
		    initialized = true;
            ReturnedApplication();
        }
	}

    /// <summary>
    /// Adds the time since the last resume to the session length and moves the timer to now.
    /// Example: timerSession 1000 and now 1600 add 600 seconds and set the timer to 1600.
    /// ReturnedApplication then measures the absence from 1600.
    /// </summary>
    public static void LeftApplication()
    {
        if(initialized)
        {
            long now = Hedron.Tools.NowSeconds();
            lengthSession.SetValue(lengthSession.content + (now - timerSession.content), false);
            timerSession.SetValue(now, false);
        }
    }

    public static void ReturnedApplication()
    {
        if (initialized)
        {
            long now = Hedron.Tools.NowSeconds();
            // An absence of over 300 seconds starts a new session. Example: leaving at 1600 and
            // returning at 1800 is a 200-second gap, so the session continues, and the timer reset
            // below keeps the away time out. Returning at 2000 is a 400-second gap and starts a
            // new session. On first launch timerSession is 0, so the gap is the whole clock value.
            if (now - timerSession.content > 300)
            {
                // Only a previous session is reported. On the very first session totalSessions is
                // still 0, so nothing is sent and no time is added to timePlayed.
                if (totalSessions.content > 0)
                {
                    timePlayed.SetValue(timePlayed.content + lengthSession.content, false);
                    if(StaticAnalytics_DDNA.activeDDNA.content)
                        StaticAnalytics_DDNA.NewSession(lengthSession.content);
                    StaticAnalytics_GameAnalytics.NewSession(lengthSession.content);
                }
                // The counters are reset only after the report, so the backends receive the
                // finished session's length before it is cleared.
                totalSessions.SetValue(totalSessions.content + 1, false);
                lengthSession.SetValue(0, false);
                session_coins.SetValue(0, false);
                session_hard.SetValue(0, false);
                session_wood.SetValue(0, false);
                session_ads.SetValue(0, false);
            }
            // Runs for both short and long gaps, so time spent away is never counted in the next
            // LeftApplication increment.
            timerSession.SetValue(Hedron.Tools.NowSeconds(), false);
        }
    }

    /// <summary>
    /// Adds the delta to both the session and the lifetime coin counters, and a negative delta
    /// reduces both. The prefs must already exist, because nothing here checks initialized.
    /// </summary>
    public static void AddCoins(int _delta)
    {
        session_coins.SetValue(session_coins.content + _delta, false);
        totalCoins.SetValue(totalCoins.content + _delta, false);
    }

    /// <summary>
    /// Same pattern as AddCoins, applied to the hard-currency counters.
    /// </summary>
    public static void AddHard(int _delta)
    {
        session_hard.SetValue(session_hard.content + _delta, false);
        totalHard.SetValue(totalHard.content + _delta, false);
    }

    public static void AddWood(int _delta)
    {
        session_wood.SetValue(session_wood.content + _delta, false);
        totalWood.SetValue(totalWood.content + _delta, false);
    }

    /// <summary>
    /// Notifies GameAnalytics and then marks the token as sent. InitializeVars calls this only
    /// while the flag is still false.
    /// </summary>
    public static void SendToken()
    {
        StaticAnalytics_GameAnalytics.SendToken();
        token.SetValue(true, false);
    }

    /// <summary>
    /// Counts the ad in both the session and lifetime totals before reporting, whether or not DDNA
    /// is active. _qty is 0 when the caller gives none.
    /// </summary>
    public static void SeenVideo(VideoLocation _location, int _qty = 0)
    {
        session_ads.SetValue(session_ads.content + 1, false);
        totalAds.SetValue(totalAds.content + 1, false);
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.AdSeen(_location, _qty);
        StaticAnalytics_GameAnalytics.AdSeen(_location, _qty);
    }

    /// <summary>
    /// Events like this one go only to GameAnalytics, and DDNA is not told.
    /// </summary>
    public static void GotStoreProduct(string _product)
    {
        StaticAnalytics_GameAnalytics.GotStoreProduct(_product);
    }

    /// <summary>
    /// Typical dispatch: DDNA receives the event only while its activeDDNA pref is true, while
    /// GameAnalytics always does.
    /// </summary>
    public static void UnlockedZone(RelicMeta.Zone _zone)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.UnlockedZone(_zone);
        StaticAnalytics_GameAnalytics.UnlockedZone(_zone);
    }

    public static void UnlockedSlot(int _slot)
    {
        StaticAnalytics_GameAnalytics.UnlockedSlot(_slot);
    }

    public static void PaidZone(RelicMeta.Zone _zone,int _hard)
    {
		StaticAnalytics_GameAnalytics.PaidZone(_zone, _hard);
    }

    public static void SeenInterstitial(string _location)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.InterstitialSeen(_location);
        StaticAnalytics_GameAnalytics.InterstitialSeen(_location);
    }

    public static void GetNewSkin(int _id)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.GetNewSkin(_id);
        StaticAnalytics_GameAnalytics.GetNewSkin(_id);
    }

    public static void Share(ItemType _type, int _id, bool _rewarded)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.Share(_type, _id, _rewarded);
        StaticAnalytics_GameAnalytics.Share(_type, _id, _rewarded);
    }

    /// <summary>
    /// Sends the regular upgrade event first. For level 1 in zone Zero it also sends a
    /// first-upgrade milestone to the same backends.
    /// </summary>
    public static void BoatUpgrade(RelicMeta.Zone _zone, int _level, int _price = 0)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.BoatUpgrade(_zone, _level, _price);
        StaticAnalytics_GameAnalytics.BoatUpgrade(_zone, _level, _price);

        if (_zone == RelicMeta.Zone.Zero && _level == 1)
        {
            if (StaticAnalytics_DDNA.activeDDNA.content)
                StaticAnalytics_DDNA.FirstBoatUpgrade();
            StaticAnalytics_GameAnalytics.FirstBoatUpgrade();
        }
    }

    public static void FirstShellFished()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.FirstShellFished();
        StaticAnalytics_GameAnalytics.FirstShellFished();
    }

    public static void StartedBaitsTuto()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.StartBaitsTuto();
        StaticAnalytics_GameAnalytics.StartBaitsTuto();
    }

    public static void MarketNotification()
    {
        StaticAnalytics_GameAnalytics.MarketNotification();
    }

    public static void FinishBaitsTuto()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.FinishBaitsTuto();
        StaticAnalytics_GameAnalytics.FinishBaitsTuto();
    }

    public static void FirstRelicFished()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.FishedFirstRelic();
        StaticAnalytics_GameAnalytics.FishedFirstRelic();
    }

    public static void BoughtBottle(int _level, int _secondsLeft, int _price)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.BoughtBottle(_level, _secondsLeft, _price);
        StaticAnalytics_GameAnalytics.BoughtBottle(_level, _secondsLeft, _price);
    }

    public static void ChangeWood(int _wood, int _coins)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.ChangeWood(_wood, _coins);
        StaticAnalytics_GameAnalytics.ChangeWood(_wood, _coins);
    }

    public static void ChangeHard(int _hard, int _coins)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.ChangeHard(_hard, _coins);
        StaticAnalytics_GameAnalytics.ChangeHard(_hard, _coins);
    }

    public static void DepletedZone(RelicMeta.Zone _zone, int _fishAmount)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.DepletedZone(_zone, _fishAmount);
        StaticAnalytics_GameAnalytics.DepletedZone(_zone, _fishAmount);
    }

    public static void FixRodVideo(RelicMeta.Zone _zone, int _fishAmount)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.FixRodVideo(_zone, _fishAmount);
        StaticAnalytics_GameAnalytics.FixRodVideo(_zone, _fishAmount);
    }

    public static void FixRodHard(RelicMeta.Zone _zone, int _fishAmount, int _hard)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.FixRodHard(_zone, _fishAmount, _hard);
        StaticAnalytics_GameAnalytics.FixRodHard(_zone, _fishAmount, _hard);
    }

    public static void DailySpin()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.DailySpin();
        StaticAnalytics_GameAnalytics.DailySpin();
    }

    /// <summary>
    /// Counts swipes up to 10 and then stops, so the milestones at 1, 3 and 10 each fire once.
    /// After the tenth swipe, further calls do nothing.
    /// </summary>
    public static void MakeSwipe()
    {
        if (totalSwipes.content < 10)
        {
            totalSwipes.Add(1);
            if (totalSwipes.content == 1)
            {
                if (StaticAnalytics_DDNA.activeDDNA.content)
                    StaticAnalytics_DDNA.TotalSwipes1();
                StaticAnalytics_GameAnalytics.TotalSwipes1();
            }
            if (totalSwipes.content == 3)
            {
                if (StaticAnalytics_DDNA.activeDDNA.content)
                    StaticAnalytics_DDNA.TotalSwipes3();
                StaticAnalytics_GameAnalytics.TotalSwipes3();
            }
            if (totalSwipes.content == 10)
            {
                if (StaticAnalytics_DDNA.activeDDNA.content)
                    StaticAnalytics_DDNA.TotalSwipes10();
                StaticAnalytics_GameAnalytics.TotalSwipes10();
            }

        }
    }

    /// <summary>
    /// Uses the same capped counting as MakeSwipe, at 1, 3 and 10 taps, but the milestones go only
    /// to GameAnalytics.
    /// </summary>
    public static void TapNotif()
    {
        if (totalNotifTap.content < 10)
        {
            totalNotifTap.Add(1);
            if (totalNotifTap.content == 1)
            {
                StaticAnalytics_GameAnalytics.TotalNotifTaps1();
            }
            if (totalNotifTap.content == 3)
            {
                StaticAnalytics_GameAnalytics.TotalNotifTaps3();
            }
            if (totalNotifTap.content == 10)
            {
                StaticAnalytics_GameAnalytics.TotalNotifTaps10();
            }

        }
    }

    public static void DailySpinVideo()
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.DailySpinVideo();
        StaticAnalytics_GameAnalytics.DailySpinVideo();
    }

    /// <summary>
    /// Store purchases pass the product's ISO currency code and the amount from GetCurrencyAmount.
    /// The amount is computed separately for each backend call.
    /// </summary>
    public static void PurchasedSkin(int _skinId, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedSkin(_skinId, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedSkin(_skinId, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void DailySkin(int _skinId)
    {
        StaticAnalytics_GameAnalytics.DailySkin(_skinId);
    }

    public static void DailyBaits(StoreProduct.Currency _bait)
    {
        StaticAnalytics_GameAnalytics.DailyBaits(_bait);
    }

    public static void DailyVideo(int _qty)
    {
        StaticAnalytics_GameAnalytics.DailyVideo(_qty);
    }

    public static void PurchasedPack(string _sku)
    {
        StaticAnalytics_GameAnalytics.PurchasedPack(_sku);
    }

    public static void PurchasedDaily(string _sku)
    {
        StaticAnalytics_GameAnalytics.PurchasedDaily(_sku);
    }

    public static void PurchasedStarterPack(int _coins, int _wood, int _shells, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedStarterPack(_coins, _wood, _shells, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedStarterPack(_coins, _wood, _shells, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedMegaPack(int _coins, int _wood, int _shells, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedMegaPack(_coins, _wood, _shells, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedMegaPack(_coins, _wood, _shells, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedMultiBaitPack(int _baitBigger, int _baitSlower, int _baitDouble, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedMultiBaitPack(_baitBigger, _baitSlower, _baitDouble, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedMultiBaitPack(_baitBigger, _baitSlower, _baitDouble, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedMultiResourcesPack(int _coins, int _wood, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedMultiResourcesPack(_coins, _wood, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedMultiResourcesPack(_coins, _wood, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedGemBaitPack(int _shells, int _baitDouble, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedGemBaitPack(_shells, _baitDouble, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedGemBaitPack(_shells, _baitDouble, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedWoodPack(int _wood, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedWoodPack(_wood, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedWoodPack(_wood, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedCoinPack(int _coin, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedCoinPack(_coin, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedCoinPack(_coin, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void TradeCoinToWood(int _coin, int _wood)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.TradeCoinToWood(_coin, _wood);
        StaticAnalytics_GameAnalytics.TradeCoinToWood(_coin, _wood);
    }

    public static void TradeWoodToCoin(int _wood, int _coin)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.TradeWoodToCoin(_wood, _coin);
        StaticAnalytics_GameAnalytics.TradeWoodToCoin(_wood, _coin);
    }

    public static void TradeShellToCoin(int _shell, int _coin)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.TradeShellToCoin(_shell, _coin);
        StaticAnalytics_GameAnalytics.TradeShellToCoin(_shell, _coin);
    }

    public static void TradeShellToWood(int _shell, int _wood)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.TradeShellToWood(_shell, _wood);
        StaticAnalytics_GameAnalytics.TradeShellToWood(_shell, _wood);
    }

    public static void PurchasedBaitsSlower(int _baits, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedBaitsSlower(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedBaitsSlower(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedBaitsBigger(int _baits, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedBaitsBigger(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedBaitsBigger(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedBaitsDouble(int _baits, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchasedBaitsDouble(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchasedBaitsDouble(_baits, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    /// <summary>
    /// The bottle count has no cap, and its new value is sent with every open. Milestones fire when
    /// the count reaches 1, 4 and 8.
    /// </summary>
    public static void OpenBottle(int _level)
    {
        totalBottles.Add(1);
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.OpenBottle(totalBottles.content, _level);
        StaticAnalytics_GameAnalytics.OpenBottle(totalBottles.content, _level);

        if (totalBottles.content == 1)
        {
            if (StaticAnalytics_DDNA.activeDDNA.content)
                StaticAnalytics_DDNA.OpenBottle1();
            StaticAnalytics_GameAnalytics.OpenBottle1();
        }
        if (totalBottles.content == 4)
        {
            if (StaticAnalytics_DDNA.activeDDNA.content)
                StaticAnalytics_DDNA.OpenBottle4();
            StaticAnalytics_GameAnalytics.OpenBottle4();
        }
        if (totalBottles.content == 8)
        {
            if (StaticAnalytics_DDNA.activeDDNA.content)
                StaticAnalytics_DDNA.OpenBottle8();
            StaticAnalytics_GameAnalytics.OpenBottle8();
        }
    }

    /// <summary>
    /// Builds an integer by keeping only the ASCII digits of the localized price string, dropping
    /// symbols, spaces and separators. Example: "$4.99" becomes "499" and returns 499, and
    /// "1.299,00 €" returns 129900. The result equals the price in minor units only when the string
    /// shows two decimals.
    /// </summary>
    private static int GetCurrencyAmount(PurchaseEventArgs e)
    {
        string _price = e.purchasedProduct.metadata.localizedPriceString;
        string _readablePrice = "";
        for (int i=0;i<_price.Length;i++)
        {
            if (_price[i] == '0' || _price[i] == '1' || _price[i] == '2' || _price[i] == '3' || _price[i] == '4' || _price[i] == '5' || _price[i] == '6' || _price[i] == '7' || _price[i] == '8' || _price[i] == '9')
                _readablePrice += _price[i];
        }
        int intPrice = 0;
        // If no digits remain, or the digits exceed the int range, TryParse fails and leaves
        // intPrice at 0, so the method returns 0.
        int.TryParse(_readablePrice, out intPrice);

        return intPrice;
    }

    public static void PurchaseHard(int _hard, PurchaseEventArgs e)
    {
        if (StaticAnalytics_DDNA.activeDDNA.content)
            StaticAnalytics_DDNA.PurchaseHard(_hard, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
        StaticAnalytics_GameAnalytics.PurchaseHard(_hard, e.purchasedProduct.metadata.isoCurrencyCode, GetCurrencyAmount(e));
    }

    public static void PurchasedShells(string _sku)
    {
        StaticAnalytics_GameAnalytics.PurchasedShells(_sku);
    }

    /// <summary>
    /// Forwards a purchase with its receipt, its amount in cents and an optional signature to
    /// GameAnalytics only.
    /// </summary>
    public static void Purchase(string _content, string _receipt, string _currency, string _type,int _cents, string _location, string _signature = null)
    {
        StaticAnalytics_GameAnalytics.Purchase(_content, _receipt, _currency, _type, _cents, _location, _signature);
    }

    /// <summary>
    /// ExchangeHard and ExchangeWood share one string, and so do PurchaseHard and PurchaseMarket.
    /// BuyBottle has no case, so it returns "unknown", as does any value not listed.
    /// </summary>
    public static string TransactionToString(TransactionType _type)
    {
        switch (_type)
        {
            case TransactionType.BuyBoat:
                return "buy_boat";
            case TransactionType.ExchangeHard:
                return "exchange_coins";
            case TransactionType.ExchangeWood:
                return "exchange_coins";
            case TransactionType.PurchaseHard:
                return "pruchase";
            case TransactionType.TradeCoinWood:
               return "trade_coin_wood";
            case TransactionType.TradeWoodCoin:
                return "trade_wood_coin";
            case TransactionType.TradeShellCoin:
                return "trade_shell_coin";
            case TransactionType.PurchaseMarket:
                return "pruchase";
        }
        return "unknown";
    }

    public static void Transaction()
    {
    }
}
