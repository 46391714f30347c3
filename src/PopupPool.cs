/*
 * Wraps each popup object in a PopupInstance on Awake. ReusePopup hands out the first one whose
 * type is T, after calling its Reuse. popups must be assigned before the object wakes.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupPool : MonoBehaviour
{
  public static PopupPool Instance;

  /// <summary>
  /// Each tagged with its type, as PopupInstance.GetPopupType reads it.
  /// </summary>
  public GameObject[] popups;
  private List<PopupInstance> instances = new List<PopupInstance>( );

  private void Awake( )
  {
    Instance = this;
    foreach ( GameObject popup in popups ) instances.Add( new PopupInstance( popup ) );
  }

  public T ReusePopup<T>( ) where T : Component
  {
    foreach ( PopupInstance instance in instances )
    {
      T popup = instance.GetPopupType( instance.popupGO.tag ) as T;
      if ( popup != null )
      {
        instance.Reuse( );
        return popup;
      }
    }
    // Null when no wrapped popup is of type T.
    return null;
  }
}
