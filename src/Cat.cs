/*
 * Holds a cat and the skin placed on it, keeping both sprites in the same sorting order and layer.
 * SetupSkin must run first for the order and layer calls to reach the skin; before it, they change
 * only the cat.
 */
using UnityEngine;

/// <summary>
/// A sailor cat wearing a skin; its look is its SpriteRenderer.
/// </summary>
public class Cat : MonoBehaviour
{
  public bool freezeAnims;
  private Skin skin;

  public void SetupSkin( Skin _skin )
  {
    skin = _skin;
    skin.transform.SetParent( transform );
    skin.transform.localPosition = Vector3.zero;
  }

  public void SetupOrder( int _order )
  {
    GetComponent<SpriteRenderer>( ).sortingOrder = _order;
    if ( skin != null ) skin.GetComponent<SpriteRenderer>( ).sortingOrder = _order;
  }

  public void SetupLayer( string _layer )
  {
    GetComponent<SpriteRenderer>( ).sortingLayerName = _layer;
    if ( skin != null ) skin.SetupLayer( _layer );
  }

  public void TintColor( Color _color )
  {
    // Only the cat's sprite is tinted; the skin keeps its own colour.
    GetComponent<SpriteRenderer>( ).color = _color;
  }
}
