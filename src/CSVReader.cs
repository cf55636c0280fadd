/*
 * Loads a text asset from Resources and splits it into rows on newlines and into cells on tabs,
 * exposed through data. If the asset is missing, data stays null.
 */
using UnityEngine;
using System.Collections.Generic;

public class CSVReader {

	private List<List<string>> _data;
	public List<List<string>> data {
		get { return _data; }
	}
	
	private string _text;

	public CSVReader(string assetName) {
		TextAsset t = Resources.Load<TextAsset>(assetName);
		if (t != null) {
			_text = t.text;
			init();
		}
	}

	private void init() {
		string[] rows = _text.Split ('\n');
		_data = new List<List<string>>();
		for (int row = 0; row < rows.Length; row++) {
			string[] cells = rows[row].Split ('\t');
			_data.Add (new List<string>());
			for (int cell = 0; cell < cells.Length; cell++) {
				_data[row].Add(cells[cell]);
				int index;
				// Each loop cuts the cell at its last match until none is left, so a cell ending
				// in a carriage return loses it.
				while ((index = _data[row][cell].LastIndexOf("\n")) >= 0) {
					_data[row][cell] = _data[row][cell].Substring(0, index);
				}
				while ((index = _data[row][cell].LastIndexOf("\r")) >= 0) {
					_data[row][cell] = _data[row][cell].Substring(0, index);
				}
			}
		}
		for (int row = 0; row < _data.Count; row++) {
			for (int cell = 0; cell < _data[row].Count; cell++) {
				// Escaped \n and \t sequences become real characters only after splitting, so they
				// never split rows or cells.
				_data[row][cell] = _data[row][cell].Replace("\\n", "\n");
				_data[row][cell] = _data[row][cell].Replace("\\t", "\t");
			}
		}
	}
}
