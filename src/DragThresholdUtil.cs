/*
 * Scales the drag threshold by screen density relative to 160 dpi, never lowering it.
 */
using UnityEngine;

public class DragThresholdUtil : MonoBehaviour
{
	private void Start()
	{
		int pixelDragThreshold = this.eventSystem.pixelDragThreshold;
		// For example, a threshold of 10 at 320 dpi becomes 20.
		this.eventSystem.pixelDragThreshold = Mathf.Max(pixelDragThreshold, (int)(pixelDragThreshold * Screen.dpi / 160f));
	}

	public UnityEngine.EventSystems.EventSystem eventSystem;
}
