/*
 * A skin piece that carries its SkinMeta; SetupLayer changes its sprite's sorting layer.
 */
using UnityEngine;

public class Skin : MonoBehaviour
{
  public SkinMeta meta;

  public void SetupLayer( string _layer )
  {
    GetComponent<SpriteRenderer>( ).sortingLayerName = _layer;
  }
}
