// Stand-in for the engine's Time.
namespace UnityEngine;

public static class Time
{
  public static float deltaTime { get; internal set; }
  public static float timeSinceLevelLoad { get; internal set; }
  public static float realtimeSinceStartup { get; internal set; }
}
