/*
 * Daily bait product whose refresh, after the base refresh, shows three localized market texts on
 * separate lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreProduct_DailyBaits : StoreProduct_Daily
{
	public Text description;

	public override void Refresh()
	{
		base.Refresh();

		description.text = Localization.GetText("market", 7) + "\n" +
			Localization.GetText("market", 8) + "\n" +
			Localization.GetText("market", 9);
	}
}
