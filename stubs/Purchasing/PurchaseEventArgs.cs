// Stand-in for the app store's purchase answer.
namespace UnityEngine.Purchasing
{
  public class PurchaseEventArgs
  {
    public Product purchasedProduct;
  }
}
