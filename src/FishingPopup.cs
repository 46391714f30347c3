/*
 * Fills in the reward popup and flies matching coins. Money and Wood always start the coin
 * animation, and HardMoney only when asked, each toward its own counter type (1, 2 or 3). Show
 * sets the amount and leaves exactly one icon active. The popup's canvas is registered with
 * UIController on reuse and unregistered on Back, which also reclaims every pooled coin and hides
 * the popup.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows an amount of coins, wood or shells received, with its icon.
/// </summary>
public class FishingPopup : Popup
{
  public enum RewardLocation { Purchase }

  public Canvas canvas;
  public Text amount;
  public GameObject coinIcon;
  public GameObject woodIcon;
  public GameObject hardIcon;
  public Transform center;

  public void Money( int _qty, RewardLocation _location )
  {
    Show( _qty, coinIcon );
    // Coins fly from center, which the built scene sets to the amount label's transform.
    UIController.instance.coinsController.StartAnim( 1, center.position, _qty );
  }

  public void Wood( int _qty, RewardLocation _location )
  {
    Show( _qty, woodIcon );
    UIController.instance.coinsController.StartAnim( 2, center.position, _qty );
  }

  public void HardMoney( int _qty, bool _animate )
  {
    Show( _qty, hardIcon );
    if ( _animate ) UIController.instance.coinsController.StartAnim( 3, center.position, _qty );
  }

  private void Show( int _qty, GameObject _icon )
  {
    amount.text = _qty.ToString( );
    // Each icon is switched by comparison, so passing one of the three shows only that one.
    coinIcon.SetActive( _icon == coinIcon );
    woodIcon.SetActive( _icon == woodIcon );
    hardIcon.SetActive( _icon == hardIcon );
  }

  public void ForceOrder( int _order, string _layer )
  {
    canvas.sortingOrder = _order;
    canvas.sortingLayerName = _layer;
  }

  public override void OnPopupReuse( )
  {
    // Registered before the base reuse runs.
    UIController.RegisterCoinsController( canvas, true );
    base.OnPopupReuse( );
  }

  public override void Suscribe( )
  {
    // Pushed onto the Android back stack before the base subscription.
    BackStackAndroid.Stack( this );
    base.Suscribe( );
  }

  public override void Back( )
  {
    WoloAudio.WEvent( "button" );
    UIController.UnRegisterCoinsController( canvas );
    UIController.instance.ClosedMenu( );
    // Coins still in flight are taken back, and CoinsController drops their flights on its next
    // Update.
    CoinPool.instance.RestartPool( );
    gameObject.SetActive( false );
    active = false;

    base.Back( );
  }
}
