// Stand-in for the engine's ParticleSystem.
namespace UnityEngine;

public class ParticleSystem : Component
{
}
