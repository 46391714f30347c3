// Stand-in for the engine's EventSystem.
namespace UnityEngine.EventSystems;

public class EventSystem : MonoBehaviour
{
  public static EventSystem current;
  public int pixelDragThreshold = 10;

  void OnEnable()
  {
    current = this;
  }
}
