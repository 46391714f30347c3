/*
 * Daily product that, after the base refresh, shows the coin and wood costs of the boat selected
 * by Market.lastZone and Market.lastBoat.
 */
using UnityEngine;
using UnityEngine.UI;


public class StoreProduct_DailyResources : StoreProduct_Daily
{
	public Text resource1;
	public Text resource2;

	public override void Refresh()
	{
		base.Refresh();

		resource1.text = GeneralStats.zoneMetas[Market.lastZone.content].boat.r_coinCosts[Market.lastBoat.content].content.ToString();
		resource2.text = GeneralStats.zoneMetas[Market.lastZone.content].boat.r_woodCosts[Market.lastBoat.content].content.ToString();
	}
}
