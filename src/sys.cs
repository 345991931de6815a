/*
 * Holds the outfits worn and owned; Awake restores the owned ids from mm_dress.txt in the
 * persistent data path, one integer per line, skipping blank lines. CreateOrOPenFile appends one
 * line to a file, so repeated calls build up that same list, and play_mus loads a clip from
 * Resources/music into the object's AudioSource.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class sys : MonoBehaviour {

	public static sys _instance;

	public List<int> dress_id = new List<int> { 0, 0 };
	public List<int> have_dress_id = new List<int>();

	void Awake () {
		_instance = this;
		string path = Path.Combine (Application.persistentDataPath, "mm_dress.txt");
		if (File.Exists (path)) {
			foreach (string line in File.ReadAllLines (path)) {
				if (line != string.Empty) {
					have_dress_id.Add (int.Parse (line));
				}
			}
		}
	}

	public void CreateOrOPenFile(string path, string name, string info){
		File.AppendAllText (Path.Combine (path, name), info + "\n");
	}

	public void play_mus(string name, bool loop){
		AudioSource source = GetComponent<AudioSource> ();
		source.clip = Resources.Load ("music/" + name) as AudioClip;
		source.loop = loop;
		source.Play ();
	}

	public void remove_child(GameObject obj){
		foreach (Transform child in obj.transform) {
			Destroy (child.gameObject);
		}
	}
}
