using UnityEngine;

public class SkinMeta
{
	public int id;
	/// <summary>
	/// The copies owned; negative while the newest copy has not been shown.
	/// </summary>
	public PrefInt state;

	public SkinMeta(int id)
	{
		this.id = id;
		state = new PrefInt("skin_" + id + "_state", Pref.MergeType.Local);
	}

	/// <summary>
	/// The first copy makes the state -1, the next -2, and so on.
	/// </summary>
	public void AddOne()
	{
		state.SetValue(-(Mathf.Abs(state.content) + 1));
	}
}
