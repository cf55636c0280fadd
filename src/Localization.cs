using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Texts from the tab-separated table "localization" in Resources: a row a key, a column a
/// language after the "key" column. lang is the system language's column, the first when it has none.
/// </summary>
public class Localization {

	static Localization _instance;
	public static Localization instance {
		get {
			if (_instance == null) _instance = new Localization();
			return _instance;
		}
	}

	public int lang;
	CSVReader table = new CSVReader("localization");

	Localization() {
		lang = System.Math.Max(0, table.data[0].IndexOf(Application.systemLanguage.ToString()) - 1);
	}

	public static string getText(string key) {
		foreach (List<string> row in instance.table.data) {
			if (row[0] == key) return row[instance.lang + 1];
		}
		return key;
	}
}
