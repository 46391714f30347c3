using System.Collections.Generic;

/// <summary>
/// The open popups, newest last, so that the back key closes the newest.
/// </summary>
public static class BackStackAndroid
{
  static readonly List<Popup> stack = new List<Popup>( );

  public static void Stack( Popup _popup )
  {
    stack.Remove( _popup );
    stack.Add( _popup );
  }

  public static void Unstack( Popup _popup )
  {
    stack.Remove( _popup );
  }

  public static void Back( )
  {
    if ( stack.Count > 0 ) stack[ stack.Count - 1 ].Back( );
  }
}
