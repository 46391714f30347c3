// Stand-in for the engine's Tooltip.
using System;

namespace UnityEngine;

[AttributeUsage( AttributeTargets.Field )]
public class TooltipAttribute : Attribute
{
  public TooltipAttribute( string tooltip )
  {
  }
}
