// Stand-in for the app store's product metadata.
namespace UnityEngine.Purchasing
{
  public class ProductMetadata
  {
    public string localizedPriceString;
    public string isoCurrencyCode;
  }
}
