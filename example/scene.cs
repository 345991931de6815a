// Does the engine's part for the two dress-up screens: builds the scene, runs it frame by frame as
// Unity does, and turns typed commands into clicks and messages.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

// Stands in for the 3D character, which is not rebuilt: prints each message handed to it.
public class character : IMessage
{
	public List<s_message> m_messages = new List<s_message>();

	void IMessage.net_message(s_net_message message) {}

	void IMessage.message(s_message message)
	{
		m_messages.Add(message);
		Console.WriteLine("character: " + message.m_type + " " + string.Join(" ", message.m_string));
	}
}

/// <summary>
/// Builds a GameObject tree named after the screen component's fields and buttons, then calls
/// Unity's callbacks by hand: Awake when built, OnEnable, Start and frames in start(), frames after
/// each command.
/// </summary>
public class scene
{
	public GameObject m_sys;
	public GameObject m_screen;
	public MonoBehaviour m_gui;
	public character m_character = new character();

	public static void Main(string[] args)
	{
		if (args.Length != 1 || (args[0] != "vr_gui" && args[0] != "vr_gui_ex")) {
			Console.WriteLine("usage: dotnet run --project example -- vr_gui|vr_gui_ex");
			return;
		}
		scene s = new scene(args[0]);
		s.start();
		s.print();
		bool quit = false;
		// Quit on a screen raises this event, which ends the loop once the command that caused it
		// has run its frames and printed.
		Application.quitting += () => quit = true;
		string line;
		while (!quit && (line = Console.ReadLine()) != null) {
			s.command(line);
			s.print();
		}
	}

	public scene(string screen)
	{
		m_sys = new GameObject("sys");
		m_sys.AddComponent<sys>();
		m_sys.AddComponent<game_data>();
		m_sys.AddComponent<cmessage_center>();
		m_sys.AddComponent<AudioSource>();
		// Runs Awake on each component of sys that has one, in the order added; cmessage_center's
		// Awake sets _instance, which add_handle below needs.
		m_sys.SendMessage("Awake", null);
		cmessage_center._instance.add_handle(m_character);

		m_screen = new GameObject(screen);
		if (screen == "vr_gui")
			build_vr_gui();
		else
			build_vr_gui_ex();
	}

	public void start()
	{
		m_screen.SendMessage("OnEnable", null);
		m_screen.SendMessage("Start", null);
		frames();
	}

	void build_vr_gui()
	{
		// Assigned before the first add(), since add() looks up fields on m_gui's type.
		m_gui = m_screen.AddComponent<vr_gui>();
		item("m_sz_sub");
		item("m_fx_sub");
		add(m_screen, "m_cam", true);
		add(m_screen, "m_vr_cam", false);
		button(add(m_screen, "m_vr", false), "vr");
		GameObject ui = add(m_screen, "m_ui", true);
		button(ui, "show_vr");
		button(ui, "sz");
		add(ui, "m_gg_view", true);
		GameObject shizhuang = add(ui, "m_shizhuang", true);
		add(add(shizhuang, "sz_panel", true), "m_sz_view", true);
		add(add(shizhuang, "fx_panel", true), "m_fx_view", true);
		dialogs();
	}

	void build_vr_gui_ex()
	{
		m_gui = m_screen.AddComponent<vr_gui_ex>();
		item("m_sz_sub");
		item("m_fx_sub");
		GameObject main = add(m_screen, "m_main", true);
		foreach (string name in new string[] { "body", "head", "wu1", "wu2", "help", "open_close_game", "sz" })
			button(main, name);
		add(main, "m_gg_view", true);
		add(add(main, "sz_panel", true), "m_sz_view", true);
		add(add(main, "fx_panel", false), "m_fx_view", true);
		button(add(m_screen, "m_close_diaolog_box", false), "close_game");
		dialogs();
	}

	void dialogs()
	{
		// All three dialog boxes start inactive, and find() skips inactive subtrees, so their
		// buttons answer a click only after the screen shows the box.
		GameObject select = add(m_screen, "m_select_diaolog_box", false);
		button(select, "ok");
		button(select, "close");
		GameObject single = add(m_screen, "m_single_diaolog_box", false);
		add(single, "m_single_diaolog_text", true).AddComponent<UILabel>();
		button(single, "single_close");
		button(add(m_screen, "m_gg_diaolog_box", false), "gg_close");
	}

