using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys through the app store; a paid purchase confirms the open market's products with its sku.
/// </summary>
public class Purchases : MonoBehaviour
{
	public static Purchases instance;

	void Awake()
	{
		instance = this;
	}

	public void Buy(string sku)
	{
		AppStore.Purchase(sku, delegate(PurchaseEventArgs e)
		{
			if(Market.instance == null)
				return;

			foreach(StoreProduct product in Market.instance.products)
			{
				string productSku =
					product is Shell_StoreProduct ? ((Shell_StoreProduct)product).sku :
					product is StoreProduct_Pack ? ((StoreProduct_Pack)product).sku :
					product is StoreProduct_Daily ? ((StoreProduct_Daily)product).sku : null;
				if(productSku == sku)
					product.Confirm();
			}
			Market.instance.Refresh();
		},
		delegate
		{
			Debug.Log("Purchase not paid: " + sku);
		});
	}

	/// <summary>
	/// The store's price string; empty when the store lacks the product.
	/// </summary>
	public string GetPrice(string sku)
	{
		Product product;
		return AppStore.catalogue.TryGetValue(sku, out product) ? product.metadata.localizedPriceString : string.Empty;
	}
}
