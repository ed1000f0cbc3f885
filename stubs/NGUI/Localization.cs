// Stand-in for NGUI (Localization): looks keys up in the text resource `Localization`, a CSV
// table: a header row `KEY,<language>,<language>...` then one row per key. Cells may be quoted
// ("a, b" and "" for a quote; a quoted cell may span lines); a \n in a cell is a line break. An
// empty cell falls back to the first language; an unknown key gives the key itself.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
	static string[] mLanguages;
	static Dictionary<string, string[]> mTable;
	static int mColumn;

	// The language in use: a column name of the table. Another name is refused with a warning.
	public static string language
	{
		get
		{
			Load();
			return mLanguages.Length > 0 ? mLanguages[mColumn] : "";
		}
		set
		{
			Load();
			int col = System.Array.IndexOf(mLanguages, value);
			if (col < 0)
			{
				Debug.LogWarning("Localization: no language '" + value + "' in the table");
				return;
			}
			mColumn = col;
			PlayerPrefs.SetString("Language", value);
		}
	}

	public static string Get(string key)
	{
		Load();
		string[] row;
		if (key == null || !mTable.TryGetValue(key, out row)) return key;
		if (mColumn < row.Length && row[mColumn].Length > 0) return row[mColumn];
		if (row.Length > 0 && row[0].Length > 0) return row[0];
		return key;
	}

	static void Load()
	{
		if (mTable != null) return;
		mTable = new Dictionary<string, string[]>();
		mLanguages = new string[0];
		TextAsset asset = Resources.Load("Localization") as TextAsset;
		if (asset == null)
		{
			Debug.LogWarning("Localization: no Localization table in Resources");
			return;
		}
		List<List<string>> rows = ReadCSV(asset.text);
		if (rows.Count == 0) return;
		mLanguages = rows[0].GetRange(1, rows[0].Count - 1).ToArray();
		for (int i = 1; i < rows.Count; i++)
		{
			List<string> r = rows[i];
			if (r.Count == 0 || r[0].Length == 0) continue;
			string[] values = new string[mLanguages.Length];
			for (int c = 0; c < values.Length; c++)
				values[c] = c + 1 < r.Count ? r[c + 1].Replace("\\n", "\n") : "";
			mTable[r[0]] = values;
		}
		int saved = System.Array.IndexOf(mLanguages, PlayerPrefs.GetString("Language", ""));
		mColumn = saved < 0 ? 0 : saved;
	}

	static List<List<string>> ReadCSV(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false, any = false;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (quoted)
			{
				if (c != '"') cell.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
				else quoted = false;
				continue;
			}
			if (c == '"') { quoted = true; any = true; }
			else if (c == ',') { row.Add(cell.ToString()); cell.Length = 0; any = true; }
			else if (c == '\n' || c == '\r')
			{
				if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
				row = new List<string>();
				cell.Length = 0;
				any = false;
			}
			else { cell.Append(c); any = true; }
		}
		if (any || cell.Length > 0) { row.Add(cell.ToString()); rows.Add(row); }
		return rows;
	}
}
