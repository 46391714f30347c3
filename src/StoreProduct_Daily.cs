/*
 * Buy runs the base product logic first, then asks Purchases for the sku only while
 * purchasesThisReset is at most zero. Refresh shows the store's price and switches between the buy
 * button and the check.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An offer sold for real money once a reset.
/// </summary>
public class StoreProduct_Daily : StoreProduct
{
	public string sku;
	public Text price;
	public GameObject button;
	public GameObject check;

	public override void Buy()
	{
		base.Buy();

		if(purchasesThisReset.content <= 0)
			Purchases.instance.Buy(sku);
	}

	public override void Refresh()
	{
		price.text = Purchases.instance.GetPrice(sku);

		bool showButton = purchasesThisReset.content <= 0;
		// Comparing with activeSelf first calls SetActive only when the visibility actually
		// changes.
		if(button.activeSelf != showButton)
			button.SetActive(showButton);

		if(check.activeSelf != !showButton)
			check.SetActive(!showButton);
	}
}
