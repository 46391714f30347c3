/*
 * Publishes this object's Camera through a static field once Awake runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillCamera : MonoBehaviour {
    /// <summary>
    /// Shared by all instances; each Awake overwrites it.
    /// </summary>
    public static Camera cam;

    void Awake() {
        cam = GetComponent<Camera>();
    }
}
