using UnityEngine;

public static class Fishing
{
	/// <summary>
	/// An index drawn at random, weighted by probs.
	/// </summary>
	public static int GetProbArray(float[] probs)
	{
		float total = 0f;
		foreach(float prob in probs)
			total += prob;

		float roll = Random.value * total;
		for(int i = 0; i < probs.Length; i++)
		{
			roll -= probs[i];
			if(roll < 0f)
				return i;
		}
		return probs.Length - 1;
	}

	/// <summary>
	/// An index below count, each as likely.
	/// </summary>
	public static int GetRandomIndex(int count)
	{
		float[] probs = new float[count];
		for(int i = 0; i < count; i++)
			probs[i] = 1f;

		return GetProbArray(probs);
	}
}
