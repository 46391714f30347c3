/*
 * Keeps the player's currencies, zone progress and skins as saved prefs. The three currencies are
 * registered with SaveCentral so the cloud save merges them, the larger number winning, while the
 * zone prefs are Local. Each Add method changes its pref and reports the delta to analytics.
 * GetRandomSkin draws evenly among the skins still short of four copies.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's currencies, zones and skins.
/// </summary>
public static class GeneralStats
{
	public static PrefInt coins = new PrefInt("stats_coins", Pref.MergeType.Greater);
	public static PrefInt wood = new PrefInt("stats_wood", Pref.MergeType.Greater);
	public static PrefInt hardCoins = new PrefInt("stats_hardCoins", Pref.MergeType.Greater);

	public static PrefInt currentZone = new PrefInt("stats_currentZone", Pref.MergeType.Local, 0);
	public static PrefInt zonesUnlocked = new PrefInt("stats_zonesUnlocked", Pref.MergeType.Local, 1);

	/// <summary>
	/// One a RelicMeta.Zone.
	/// </summary>
	public static ZoneMeta[] zoneMetas = { new ZoneMeta(0), new ZoneMeta(1), new ZoneMeta(2), new ZoneMeta(3) };

	public const int skinCount = 32;
	/// <summary>
	/// The skins by id.
	/// </summary>
	public static SkinMeta[] idSkins = new SkinMeta[skinCount];

	static GeneralStats()
	{
		SaveCentral.AddPref(coins);
		SaveCentral.AddPref(wood);
		SaveCentral.AddPref(hardCoins);
		// Fills idSkins so that each slot holds the skin whose id is its index.
		for(int i = 0; i < skinCount; i++)
			idSkins[i] = new SkinMeta(i);
	}

	public static void AddCoins(int delta)
	{
		coins.Add(delta);
		StaticAnalytics.AddCoins(delta);
	}

	public static void AddWood(int delta)
	{
		wood.Add(delta);
		StaticAnalytics.AddWood(delta);
	}

	public static void AddHard(int delta)
	{
		hardCoins.Add(delta);
		StaticAnalytics.AddHard(delta);
	}

	public static int GetZonesUnlocked()
	{
		return zonesUnlocked.content;
	}

	/// <summary>
	/// A random skin with fewer than 4 copies; null when there is none.
	/// </summary>
	public static SkinMeta GetRandomSkin()
	{
		List<SkinMeta> open = new List<SkinMeta>();
		// A skin's state is negative while its newest copy is unseen, so Abs counts the copies
		// either way: a state of -3 is three copies, still open.
		foreach(SkinMeta skin in idSkins)
			if(Mathf.Abs(skin.state.content) < 4)
				open.Add(skin);

		// Null once every skin has four or more copies; otherwise each open skin is equally
		// likely.
		return open.Count == 0 ? null : open[Fishing.GetRandomIndex(open.Count)];
	}
}
