// Stand-in for the engine's SpriteRenderer.
namespace UnityEngine;

public class SpriteRenderer : Component
{
  public int sortingOrder;
  public string sortingLayerName = "Default";
  public Color color = Color.white;
}
