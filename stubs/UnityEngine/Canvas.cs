// Stand-in for the engine's Canvas.
namespace UnityEngine;

public class Canvas : Behaviour
{
  public int sortingOrder;
  public string sortingLayerName = "Default";
  public Camera worldCamera;
}
