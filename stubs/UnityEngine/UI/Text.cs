// Stand-in for the engine's UI Text.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
  public string text;
  public Color color = Color.white;
}
