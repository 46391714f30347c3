/*
 * Static pools of mannequin cats and skins, shared across the whole game. Take pops the last
 * pooled item and reactivates it, or builds a new object with a SpriteRenderer. Return hides an
 * item, detaches it from its parent and pushes it back, so the most recently returned item comes
 * out first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out cats and skins, and takes them back.
/// </summary>
public static class SailorPool
{
  private static List<Skin> skins = new List<Skin>( );
  private static List<Cat> cats = new List<Cat>( );

  public static Skin GetSkin( SkinMeta _meta )
  {
    Skin skin = Take( skins, "Skin" );
    // The meta is set on every take, so a reused skin never keeps its previous one.
    skin.meta = _meta;
    return skin;
  }

  public static Cat GetManiqui( )
  {
    return Take( cats, "Maniqui" );
  }

  public static void ReturnSkin( Skin _skin )
  {
    Return( skins, _skin );
  }

  public static void ReturnSailor( Cat _cat, Skin _skin )
  {
    if ( _cat != null ) Return( cats, _cat );
    // Either argument may be null; each part is returned only when present.
    if ( _skin != null ) ReturnSkin( _skin );
  }

  private static T Take<T>( List<T> _pool, string _name ) where T : Component, new()
  {
    while ( _pool.Count > 0 )
    {
      T pooled = _pool[ _pool.Count - 1 ];
      _pool.RemoveAt( _pool.Count - 1 );
      // One left behind by an unloaded scene is gone.
      if ( pooled == null ) continue;

      pooled.gameObject.SetActive( true );
      return pooled;
    }

    GameObject created = new GameObject( _name );
    created.AddComponent<SpriteRenderer>( );
    return created.AddComponent<T>( );
  }

  private static void Return<T>( List<T> _pool, T _item ) where T : Component
  {
    _item.gameObject.SetActive( false );
    // Detached so that the pooled object is not destroyed along with its former parent.
    _item.transform.SetParent( null );
    _pool.Add( _item );
  }
}
