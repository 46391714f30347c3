// Stand-in for the app store's product.
namespace UnityEngine.Purchasing
{
  public class Product
  {
    public string id;
    public ProductMetadata metadata;
  }
}
