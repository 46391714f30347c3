using System.Collections.Generic;

public static class ShoalSystem
{
	/// <summary>
	/// Each shoal's zone, end (Unix seconds), uses left and reward type (0 wood, 1 coins, 2 shells,
	/// 3 relic).
	/// </summary>
	public static List<(int zone, long end, int uses, int type)> shoals = new List<(int zone, long end, int uses, int type)>();
	public static int selected = -1;

	public static void NewSelectedShoalAtZone(int zone, int seconds, int uses, int type)
	{
		shoals.Add((zone, Hedron.Tools.NowSeconds() + seconds, uses, type));
		selected = shoals.Count - 1;
	}
}
