/*
 * Draws three distinct quest indices from 0 to 9 into preferences. It does so when forced, or when
 * a full day has passed since startTime, which is then reset to the moment of drawing. A call
 * within the day leaves the quests untouched.
 */
using System.Collections.Generic;

/// <summary>
/// The day's three quests, drawn from the quest list once a day.
/// </summary>
public static class DailySystem
{
	public const int questCount = 10;
	const long day = 24 * 60 * 60;

	public static PrefLong startTime = new PrefLong("daily_startTime", Pref.MergeType.Local);
	public static PrefInt[] quests =
	{
		new PrefInt("daily_quest0", Pref.MergeType.Local),
		new PrefInt("daily_quest1", Pref.MergeType.Local),
		new PrefInt("daily_quest2", Pref.MergeType.Local)
	};

	public static void SetNewStartTimeAndCheckIfMustUpdateQuests(bool force)
	{
		long now = Hedron.Tools.NowSeconds();
		// Times are in seconds: after a draw at 1000, a call at 87399 returns, and one at 87400
		// draws again.
		if(!force && now - startTime.content < day)
			return;

		startTime.SetValue(now);
		List<int> pool = new List<int>();
		for(int i = 0; i < questCount; i++)
			pool.Add(i);

		// Three different quests.
		foreach(PrefInt quest in quests)
		{
			// Each pick is removed from pool, so the following draws cannot repeat it.
			int pick = Fishing.GetRandomIndex(pool.Count);
			quest.SetValue(pool[pick]);
			pool.RemoveAt(pick);
		}
	}
}
