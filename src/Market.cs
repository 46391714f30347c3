using UnityEngine;

/// <summary>
/// The market: its products are reset once a day, when it opens.
/// </summary>
public class Market : MonoBehaviour
{
	public static Market instance;

	public Canvas canvas;
	public bool newPack;
	public StoreProduct[] products;

	/// <summary>
	/// The zone and boat whose costs the offers follow, and when the pack's window opened.
	/// </summary>
	public static PrefInt lastZone = new PrefInt("market_lastZone", Pref.MergeType.Local);
	public static PrefInt lastBoat = new PrefInt("market_lastBoat", Pref.MergeType.Local);
	public static PrefLong timePack = new PrefLong("market_timePack", Pref.MergeType.Local);
	static PrefLong lastReset = new PrefLong("market_lastReset", Pref.MergeType.Local);

	const long day = 24 * 60 * 60;

	void Awake()
	{
		foreach(StoreProduct product in products)
			if(product is StoreProduct_Pack)
				((StoreProduct_Pack)product).LoadPrefs();
	}

	void OnEnable()
	{
		instance = this;
		if(Hedron.Tools.NowSeconds() - lastReset.content >= day)
			Reset();
		Refresh();
	}

	void OnDisable()
	{
		instance = null;
	}

	public void Reset()
	{
		foreach(StoreProduct product in products)
			product.StoreReset();
		lastReset.SetValue(Hedron.Tools.NowSeconds());
	}

	public void Refresh()
	{
		foreach(StoreProduct product in products)
			product.Refresh();
	}

	public void ClearDailies()
	{
		foreach(StoreProduct product in products)
			if(product is StoreProduct_Daily)
				product.StoreReset();
	}

	public void Close()
	{
		foreach(StoreProduct product in products)
			product.Close();
		newPack = false;
	}

	/// <summary>
	/// The offers follow the new zone's first boat, and the pack's window opens.
	/// </summary>
	public static void UnlockedZone()
	{
		lastZone.SetValue(GeneralStats.currentZone.content);
		lastBoat.SetValue(0);
		timePack.SetValue(Hedron.Tools.NowSeconds());
		Director.instance.market.newPack = true;
	}
}
