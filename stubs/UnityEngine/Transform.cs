// Stand-in for the engine's Transform.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component
{
  public Vector3 localPosition;
  public Vector3 localScale = Vector3.one;
  internal readonly List<Transform> children = new();

  public Transform parent { get; private set; }

  public Vector3 position
  {
    get { return parent == null ? localPosition : parent.position + localPosition; }
    set { localPosition = parent == null ? value : value - parent.position; }
  }

  // As in the engine, the world position stays where it was.
  public void SetParent( Transform newParent )
  {
    var world = position;
    parent?.children.Remove( this );
    parent = newParent;
    newParent?.children.Add( this );
    position = world;
  }

  // Takes the place of the object's old transform (AddComponent of a RectTransform).
  internal void Take( Transform old )
  {
    localPosition = old.localPosition;
    localScale = old.localScale;
    parent = old.parent;
    if ( parent != null ) parent.children[ parent.children.IndexOf( old ) ] = this;
    children.AddRange( old.children );
    foreach ( var child in children ) child.parent = this;
    old.destroyed = true;
  }
}
