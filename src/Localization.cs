using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Texts in Options.language, from Resources/localization.txt: one row a text, tab-separated
/// table, index, English and Spanish. A text with a plural form holds "singular#plural".
/// </summary>
public static class Localization
{
	static Dictionary<string, string[]> texts;

	public static string GetText(string table, int index)
	{
		return GetText(table, index, false);
	}

	public static string GetText(string table, int index, bool plural)
	{
		if(texts == null)
		{
			texts = new Dictionary<string, string[]>();
			foreach(string line in Resources.Load<TextAsset>("localization").text.Split('\n'))
			{
				string[] cells = line.TrimEnd('\r').Split('\t');
				if(cells.Length == 4)
					texts[cells[0] + ":" + cells[1]] = new string[] { cells[2], cells[3] };
			}
		}

		string[] row;
		if(!texts.TryGetValue(table + ":" + index, out row))
			return table + ":" + index;

		string[] forms = row[Options.language.content].Split('#');
		return forms[plural ? forms.Length - 1 : 0];
	}
}
