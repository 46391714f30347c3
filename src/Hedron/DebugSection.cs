/*
 * Base class for debug tabs: a title plus virtual Draw, Enter, Exit and Update hooks. The static
 * Button lays out IMGUI buttons left to right and wraps to a new row at the screen edge.
 */
using UnityEngine;

namespace Hedron
{
  public class DebugSection
  {
    public string title;

    public static GUIStyle style = new GUIStyle( "box" );

    public DebugSection( string _title )
    {
      title = _title;
    }

    public virtual void Draw( float _y = 0f, float _x = 0f ) { }

    public virtual void Enter( ) { }

    public virtual void Exit( ) { }

    public virtual void Update( float _deltaTime, bool _active ) { }

    public static bool Button( ref float _x, ref float _y, float _width, float _height, string _content )
    {
      Rect rect = new Rect( _x, _y, _width, _height );
      _x += _width;
      // Wraps as soon as this button reaches the right edge, within one pixel, so the next call
      // starts a new row.
      if ( _x >= Screen.width - 1 )
      {
        _y += _height;
        _x = 0f;
      }
      GetDefaultStyle( );
      return GUI.Button( rect, _content, style );
    }

    public static void GetDefaultStyle( )
    {
      style = GUI.skin.button;
      // The font scales in steps of 12 by screen height. A height of 1080 gives 1080 / 614 ≈ 1.76,
      // which rounds to 2, for a size of 24.
      style.fontSize = Mathf.RoundToInt( Screen.height / 614f ) * 12;
    }
  }
}
