// Stand-in for the engine's Vector3.
using System.Globalization;

namespace UnityEngine;

public struct Vector3
{
  public float x, y, z;

  public Vector3( float x, float y, float z )
  {
    this.x = x;
    this.y = y;
    this.z = z;
  }

  public static Vector3 zero => new( 0f, 0f, 0f );
  public static Vector3 one => new( 1f, 1f, 1f );
  public static Vector3 up => new( 0f, 1f, 0f );

  public static Vector3 operator +( Vector3 a, Vector3 b ) => new( a.x + b.x, a.y + b.y, a.z + b.z );
  public static Vector3 operator -( Vector3 a, Vector3 b ) => new( a.x - b.x, a.y - b.y, a.z - b.z );
  public static Vector3 operator *( Vector3 a, float d ) => new( a.x * d, a.y * d, a.z * d );

  public override string ToString() => string.Format( CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z );
}
