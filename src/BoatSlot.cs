/*
 * Plays the "cat_tap" audio event whenever CatPressed is called.
 */
using UnityEngine;

public class BoatSlot : MonoBehaviour
{
	public void CatPressed()
	{
		WoloAudio.WEvent("cat_tap");
	}
}
