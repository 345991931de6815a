/*
 * Loads three tables in Awake and looks rows up by their first cell. Dress rows are parsed into
 * s_t_dress on first request and cached by id. Language text comes from the column after the key,
 * offset by m_language's integer value, and value text fills {n} in column 3.
 */
using UnityEngine;
using System.Collections.Generic;

public class game_data : MonoBehaviour {

	public static game_data _instance;

	public int m_review = 0;
	public e_language m_language = e_language.Simplified;
	public dbc m_dbc_dress = new dbc();

	dbc m_dbc_language = new dbc();
	dbc m_dbc_value = new dbc();
	Dictionary<int, s_t_dress> m_t_dress = new Dictionary<int, s_t_dress>();

	void Awake () {
		_instance = this;
		m_dbc_dress.load_txt ("t_dress");
		m_dbc_language.load_txt ("t_language");
		m_dbc_value.load_txt ("t_value");
	}

	/// <summary>
	/// Returns the first matching row, or -1 when none matches; get_value_string returns an empty
	/// string in that case.
	/// </summary>
	int find_row(dbc d, string key){
		for (int i = 0; i < d.get_y(); i++) {
			if (d.get (0, i) == key) {
				return i;
			}
		}
		return -1;
	}

	public s_t_dress get_t_dress(int id){
		if (m_t_dress.ContainsKey (id)) {
			return m_t_dress [id];
		}
		int i = find_row (m_dbc_dress, id.ToString ());
		s_t_dress t = new s_t_dress ();
		t.id = id;
		t.name = m_dbc_dress.get (1, i);
		t.type = int.Parse (m_dbc_dress.get (2, i));
		t.icon = m_dbc_dress.get (3, i);
		t.res = m_dbc_dress.get (4, i);
		t.des = m_dbc_dress.get (5, i);
		t.tjtype = int.Parse (m_dbc_dress.get (6, i));
		t.tjvalue1 = int.Parse (m_dbc_dress.get (7, i));
		t.tjvalue2 = int.Parse (m_dbc_dress.get (8, i));
		t.attr1 = int.Parse (m_dbc_dress.get (9, i));
		t.value1 = int.Parse (m_dbc_dress.get (10, i));
		t.attr2 = int.Parse (m_dbc_dress.get (11, i));
		t.value2 = int.Parse (m_dbc_dress.get (12, i));
		t.action1 = m_dbc_dress.get (13, i);
		t.action2 = m_dbc_dress.get (14, i);
		m_t_dress [id] = t;
		return t;
	}

	public string get_t_language(string key){
		int i = find_row (m_dbc_language, key);
		return m_dbc_language.get (1 + (int)m_language, i);
	}

	public string get_value_string(int attr, int value){
		int i = find_row (m_dbc_value, attr.ToString ());
		if (i < 0) {
			return string.Empty;
		}
		// For a value of 100, every {n} in the row's column-3 text becomes 100.
		return m_dbc_value.get (3, i).Replace ("{n}", value.ToString ());
	}
}
