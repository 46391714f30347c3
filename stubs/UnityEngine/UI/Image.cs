// Stand-in for the engine's UI Image.
namespace UnityEngine.UI;

public class Image : MonoBehaviour
{
}
