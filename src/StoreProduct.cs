using UnityEngine;

/// <summary>
/// A product of the market. Its purchases are counted on the original product, so every copy of
/// it shares them.
/// </summary>
public abstract class StoreProduct : MonoBehaviour
{
	public enum Currency { Coins, Wood, Hard }

	public string productID;
	/// <summary>
	/// Itself unless the scene sets another.
	/// </summary>
	public StoreProduct original;
	public Canvas canvas;
	public CanvasGroup canvasGroup;

	PrefInt m_purchasesThisReset;
	public PrefInt purchasesThisReset
	{
		get
		{
			if(original.m_purchasesThisReset == null)
				original.m_purchasesThisReset = new PrefInt(original.productID + "_purchases", Pref.MergeType.Local);

			return original.m_purchasesThisReset;
		}
	}

	void Awake()
	{
		if(original == null)
			original = this;
	}

	public virtual void Buy()
	{
		WoloAudio.WEvent("button");
	}

	public abstract void Refresh();

	public virtual void Confirm()
	{
		purchasesThisReset.Add(1);
		SendAnalytics();
	}

	public virtual void StoreReset()
	{
		purchasesThisReset.SetValue(0, false);
	}

	public virtual void Close()
	{
	}

	public virtual void SendAnalytics()
	{
		StaticAnalytics.GotStoreProduct(productID);
	}
}
