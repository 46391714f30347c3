// Stand-in for the engine's Camera.
namespace UnityEngine;

public class Camera : Behaviour
{
  public static Camera main
  {
    get
    {
      foreach ( var go in Host.objects )
      {
        if ( go.tag != "MainCamera" || !go.activeInHierarchy ) continue;
        foreach ( var c in go.components ) if ( c is Camera cam && cam.enabled ) return cam;
      }
      return null;
    }
  }
}
