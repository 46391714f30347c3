// Stand-in for the engine's GUI.
using System.Collections.Generic;

namespace UnityEngine;

public static class GUI
{
  public static GUISkin skin = new GUISkin();

  // Records the button; true when the host's pending click is inside it (the click is used up).
  public static bool Button( Rect rect, string text, GUIStyle style )
  {
    Host.buttons.Add( new KeyValuePair<string, Rect>( text, rect ) );
    if ( Host.click is Vector3 click && rect.Contains( click ) )
    {
      Host.click = null;
      return true;
    }
    return false;
  }
}
