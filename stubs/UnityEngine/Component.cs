// Stand-in for the engine's Component.
namespace UnityEngine;

public class Component : Object
{
  public GameObject gameObject { get; internal set; }
  public Transform transform => gameObject.transform;

  public T GetComponent<T>() => gameObject.GetComponent<T>();
}
