using UnityEngine;
using UnityEngine.UI;

public class StoreProduct_Skin : StoreProduct
{
	public Text spendText;

	public Cat maniqui;
	Skin dailySkin;

	public GameObject button;
	public GameObject check;

	int lastOrder = -1;

	public void LateUpdate()
	{
		maniqui.TintColor(new Color(1,1,1,canvasGroup.alpha));
		// The mannequin is drawn one sorting order above the canvas, and its order is updated when
		// the canvas order changes.
		if(lastOrder != canvas.sortingOrder + 1)
		{
			lastOrder = canvas.sortingOrder + 1;
			maniqui.SetupOrder(lastOrder);
		}
	}

	static ServerInt r_price;
	static PrefInt m_dailySkinID;
	public static PrefInt dailySkinID
	{
		get
		{
			if(m_dailySkinID == null)
				m_dailySkinID = new PrefInt("dailySkinID", Pref.MergeType.Local);

			return m_dailySkinID;
		}
	}

	public override void Buy()
	{
		base.Buy();


		SkinMeta skin = dailySkinID.content < 0 ? null : GeneralStats.idSkins[dailySkinID.content];

		// A purchase needs a daily skin, enough premium currency, no earlier purchase this reset,
		// and a skin state whose absolute value is below 4.
		if
		(
			skin != null &&
			GeneralStats.hardCoins.content >= r_price.content &&
			purchasesThisReset.content <= 0 &&
			Mathf.Abs(skin.state.content) < 4
		)
		{
			GeneralStats.AddHard(- r_price.content);
			skin.AddOne();
			UIController.instance.queue.Add(delegate
			{
				MelvovexAudio.WEvent("popup");
				SkinPopup pop = PopupPool.Instance.ReusePopup<SkinPopup>();

				if(Market.instance != null)
					pop.ForceSortingOrder(Market.instance.canvas.sortingOrder + 100, Market.instance.canvas.sortingLayerName);

				// The second argument is true when the skin's state is -1 after AddOne.
				pop.PrepareFor(skin, skin.state.content == -1);
			});

			Confirm();
			Refresh();
		}
	}

	public void RefreshStateText()
	{
		if(GeneralStats.hardCoins.content < r_price.content)
			spendText.text = "<color=#FF0004>" + spendText.text + "</color>";
	}

	public override void Refresh()
	{		
		if(r_price == null)
			r_price = new ServerInt("product_skin_price", 15, ServerConfigs.ProviderType.Any);

		spendText.text = r_price.content.ToString();
		
		// With no daily skin (ID -1) there is nothing to sell or show.
		SkinMeta dailySkin = dailySkinID.content < 0 ? null : GeneralStats.idSkins[dailySkinID.content];

		bool showButton = dailySkin != null && purchasesThisReset.content <= 0 && Mathf.Abs(dailySkin.state.content) < 4;
		if(button.activeSelf != showButton)
			button.SetActive(showButton);

		if(check.activeSelf != !showButton)
			check.SetActive(!showButton);

		// A skin is taken from the pool only when there is a daily skin and its ID has changed, and
		// the previous one is returned first.
		if(dailySkin != null && (this.dailySkin == null || this.dailySkin.meta.id != dailySkinID.content))
		{
			if(this.dailySkin != null)
			{
				SailorPool.ReturnSkin(this.dailySkin);
				this.dailySkin = null;
			}

			maniqui.freezeAnims = true;
			this.dailySkin = SailorPool.GetSkin(GeneralStats.idSkins[dailySkinID.content]);
			this.dailySkin.SetupLayer("Market");
			maniqui.SetupSkin(this.dailySkin);
			lastOrder = canvas.sortingOrder + 1;
			maniqui.SetupOrder(lastOrder);
		}
		
		RefreshStateText();
	}

	public override void StoreReset()
	{
		base.StoreReset();

		SkinMeta dailySkin = GeneralStats.GetRandomSkin();
		
		// If no random skin is available, the ID is stored as -1.
		dailySkinID.SetValue(dailySkin == null? -1 : dailySkin.id, false);
	}

	public override void Close()
	{
		maniqui.TintColor(Color.white);

		if(dailySkin != null)
		{
			SailorPool.ReturnSkin(dailySkin);
			dailySkin = null;
		}
	}
}
