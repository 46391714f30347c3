using UnityEngine;

/// <summary>
/// A popup that PopupPool reuses. It can be closed from outside only once closeCooldown has run out.
/// </summary>
public class Popup : MonoBehaviour
{
  public bool active;
  public float closeCooldown;

  public virtual void Update( )
  {
    if ( closeCooldown > 0f ) closeCooldown -= Time.deltaTime;
  }

  public virtual void OnPopupReuse( )
  {
    closeCooldown = .5f;
    Suscribe( );
  }

  public virtual void Suscribe( ) { }

  public virtual void Back( )
  {
    BackStackAndroid.Unstack( this );
  }
}
