// Stand-in for the engine's RectTransform.
namespace UnityEngine;

public class RectTransform : Transform
{
}
