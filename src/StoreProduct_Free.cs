/*
 * Free daily reward that grants coins or wood, whichever the last store reset picked at random.
 * Refresh computes the amount as a fraction of the current boat's cost and stores it in given,
 * which Buy later pays out. So Refresh must run before Buy. A claim is allowed only while
 * purchasesThisReset is zero or less.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreProduct_Free : StoreProduct
{
	public Text receiveText;

	public GameObject[] item;
	public GameObject button;
	public GameObject check;

	public Color coinColor;
	public Color woodColor;
	
	static ServerFloat r_qty;

	public PrefInt m_givenCurrency;
	/// <summary>
	/// The currency choice lives on original, so every copy of this product shares one pref. It is
	/// created lazily under original's productID plus "_currency". A value of 0 means coins and 1
	/// means wood.
	/// </summary>
	PrefInt givenCurrency
	{
		get
		{
			if((original as StoreProduct_Free).m_givenCurrency == null)
				(original as StoreProduct_Free).m_givenCurrency = 
					new PrefInt(original.productID + "_currency", Pref.MergeType.Local);

			return (original as StoreProduct_Free).m_givenCurrency;
		}
	}

	int given;

	public override void Buy()
	{
		base.Buy();

		// Buy pays out only while nothing was bought this reset. The reward popup is queued and
		// drawn 100 sorting orders above the market canvas.
		if(purchasesThisReset.content <= 0)
		{
			if(givenCurrency.content == 0)
			{
				GeneralStats.AddCoins(given);
				UIController.instance.queue.Add(delegate
	            {
					MelvovexAudio.WEvent("popup");
	                FishingPopup popup = PopupPool.Instance.ReusePopup<FishingPopup>();
	                popup.Money(given, FishingPopup.RewardLocation.Purchase);
	                if (Market.instance != null)
	                    popup.ForceOrder(Market.instance.canvas.sortingOrder + 100, Market.instance.canvas.sortingLayerName);
	            });
			}
			else
			{
				GeneralStats.AddWood(given);
				UIController.instance.queue.Add(delegate
	            {
					MelvovexAudio.WEvent("popup");
	                FishingPopup popup = PopupPool.Instance.ReusePopup<FishingPopup>();
	                popup.Wood(given, FishingPopup.RewardLocation.Purchase);
	                if (Market.instance != null)
	                    popup.ForceOrder(Market.instance.canvas.sortingOrder + 100, Market.instance.canvas.sortingLayerName);
	            });
			}

			Confirm();
			Refresh();
		}
	}

	public override void Refresh()
	{
		if(r_qty == null)
			r_qty = ServerConfigs.GetVar("product_free_qty", 0.1f);

		// The amount is truncated toward zero. Example: a boat cost of 200 and the default r_qty
		// of 0.1 give 20.
		given = (int)(
			(givenCurrency.content == 1 ? 
			GeneralStats.zoneMetas[Market.lastZone.content].boat.r_woodCosts : 
			GeneralStats.zoneMetas[Market.lastZone.content].boat.r_coinCosts)[Market.lastBoat.content].content * 
			r_qty.content);
		
		receiveText.color = givenCurrency.content == 0 ? coinColor : woodColor;
		
		item[0].SetActive(givenCurrency.content == 0);
		item[1].SetActive(givenCurrency.content == 1);

		bool showButton = purchasesThisReset.content <= 0;
		if(button.activeSelf != showButton)
			button.SetActive(showButton);

		if(check.activeSelf != !showButton)
			check.SetActive(!showButton);

		receiveText.text = given.ToString();
	}

	public override void StoreReset()
	{
		base.StoreReset();
		// The choice is written with false as the second argument, and each value has about an
		// even chance.
		givenCurrency.SetValue(Random.value < 0.5f ? 0 : 1, false);
	}
}
