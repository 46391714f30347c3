/*
 * Recycles coin objects. GetCoin reuses the most recently returned coin, or makes a new child with
 * a SpriteRenderer, and ReturnCoin hides a coin for later use. instance is set in Awake, so it
 * stays null until the pool's object is active.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out the flying coins and takes them back.
/// </summary>
public class CoinPool : MonoBehaviour
{
  public static CoinPool instance;

  private List<GameObject> free = new List<GameObject>( );
  private List<GameObject> used = new List<GameObject>( );

  private void Awake( )
  {
    instance = this;
  }

  public GameObject GetCoin( )
  {
    GameObject coin;
    if ( free.Count > 0 )
    {
      coin = free[ free.Count - 1 ];
      free.RemoveAt( free.Count - 1 );
      coin.SetActive( true );
    }
    else
    {
      coin = new GameObject( "Coin" );
      coin.AddComponent<SpriteRenderer>( );
      coin.transform.SetParent( transform );
    }
    used.Add( coin );
    return coin;
  }

  public void ReturnCoin( GameObject _coin )
  {
    _coin.SetActive( false );
    used.Remove( _coin );
    free.Add( _coin );
  }

  public void RestartPool( )
  {
    while ( used.Count > 0 ) ReturnCoin( used[ 0 ] );
  }
}
