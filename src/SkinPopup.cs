/*
 * Shows a skin on a pooled mannequin above the popup's canvas, and gives both back to SailorPool
 * on Back. When the order is forced, ForceSortingOrder must run before PrepareFor, which reads the
 * canvas order and layer only once.
 */
using UnityEngine;

/// <summary>
/// Shows a skin on a mannequin, marked "new" for a first copy.
/// </summary>
public class SkinPopup : Popup
{
  public Canvas canvas;
  public Transform catContainer;
  public GameObject newMark;

  private Cat cat;
  private Skin skin;

  public void ForceSortingOrder( int _order, string _layer )
  {
    canvas.sortingOrder = _order;
    canvas.sortingLayerName = _layer;
  }

  public void PrepareFor( SkinMeta _skin, bool _isNew )
  {
    skin = SailorPool.GetSkin( _skin );
    cat = SailorPool.GetManiqui( );
    cat.SetupSkin( skin );
    cat.transform.SetParent( catContainer );
    // One above the canvas order, so that 10 gives 11 and the cat draws over the popup.
    cat.SetupOrder( canvas.sortingOrder + 1 );
    cat.SetupLayer( canvas.sortingLayerName );
    newMark.SetActive( _isNew );

    // The newest copy has been shown.
    _skin.state.SetValue( Mathf.Abs( _skin.state.content ) );
  }

  public override void Suscribe( )
  {
    BackStackAndroid.Stack( this );
    base.Suscribe( );
  }

  public override void Back( )
  {
    WoloAudio.WEvent( "button" );
    UIController.instance.ClosedMenu( );
    SailorPool.ReturnSailor( cat, skin );
    // Cleared so a later Back passes nulls, which ReturnSailor skips.
    cat = null;
    skin = null;
    gameObject.SetActive( false );
    active = false;

    base.Back( );
  }
}
