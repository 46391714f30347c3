using UnityEngine;

public class CameraController : MonoBehaviour
{
	/// <summary>
	/// How far the screen's height to width goes past limitProportion, with 1 at maxProportion.
	/// Not clamped.
	/// </summary>
	public static float afterLimitProportion;
	public static bool afterLimitProportionDone;

	[SerializeField]
	float limitProportion = 16f / 9f;
	[SerializeField]
	float maxProportion = 19.5f / 9f;

	void Awake()
	{
		afterLimitProportion = ((float)Screen.height / Screen.width - limitProportion) / (maxProportion - limitProportion);
		afterLimitProportionDone = true;
	}
}
