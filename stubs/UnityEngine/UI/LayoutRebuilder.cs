// Stand-in for the engine's LayoutRebuilder.
namespace UnityEngine.UI;

public static class LayoutRebuilder
{
  public static void ForceRebuildLayoutImmediate( RectTransform layoutRoot )
  {
  }
}
