/*
 * Holds the market, reachable through the static instance that Awake sets.
 */
using UnityEngine;

public class Director : MonoBehaviour
{
	public static Director instance;

	public Market market;

	void Awake()
	{
		instance = this;
	}
}
