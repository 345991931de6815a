/*
 * Reads a tab-separated table from Resources/config, dropping its header, blank lines and any
 * trailing carriage return; get takes column x then row y, both from zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class dbc {

	List<string[]> m_rows = new List<string[]>();

	public void load_txt(string name){
		TextAsset text = Resources.Load ("config/" + name) as TextAsset;
		string[] lines = text.text.Split ('\n');
		for (int i = 1; i < lines.Length; i++) {
			string line = lines [i].TrimEnd ('\r');
			if (line != string.Empty) {
				m_rows.Add (line.Split ('\t'));
			}
		}
	}

	public string get(int x, int y){
		return m_rows [y] [x];
	}

	public int get_y(){
		return m_rows.Count;
	}
}
