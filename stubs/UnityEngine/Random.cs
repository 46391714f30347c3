// Stand-in for the engine's Random.
namespace UnityEngine;

public static class Random
{
  static System.Random rng = new System.Random();

  /// <summary>
  /// Never gives 1 in this stub, unlike Unity, whose value can be 1.
  /// </summary>
  public static float value => (float)rng.NextDouble();

  public static void InitState( int seed ) => rng = new System.Random( seed );
}
