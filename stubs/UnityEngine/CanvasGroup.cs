// Stand-in for the engine's CanvasGroup.
namespace UnityEngine;

public class CanvasGroup : Component
{
  public float alpha = 1f;
}
