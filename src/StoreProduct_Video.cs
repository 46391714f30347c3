/*
 * Rewarded-video product that grants premium currency up to r_max times per reset. Buy shows an
 * ad, and the reward callback calls GivePrize. GivePrize adds the currency, queues a popup,
 * confirms, refreshes and logs analytics. Refresh loads r_qty and r_max lazily, so it must run
 * before Buy.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreProduct_Video : StoreProduct
{
	public Text receiveText;
	public Text videosText;

	static ServerInt r_qty;
	static ServerInt r_max;

	public GameObject button;
	public GameObject check;

	int given;

	public override void Buy()
	{
		base.Buy();

		if(purchasesThisReset.content < r_max.content)
			Hedron.Publi.ShowRewardedAd(delegate
			{
				// The ad callback can arrive after this component is destroyed. Unity's null check
				// guards against that.
				if(this != null)
					GivePrize();
			}, null, null);
	}

	void GivePrize()
	{
		GeneralStats.AddHard(r_qty.content);
		UIController.instance.queue.Add(delegate
		{
			MelvovexAudio.WEvent("popup");
			FishingPopup popup = PopupPool.Instance.ReusePopup<FishingPopup>();
			popup.HardMoney(r_qty.content, false);
			if (Market.instance != null)
				popup.ForceOrder(Market.instance.canvas.sortingOrder + 100, Market.instance.canvas.sortingLayerName);
		});
		Confirm();
		Refresh();

		StaticAnalytics.VideoLocation videoLocation = StaticAnalytics.VideoLocation.Daily1;
		// Counts 1 to 3 map to Daily1 to Daily3. Any other count keeps Daily1.
		switch(purchasesThisReset.content)
		{
			case 1:
			videoLocation = StaticAnalytics.VideoLocation.Daily1;
			break;
			case 2:
			videoLocation = StaticAnalytics.VideoLocation.Daily2;
			break;
			case 3:
			videoLocation = StaticAnalytics.VideoLocation.Daily3;
			break;
		}
		StaticAnalytics.SeenVideo(videoLocation, 0);
	}

	public override void SendAnalytics()
	{
		// The product-acquired event is sent only when the count is 1.
		if(purchasesThisReset.content == 1)
			StaticAnalytics.GotStoreProduct(productID);

		StaticAnalytics.DailyVideo(purchasesThisReset.content);
	}

	public override void Refresh()
	{
		if(r_qty == null)
		{
			r_qty = ServerConfigs.GetVar("product_video_qty", 1);
			r_max = ServerConfigs.GetVar("product_video_max", 3);
		}

		// The text shows the videos left. Example: with r_max 3 and a count of 1, it shows 2. The
		// text is empty once the limit is reached.
		videosText.text = purchasesThisReset.content < r_max.content ? Localization.GetText("market", 21, purchasesThisReset.content < 2).Replace("{0}", (r_max.content-purchasesThisReset.content).ToString()) : string.Empty;
		
		bool showButton = purchasesThisReset.content < r_max.content;
		if(button.activeSelf != showButton)
			button.SetActive(showButton);

		if(check.activeSelf != !showButton)
			check.SetActive(!showButton);

		receiveText.text = r_qty.content.ToString();
	}
}
