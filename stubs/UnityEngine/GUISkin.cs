// Stand-in for the engine's GUISkin.
namespace UnityEngine;

public class GUISkin : Object
{
  public GUIStyle button = new GUIStyle( "button" );
}
