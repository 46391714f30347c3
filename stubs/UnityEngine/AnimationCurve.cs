// Stand-in for the engine's AnimationCurve.
namespace UnityEngine;

public class AnimationCurve
{
  readonly Keyframe[] keys;

  public AnimationCurve( params Keyframe[] keys ) => this.keys = keys ?? new Keyframe[ 0 ];

  // Straight lines between the keys (in time order), flat outside them.
  public float Evaluate( float t )
  {
    if ( keys.Length == 0 ) return 0f;
    if ( t <= keys[ 0 ].time ) return keys[ 0 ].value;
    for ( int i = 1; i < keys.Length; i++ )
    {
      Keyframe a = keys[ i - 1 ], b = keys[ i ];
      if ( t < b.time ) return a.value + ( b.value - a.value ) * ( t - a.time ) / ( b.time - a.time );
    }
    return keys[ keys.Length - 1 ].value;
  }
}
