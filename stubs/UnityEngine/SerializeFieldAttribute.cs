// Stand-in for the engine's SerializeField.
using System;

namespace UnityEngine;

[AttributeUsage( AttributeTargets.Field )]
public class SerializeFieldAttribute : Attribute
{
}
