// Stand-in for the engine's MonoBehaviour.
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
}
