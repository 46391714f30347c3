// Stand-in for the app store's billing: a catalogue the host fills, and purchases that are not paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
  public static class AppStore
  {
    public static readonly Dictionary<string, Product> catalogue = new Dictionary<string, Product>( );
    /// <summary>
    /// Only a test's own call may set this; the store answers unpaid otherwise.
    /// </summary>
    public static bool pays;

    public static void Add( string _sku, string _price, string _currency )
    {
      catalogue[ _sku ] = new Product { id = _sku, metadata = new ProductMetadata { localizedPriceString = _price, isoCurrencyCode = _currency } };
    }

    /// <summary>
    /// Calls _paid with the product when the store pays, else _failed.
    /// </summary>
    public static void Purchase( string _sku, Action<PurchaseEventArgs> _paid, Action _failed )
    {
      Product product;
      if ( pays && catalogue.TryGetValue( _sku, out product ) )
        _paid( new PurchaseEventArgs { purchasedProduct = product } );
      else
        _failed( );
    }
  }
}
