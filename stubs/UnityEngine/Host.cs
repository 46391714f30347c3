// Stand-in for the engine's player loop: runs frames, clicks, keys and pauses.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Host
{
  public static readonly List<GameObject> objects = new();
  public static readonly List<KeyValuePair<string, Rect>> buttons = new();
  internal static readonly List<Object> destroyQueue = new();
  internal static Vector3? click;
  internal static KeyCode key;
  static readonly Dictionary<(Type, string), MethodInfo> messages = new();

  public static void Frame( float deltaTime )
  {
    Time.deltaTime = deltaTime;
    Time.timeSinceLevelLoad += deltaTime;
    Time.realtimeSinceStartup += deltaTime;
    var all = Behaviours( objects );
    foreach ( var b in all ) Tick( b, null );
    foreach ( var b in all ) Tick( b, "Update" );
    foreach ( var b in all ) Tick( b, "LateUpdate" );
    buttons.Clear();
    // OnGUI runs once per frame here, while Unity calls it at least twice a frame, once for layout
    // and once for repaint.
    foreach ( var b in all ) Tick( b, "OnGUI" );
    click = null;
    key = KeyCode.None;
    var queue = destroyQueue.ToArray();
    destroyQueue.Clear();
    foreach ( var obj in queue ) Kill( obj );
  }

  public static void Click( float x, float y ) => click = new Vector3( x, y, 0f );

  public static void Press( KeyCode keyCode ) => key = keyCode;

  public static void Pause( bool paused )
  {
    foreach ( var b in Behaviours( objects ) )
      if ( b.gameObject.activeInHierarchy ) Send( b, "OnApplicationPause", paused );
  }

  public static void Reset()
  {
    foreach ( var go in objects ) foreach ( var part in go.components ) part.destroyed = go.destroyed = true;
    objects.Clear();
    buttons.Clear();
    destroyQueue.Clear();
    click = null;
    key = KeyCode.None;
    Time.deltaTime = Time.timeSinceLevelLoad = Time.realtimeSinceStartup = 0f;
  }

  internal static List<Behaviour> Behaviours( List<GameObject> list )
  {
    var all = new List<Behaviour>();
    foreach ( var go in list.ToArray() ) foreach ( var c in go.components ) if ( c is Behaviour b ) all.Add( b );
    return all;
  }

  // Start comes once, before anything else the behaviour gets; a null message sends only that.
  static void Tick( Behaviour b, string message )
  {
    if ( !b.running ) return;
    if ( !b.started )
    {
      b.started = true;
      Send( b, "Start" );
    }
    if ( message != null && b.running ) Send( b, message );
  }

  // A destroyed object takes its children along; its live behaviours get OnDisable first.
  static void Kill( Object obj )
  {
    if ( !obj ) return;
    var go = obj as GameObject ?? ( (Component)obj ).gameObject;
    var tree = obj == go ? go.Subtree() : new List<GameObject>();
    var parts = obj is Behaviour one ? new List<Behaviour> { one } : Behaviours( tree );
    foreach ( var b in parts )
    {
      if ( !b.live ) continue;
      b.live = false;
      // Only OnDisable is sent here; Unity also sends OnDestroy to a destroyed behaviour.
      Send( b, "OnDisable" );
    }
    if ( obj is Component c ) go.components.Remove( c );
    else go.transform.parent?.children.Remove( go.transform );
    foreach ( var dead in tree )
    {
      foreach ( var part in dead.components ) part.destroyed = dead.destroyed = true;
      objects.Remove( dead );
    }
    obj.destroyed = true;
  }

  // Finds the message by name on the runtime type or its bases (private ones too) and calls it;
  // exceptions reach the caller unwrapped.
  internal static void Send( Behaviour b, string message, params object[] args )
  {
    var type = b.GetType();
    if ( !messages.TryGetValue( ( type, message ), out var method ) )
    {
      for ( var t = type; t != null && method == null; t = t.BaseType )
        foreach ( var m in t.GetMethods( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) )
          if ( m.Name == message && m.GetParameters().Length == args.Length ) method = m;
      messages[ ( type, message ) ] = method;
    }
    // Unity instead logs an exception thrown by a message and carries on with the other scripts.
    method?.Invoke( b, BindingFlags.DoNotWrapExceptions, null, args, null );
  }
}
