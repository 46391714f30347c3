// Stand-in for the engine's Object.
namespace UnityEngine;

public class Object
{
  public string name;
  internal bool destroyed;

  public static void Destroy( Object obj )
  {
    if ( obj ) Host.destroyQueue.Add( obj );
  }

  public static implicit operator bool( Object obj ) => obj is not null && !obj.destroyed;

  public static bool operator ==( Object a, Object b )
  {
    bool liveA = a, liveB = b;
    return liveA && liveB ? ReferenceEquals( a, b ) : liveA == liveB;
  }

  public static bool operator !=( Object a, Object b ) => !( a == b );

  public override bool Equals( object other ) => other is Object o ? this == o : other == null && !this;

  public override int GetHashCode() => base.GetHashCode();
}
