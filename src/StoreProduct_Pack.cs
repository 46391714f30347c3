/*
 * In-app pack product that starts a store purchase for sku and records the result in a shared
 * purchased flag. A countdown of up to 12 hours from Market.timePack is shown while the offer is
 * open. Update runs CheckTime about once per second. When the window closes, CheckTime refreshes
 * the whole market.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreProduct_Pack : StoreProduct
{
	public Text price;

	public GameObject button;
	public GameObject check;
	public GameObject notification;

	public Text title;

	public Text time;

	public string sku = "sailorcats.pack1";
	PrefBool m_purchased;
	/// <summary>
	/// The flag is read from original and stays null until LoadPrefs has run, so LoadPrefs must be
	/// called first.
	/// </summary>
	public PrefBool purchased
	{
		get
		{
			return (original as StoreProduct_Pack).m_purchased;
		}
	}

	public void LoadPrefs()
	{
		(original as StoreProduct_Pack).m_purchased = new PrefBool(productID + "_purchased", Pref.MergeType.Greater, false, true);
		SaveCentral.AddPref(purchased);
	}

	public override void Buy()
	{
		base.Buy();

		// Once purchased is true, Buy does nothing. Confirm is what sets the flag.
		if(!purchased.content)
		{
			Purchases.instance.Buy(sku);
				
		}
			
	}

	public override void Confirm()
	{
		base.Confirm();

		purchased.SetValue(true);
	}

	string lastTime;
	bool inTime;
	float ntime;

	void CheckTime(bool _inRefresh = false)
	{
		long lastShowed = Market.timePack.content;
		// The window is 43200 seconds. Example: 3600 seconds after timePack, missing is 39600,
		// which shows as 11:00:00.
		long missing = (60L * 60L * 12L) - (Hedron.Tools.NowSeconds() - lastShowed);

		bool newInTime = missing >= 0;
		bool refresh = false;
		
		if(inTime != newInTime)
		{
			inTime = newInTime;
			refresh = true;
			if(!inTime)
				Market.instance.Refresh();
		}

		if(inTime)
		{
			string newTime = SecondsToText((int)missing);
			if(newTime != lastTime)
			{
				lastTime = newTime;
				refresh = true;
			}
		}

		// When called from Refresh, CheckTime skips its own Refresh call to avoid recursion.
		if(refresh && !_inRefresh)
			Refresh();
	}

	/// <summary>
	/// Example: 3725 becomes 1:02:05. Hours are not padded.
	/// </summary>
	public static string SecondsToText(int _seconds)
	{
		string text = string.Empty;

		int hours = _seconds / (60*60);
		_seconds -= (hours * 60 * 60);
		
		int minutes = _seconds / 60;
		_seconds -= (minutes * 60);
		
		text += hours.ToString("0") + ":";
		text += minutes.ToString("00") + ":";
		
		text += _seconds.ToString("00");

		return text;
	}

	void Update()
	{
		// ntime starts at 0, so the first frame runs CheckTime immediately.
		ntime -= Time.deltaTime;
		if(ntime <= 0)
		{
			CheckTime();
			ntime = 1;
		}

		// The button pulses between 0.9 and 1.1 scale.
		button.transform.localScale = Vector3.one * Mathf.Lerp(0.9f, 1.1f, Mathf.PingPong(Time.timeSinceLevelLoad * 2, 1));
	}

	public override void Refresh()
	{
		if(notification.activeSelf != Market.instance.newPack)
			notification.SetActive(Market.instance.newPack);

		CheckTime(true);
		
		price.text = Purchases.instance.GetPrice(sku);

		bool showButton = !purchased.content;
		if(button.activeSelf != showButton)
			button.SetActive(showButton);

		if(check.activeSelf != !showButton)
			check.SetActive(!showButton);

		if(time.gameObject.activeSelf != (inTime && !purchased.content))
			time.gameObject.SetActive(inTime && !purchased.content);

		if(time.gameObject.activeSelf)
			time.text = lastTime;
	}
}
