/*
 * Flies up to five coins per reward in a straight line, over half a second, from a start point to
 * the coins, wood or shells counter. StartAnim takes the coins from CoinPool and records one
 * flight for each. Update moves them every frame and returns them on landing. A flight also ends
 * early when its coin was deactivated elsewhere, as CoinPool.RestartPool does.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Flies coins from where a reward shows to its counter.
/// </summary>
public class CoinsController : MonoBehaviour
{
  public Canvas canvas;
  public Transform coinsCounter;
  public Transform woodCounter;
  public Transform shellsCounter;

  private const int maxCoins = 5;
  private const float flightTime = .5f;
  private List<(GameObject coin, Vector3 from, Vector3 to, float time)> flights = new List<(GameObject coin, Vector3 from, Vector3 to, float time)>( );

  /// <summary>
  /// _type: 1 coins, 2 wood, 3 shells.
  /// </summary>
  public void StartAnim( int _type, Vector3 _from, int _qty )
  {
    // Any type other than 1 or 2 goes to the shells counter.
    Transform counter = _type == 1 ? coinsCounter : _type == 2 ? woodCounter : shellsCounter;
    // Capped at maxCoins: a reward of 100 flies 5 coins, a reward of 3 flies 3, and 0 or less
    // flies none.
    for ( int i = 0; i < Mathf.Min( _qty, maxCoins ); i++ )
    {
      GameObject coin = CoinPool.instance.GetCoin( );
      coin.transform.position = _from;
      // The target is the counter's position at this moment; a counter that moves later is not
      // followed.
      flights.Add( ( coin, _from, counter.position, 0f ) );
    }
  }

  private void Update( )
  {
    // Walks backward so that RemoveAt does not skip the next entry.
    for ( int i = flights.Count - 1; i >= 0; i-- )
    {
      var flight = flights[ i ];
      flight.time += Time.deltaTime;
      // A coin the pool took back has landed.
      if ( !flight.coin.activeSelf || flight.time >= flightTime )
      {
        if ( flight.coin.activeSelf ) CoinPool.instance.ReturnCoin( flight.coin );
        flights.RemoveAt( i );
        continue;
      }
      // A linear path: at 0.25 s of the 0.5 s flight, the coin is halfway between from and to.
      flight.coin.transform.position = flight.from + ( flight.to - flight.from ) * ( flight.time / flightTime );
      // The tuple is a copy, so the advanced time must be written back into the list.
      flights[ i ] = flight;
    }
  }
}
