/*
 * Builds all relics at first use: 4 zones of 24 relics, each with its own owned preference.
 * TotalRelicsZone counts the relics owned at least once, and GetRelicFromZone draws randomly among
 * the rest. Zone indices must run from 0 to 3.
 */
using System.Collections.Generic;

public static class RelicSystem
{
	public const int relicsPerZone = 24;

	static RelicMeta[][] relics = new RelicMeta[4][];

	static RelicSystem()
	{
		for(int zone = 0; zone < relics.Length; zone++)
		{
			relics[zone] = new RelicMeta[relicsPerZone];
			for(int i = 0; i < relicsPerZone; i++)
				relics[zone][i] = new RelicMeta((RelicMeta.Zone)zone, i);
		}
	}

	public static int TotalRelicsZone(int zone)
	{
		int total = 0;
		foreach(RelicMeta relic in relics[zone])
			if(relic.owned.content > 0)
				total++;

		return total;
	}

	/// <summary>
	/// A random relic of the zone not yet owned; null when all are.
	/// </summary>
	public static RelicMeta GetRelicFromZone(int zone)
	{
		List<RelicMeta> missing = new List<RelicMeta>();
		foreach(RelicMeta relic in relics[zone])
			if(relic.owned.content <= 0)
				missing.Add(relic);

		return missing.Count == 0 ? null : missing[Fishing.GetRandomIndex(missing.Count)];
	}
}
