/*
 * Once CameraController.afterLimitProportionDone is set, lifts and scales the object by amounts
 * interpolated from afterLimitProportion, then disables itself so Update stops.
 */
using UnityEngine;

public class AnchorObjectFX : MonoBehaviour
{
	private void OnEnable()
	{
		this.Process();
	}

	private void Update()
	{
		this.Process();
	}

	public float GetScaled()
	{
		return Mathf.Lerp(1f, this.maxScale, CameraController.afterLimitProportion);
	}

	private void Process()
	{
		if (CameraController.afterLimitProportionDone)
		{
			if (!this.inited)
			{
				this.initScale = base.transform.localScale;
				this.initPosition = base.transform.position;
				this.inited = true;
			}
			// For example, a proportion of 0.5 with maxMove 0.25 lifts the object 0.125 units.
			base.transform.position = this.initPosition + Vector3.up * Mathf.Lerp(0f, this.maxMove, CameraController.afterLimitProportion);
			base.transform.localScale = this.initScale * Mathf.Lerp(1f, this.maxScale, CameraController.afterLimitProportion);
			base.enabled = false;
		}
	}

	private bool inited;

	private Vector3 initPosition;

	public float maxMove = 0.25f;

	public float maxScale = 1f;

	private Vector3 initScale;
}