	// An outfit template: inactive, drawn locked, selecting through itself and buying through its lock.
	void item(string field)
	{
		GameObject sub = add(m_screen, field, false);
		UIButtonMessage message = sub.AddComponent<UIButtonMessage>();
		message.target = m_screen;
		message.functionName = "select";
		add(sub, "name", true).AddComponent<UILabel>();
		add(sub, "icon", true).AddComponent<UISprite>();
		add(sub, "select", true);
		button(sub, "lock");
	}

	// A GameObject under parent, handed to the screen's field of that name where it has one.
	GameObject add(GameObject parent, string name, bool active)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		obj.SetActive(active);
		// Type.GetField with no flags sees public fields only; any other name is just added to the
		// tree and reached by path.
		System.Reflection.FieldInfo field = m_gui.GetType().GetField(name);
		if (field != null)
			field.SetValue(m_gui, obj);
		return obj;
	}

	GameObject button(GameObject parent, string name)
	{
		GameObject obj = add(parent, name, true);
		UIButtonMessage message = obj.AddComponent<UIButtonMessage>();
		message.target = m_screen;
		message.functionName = "click";
		return obj;
	}

	// Half a second of frames.
	public void frames()
	{
		for (int i = 0; i < 15; i++) {
			// Set every frame because the message tests set it to other values; 15 frames of 1/30
			// s make 0.5 s.
			Time.deltaTime = 1 / 30f;
			// The sys object goes first, so cmessage_center delivers due messages before the
			// screen's Update in the same frame.
			m_sys.SendMessage("Update", null);
			m_screen.SendMessage("Update", null);
		}
	}

	public void command(string line)
	{
		// Words are split on single spaces, so "click  ok" with two spaces gives three words and
		// falls to the unknown branch.
		string[] words = line.Trim().Split(' ');
		if (words.Length == 2 && words[0] == "click") {
			GameObject obj = find(m_screen.transform, words[1].Split('/'));
			// An inactive path, such as ok while its dialog is hidden, is reported the same way as
			// an object without UIButtonMessage.
			if (obj == null || obj.GetComponent<UIButtonMessage>() == null) {
				Console.WriteLine(words[1] + ": unknown or not active");
				return;
			}
			obj.GetComponent<UIButtonMessage>().OnClick();
		} else if (words.Length == 2 && words[0] == "msg") {
			s_message message = new s_message();
			// time stays 0, so the message goes out on the first of the frames below, with an
			// empty m_string.
			message.m_type = words[1];
			cmessage_center._instance.add_message(message);
		} else {
			Console.WriteLine(line + ": unknown command (click NAME, msg TYPE)");
			return;
		}
		frames();
	}

	// The first active object of that path, its first name anywhere in the tree.
	public static GameObject find(Transform t, string[] path)
	{
		// An inactive object hides its whole subtree, even children that are active themselves.
		if (!t.gameObject.activeSelf)
			return null;
		Transform found = t.name == path[0] ? t : null;
		// The rest of the path must follow active direct children; for "1002/lock", t must be
		// named 1002 and have an active child named lock.
		for (int i = 1; i < path.Length && found != null; i++) {
			found = found.Find(path[i]);
			if (found != null && !found.gameObject.activeSelf)
				found = null;
		}
		if (found != null)
			return found.gameObject;
		// Otherwise the search goes depth-first in child order, so the first match in the tree
		// wins, e.g. the first 1002 item before any later one.
		foreach (Transform child in t) {
			GameObject obj = find(child, path);
			if (obj != null)
				return obj;
		}
		return null;
	}

	public void print()
	{
		print(m_screen.transform, "");
		Console.WriteLine("dress_id: " + string.Join(" ", sys._instance.dress_id));
		Console.WriteLine("have_dress_id: " + string.Join(" ", sys._instance.have_dress_id));
		AudioSource music = m_sys.GetComponent<AudioSource>();
		// clip is non-null whenever isPlaying is true, since Play sets isPlaying only for a loaded
		// clip.
		Console.WriteLine("music: " + (music.isPlaying ? music.clip.name + (music.loop ? " (loop)" : "") : "none"));
	}

	static void print(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf)
			return;
		UILabel label = t.GetComponent<UILabel>();
		UISprite sprite = t.GetComponent<UISprite>();
		Console.WriteLine(indent + t.name + (label != null ? " \"" + label.text + "\"" : "") + (sprite != null ? " [" + sprite.spriteName + "]" : ""));
		foreach (Transform child in t)
			print(child, indent + "  ");
	}
}
