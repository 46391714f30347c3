using UnityEngine;

/// <summary>
/// A veil over the screen, shown for a time or until disabled.
/// </summary>
public class Veil : MonoBehaviour
{
  public static Veil instance;

  public GameObject veil;
  private float timer;

  private void Awake( )
  {
    instance = this;
  }

  private void Update( )
  {
    if ( timer <= 0f ) return;

    timer -= Time.deltaTime;
    if ( timer <= 0f ) DisableVeil( );
  }

  public void ActiveVeilWithTimer( float _time )
  {
    veil.SetActive( true );
    timer = _time;
  }

  public void DisableVeil( )
  {
    veil.SetActive( false );
    timer = 0f;
  }
}
