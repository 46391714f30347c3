public static class Options
{
	/// <summary>
	/// 0 English, 1 Spanish.
	/// </summary>
	public static PrefInt language = new PrefInt("options_language", Pref.MergeType.Local);
}
