// Stand-in for the engine's Keyframe.
namespace UnityEngine;

public struct Keyframe
{
  public float time, value;

  public Keyframe( float time, float value )
  {
    this.time = time;
    this.value = value;
  }
}
