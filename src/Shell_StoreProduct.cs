/*
 * Store entry for a shell pack. Its sku is used both to buy through Purchases and to show the
 * price in normalQtyText.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shell_StoreProduct : StoreProduct
{
  public string sku;
  public Text normalQtyText;
  public override void Buy()
  {
    base.Buy();
    Purchases.instance.Buy(sku);
  }

  public override void Refresh()
  {
    normalQtyText.text = Purchases.instance.GetPrice(sku);
  }

}
