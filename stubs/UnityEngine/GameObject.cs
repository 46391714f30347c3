// Stand-in for the engine's GameObject.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
  public string tag = "Untagged";
  internal readonly List<Component> components = new();

  public GameObject( string name )
  {
    this.name = name;
    transform = new Transform { gameObject = this, name = name };
    components.Add( transform );
    Host.objects.Add( this );
  }

  public Transform transform { get; private set; }
  public bool activeSelf { get; private set; } = true;
  public bool activeInHierarchy => activeSelf && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy );

  public void SetActive( bool value )
  {
    if ( value == activeSelf ) return;
    activeSelf = value;
    foreach ( var b in Host.Behaviours( Subtree() ) ) b.Sync();
  }

  public T GetComponent<T>()
  {
    foreach ( var c in components ) if ( c is T t ) return t;
    return default( T );
  }

  public T[] GetComponents<T>()
  {
    var found = new List<T>();
    foreach ( var c in components ) if ( c is T t ) found.Add( t );
    return found.ToArray();
  }

  public T AddComponent<T>() where T : Component, new()
  {
    var c = new T { gameObject = this, name = name };
    // Every Transform type replaces the old transform here, a plain Transform included. The engine
    // makes this swap only for a RectTransform and refuses to add a second plain Transform.
    if ( c is Transform t )
    {
      t.Take( transform );
      components[ 0 ] = transform = t;
    }
    else components.Add( c );
    if ( c is Behaviour b ) b.Sync();
    return c;
  }

  // This object and its descendants, parents first.
  internal List<GameObject> Subtree( List<GameObject> list = null )
  {
    list ??= new List<GameObject>();
    list.Add( this );
    foreach ( var child in transform.children.ToArray() ) child.gameObject.Subtree( list );
    return list;
  }
}
