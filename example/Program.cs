/*
 * A console harness that takes the engine's place. Main builds the scene through Scene.Build, runs
 * a first frame, and then reads commands line by line until input ends, "quit" arrives, or the
 * game asks to quit. Run turns each command into a call on Host (a click, a key press, pause or
 * resume, or frames of time), or into Tap, which invokes a button's method by reflection. Every
 * command except show then advances one frame. Show prints the active labels and the button
 * rectangles without advancing time, and preferences are saved once when the loop ends.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part. It builds the scene, then reads one command a line from
/// standard input and runs a frame after each.
/// </summary>
public static class Program
{
  /// <summary>
  /// Thirty frames per second, so each frame advances about 0.033 s.
  /// </summary>
  const float frameTime = 1f / 30f;
  const string usage = "commands: tap OBJECT METHOD | click X Y | key escape | wait SECONDS | pause | resume | show | quit";

  public static void Main( )
  {
    Scene.Build( );
    Host.Frame( frameTime );
    Console.WriteLine( usage );

    string line;
    while ( ( line = Console.ReadLine( ) ) != null )
    {
      // RemoveEmptyEntries drops the empty pieces that repeated or leading spaces leave, so "tap
      // A  B" still has three words.
      string[] words = line.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
      if ( words.Length == 0 ) continue;
      // Only the first word is checked, so "quit now" also ends the loop.
      if ( words[ 0 ] == "quit" ) break;

      try
      {
        if ( !Run( words ) ) Console.WriteLine( usage );
      }
      catch ( Exception e )
      {
        // Reflection wraps an exception thrown by a tapped method in an outer one, so the inner
        // exception's message is printed when there is one.
        Console.WriteLine( "error: " + ( e.InnerException ?? e ).Message );
      }
      if ( Application.quitRequested ) break;
    }
    // Reached on quit, on a quit request and at the end of input; a command's error is caught
    // above and does not skip the save.
    PlayerPrefs.Save( );
  }

  /// <summary>
  /// Carries out one command; false when it is not one.
  /// </summary>
  static bool Run( string[] _words )
  {
    float x, y;
    switch ( _words[ 0 ] )
    {
      case "tap":
        if ( _words.Length != 3 ) return false;
        Tap( _words[ 1 ], _words[ 2 ] );
        break;
      case "click":
        if ( _words.Length != 3 || !Number( _words[ 1 ], out x ) || !Number( _words[ 2 ], out y ) ) return false;
        Host.Click( x, y );
        break;
      case "key":
        if ( _words.Length != 2 || _words[ 1 ] != "escape" ) return false;
        Host.Press( KeyCode.Escape );
        break;
      case "wait":
        if ( _words.Length != 2 || !Number( _words[ 1 ], out x ) ) return false;
        // Frames run while more than one frame time remains, and the frame after the switch adds
        // one more: "wait 0.05" runs one frame here (0.05 > 0.033, then 0.017 is not) and one
        // after.
        for ( ; x > frameTime; x -= frameTime ) Host.Frame( frameTime );
        break;
      case "pause":
      case "resume":
        Host.Pause( _words[ 0 ] == "pause" );
        break;
      case "show":
        Show( );
        // Returns before the frame below, so showing never advances time.
        return true;
      default:
        return false;
    }
    Host.Frame( frameTime );
    return true;
  }

  /// <summary>
  /// A UI button's click: calls the public method on the active object's behaviour.
  /// </summary>
  public static void Tap( string _object, string _method )
  {
    // The first active object with this name that has a behaviour with a matching public
    // parameterless instance method wins, and later matches are never called.
    foreach ( GameObject go in Host.objects.ToArray( ) )
    {
      if ( go.name != _object || !go.activeInHierarchy ) continue;
      foreach ( MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>( ) )
      {
        // Type.EmptyTypes limits the lookup to an overload with no parameters.
        MethodInfo method = behaviour.GetType( ).GetMethod( _method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes );
        if ( method == null ) continue;
        method.Invoke( behaviour, null );
        return;
      }
    }
    Console.WriteLine( "no active " + _object + " with a button for " + _method );
  }

  static void Show( )
  {
    foreach ( GameObject go in Host.objects )
    {
      if ( !go.activeInHierarchy ) continue;
      Text text = go.GetComponent<Text>( );
      // Newlines become " / " so each label prints on one line after its hierarchy path.
      if ( text != null ) Console.WriteLine( Path( go.transform ) + ": " + text.text.Replace( "\n", " / " ) );
    }
    foreach ( var button in Host.buttons )
    {
      Rect r = button.Value;
      // InvariantCulture and the "0" format print the rectangle rounded to whole units, with no
      // locale separators.
      Console.WriteLine( string.Format( CultureInfo.InvariantCulture, "[{0}] at {1:0} {2:0} size {3:0} {4:0}", button.Key.Replace( "\n", " / " ), r.x, r.y, r.width, r.height ) );
    }
  }

  public static string Path( Transform _transform )
  {
    // Recurses up to the root and joins the names with '/', root first: CheckText under Check
    // under Pack gives "Pack/Check/CheckText".
    return _transform.parent == null ? _transform.gameObject.name : Path( _transform.parent ) + "/" + _transform.gameObject.name;
  }

  static bool Number( string _text, out float _value )
  {
    // InvariantCulture makes "0.5" parse the same under every locale. NumberStyles.Float allows a
    // sign, a decimal point and an exponent, but not thousands separators.
    return float.TryParse( _text, NumberStyles.Float, CultureInfo.InvariantCulture, out _value );
  }
}
