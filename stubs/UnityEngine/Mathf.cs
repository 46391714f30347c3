// Stand-in for the engine's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
  public static float Lerp( float a, float b, float t ) => a + ( b - a ) * Clamp( t, 0f, 1f );
  public static float Clamp( float value, float min, float max ) => value < min ? min : value > max ? max : value;
  public static int Clamp( int value, int min, int max ) => value < min ? min : value > max ? max : value;

  public static float PingPong( float t, float length )
  {
    // The remainder is not clamped to the 0 to 2·length range as the engine's version is, so float
    // rounding may leave it just outside that range.
    float r = t - MathF.Floor( t / ( 2f * length ) ) * 2f * length;
    return length - Math.Abs( r - length );
  }

  public static float Max( float a, float b ) => a > b ? a : b;
  public static int Max( int a, int b ) => a > b ? a : b;
  public static float Min( float a, float b ) => a < b ? a : b;
  public static int Min( int a, int b ) => a < b ? a : b;
  public static float Abs( float f ) => Math.Abs( f );
  public static int Abs( int i ) => Math.Abs( i );
  public static int RoundToInt( float f ) => (int)Math.Round( f );
  public static int CeilToInt( float f ) => (int)Math.Ceiling( f );
}
