using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the queued popups one at a time, and takes the back key.
/// </summary>
public class UIController : MonoBehaviour
{
  public static UIController instance;

  public List<Action> queue = new List<Action>( );
  public CoinsController coinsController;

  /// <summary>
  /// The canvases registered for the flying coins, newest last, each with its front flag.
  /// </summary>
  private static List<KeyValuePair<Canvas, bool>> coinCanvases = new List<KeyValuePair<Canvas, bool>>( );
  private bool menuOpen;

  private void Awake( )
  {
    instance = this;
  }

  private void Update( )
  {
    if ( Input.GetKeyDown( KeyCode.Escape ) ) BackStackAndroid.Back( );

    // A menu counts as open until ClosedMenu.
    if ( !menuOpen && queue.Count > 0 )
    {
      Action next = queue[ 0 ];
      queue.RemoveAt( 0 );
      menuOpen = true;
      next( );
    }
  }

  public void ClosedMenu( )
  {
    menuOpen = false;
  }

  public static void RegisterCoinsController( Canvas _canvas, bool _front )
  {
    coinCanvases.Add( new KeyValuePair<Canvas, bool>( _canvas, _front ) );
    ShowCoinsOnNewest( );
  }

  public static void UnRegisterCoinsController( Canvas _canvas )
  {
    coinCanvases.RemoveAll( _pair => _pair.Key == _canvas );
    ShowCoinsOnNewest( );
  }

  /// <summary>
  /// The coins show on the newest canvas; front puts them one sorting order above it.
  /// </summary>
  private static void ShowCoinsOnNewest( )
  {
    if ( coinCanvases.Count == 0 ) return;

    KeyValuePair<Canvas, bool> newest = coinCanvases[ coinCanvases.Count - 1 ];
    Canvas coins = instance.coinsController.canvas;
    coins.sortingLayerName = newest.Key.sortingLayerName;
    coins.sortingOrder = newest.Key.sortingOrder + ( newest.Value ? 1 : 0 );
  }
}
