// Stand-in for the engine's Input.
namespace UnityEngine;

public static class Input
{
  public static bool GetKeyDown( KeyCode key ) => key != KeyCode.None && key == Host.key;
}
