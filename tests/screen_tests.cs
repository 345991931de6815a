/*
 * Drives both screens through scene as the example program does and checks the tree, the worn and
 * owned outfits, the music and the messages handed to the character. Each test opens in a fresh
 * temporary data folder, with any owned ids written before the scene's Awake reads them. at and
 * children walk the tree by name, and said drains the character's log so that an assertion sees
 * only the messages since the previous drain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class screen_tests
{
	static scene open(string screen, params int[] owned)
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "vr_gui_tests", Guid.NewGuid().ToString());
		// With no ids the file is left absent, so the owned list starts empty.
		if (owned.Length > 0)
			File.WriteAllLines(Path.Combine(Application.persistentDataPath, "mm_dress.txt"), owned.Select(id => id.ToString()));
		scene s = new scene(screen);
		s.start();
		return s;
	}

	static GameObject at(GameObject obj, string path)
	{
		foreach (string name in path.Split('/'))
			obj = obj.transform.Find(name).gameObject;
		return obj;
	}

	static string[] children(GameObject obj)
	{
		List<string> names = new List<string>();
		// Names come in insertion order, so order assertions check the order in which the screen
		// added items.
		foreach (Transform child in obj.transform)
			names.Add(child.name);
		return names.ToArray();
	}

	// The messages handed to the character since the last call.
	static string[] said(scene s)
	{
		string[] lines = s.m_character.m_messages.Select(m => (m.m_type + " " + string.Join(" ", m.m_string)).Trim()).ToArray();
		s.m_character.m_messages.Clear();
		return lines;
	}

	[Fact]
	public void vr_gui_opens()
	{
		scene s = open("vr_gui", 1002);
		vr_gui gui = (vr_gui)s.m_gui;
		// With 1002 owned, it is expected first, with its lock hidden and its select mark shown.
		Assert.Equal(new string[] { "1002", "1001", "1003" }, children(gui.m_sz_view));
		Assert.Equal(new bool[] { false, true, true }, children(gui.m_sz_view).Select(id => at(gui.m_sz_view, id + "/lock").activeSelf));
		Assert.Equal(new bool[] { true, false, false }, children(gui.m_sz_view).Select(id => at(gui.m_sz_view, id + "/select").activeSelf));
		Assert.Equal(new string[] { "2001", "2002", "3001" }, children(gui.m_fx_view));
		Assert.Equal("晚礼服", at(gui.m_sz_view, "1002/name").GetComponent<UILabel>().text);
		AudioSource music = s.m_sys.GetComponent<AudioSource>();
		Assert.True(music.isPlaying && music.loop);
		Assert.Equal("ts_zjm", music.clip.name);
		Assert.True(gui.m_gg_view.activeSelf);

		// This scene reuses the first one's data folder; game_data's flag is set after Awake,
		// which the constructor runs, and before Start.
		s = new scene("vr_gui");
		game_data._instance.m_review = 1;
		s.start();
		Assert.False(((vr_gui)s.m_gui).m_gg_view.activeSelf);
	}

	[Fact]
	public void vr_gui_select_dresses_the_outfit()
	{
		scene s = open("vr_gui");
		vr_gui gui = (vr_gui)s.m_gui;
		// Drops the messages sent during start.
		said(s);
		s.command("click 1003");
		Assert.Equal(new int[] { 1003, 0 }, sys._instance.dress_id);
		Assert.Equal(new bool[] { false, false, true }, children(gui.m_sz_view).Select(id => at(gui.m_sz_view, id + "/select").activeSelf));
		Assert.Equal(new string[] { "dress_on", "face_name", "part body_1003", "hide_dress", "action huan_yi", "mm_xx huan_yi" }, said(s));
		s.command("click 1001");
		Assert.Equal(new string[] { "dress_on", "face_name xiao", "part body_1001", "hide_dress", "action zhuan_quan", "mm_xx xiao" }, said(s));
		// Picking 3001 is expected to grow dress_id to three entries.
		s.command("click 3001");
		Assert.Equal(new int[] { 1001, 0, 3001 }, sys._instance.dress_id);
	}

	[Fact]
	public void vr_gui_buy_is_unpaid_until_the_platform_says_paid()
	{
		scene s = open("vr_gui");
		vr_gui gui = (vr_gui)s.m_gui;
		s.command("click 1002/lock");
		Assert.True(gui.m_select_diaolog_box.activeSelf);
		// The payment is answered as unpaid, so the single dialog shows its text and 1002 stays
		// locked and unowned.
		s.command("click ok");
		Assert.True(gui.m_single_diaolog_box.activeSelf);
		Assert.Equal("魔豆不足 请先充值魔豆", gui.m_single_diaolog_text.GetComponent<UILabel>().text);
		Assert.True(at(gui.m_sz_view, "1002/lock").activeSelf);
		Assert.Empty(sys._instance.have_dress_id);

		// Calling the callback directly with 12000 is expected to own, save and unlock 1002.
		gui.MjPayCallback("12000");
		Assert.Equal(new int[] { 1002 }, sys._instance.have_dress_id);
		// Saved as one line with a newline, the form that sys.Awake reads back in the fresh scene
		// below.
		Assert.Equal("1002\n", File.ReadAllText(Path.Combine(Application.persistentDataPath, "mm_dress.txt")));
		Assert.False(at(gui.m_sz_view, "1002/lock").activeSelf);
		new scene("vr_gui").start();
		Assert.Equal(new int[] { 1002 }, sys._instance.have_dress_id);
	}

	[Fact]
	public void vr_gui_switches_vr_and_flat_views()
	{
		scene s = open("vr_gui");
		vr_gui gui = (vr_gui)s.m_gui;
		s.command("click show_vr");
		Assert.Equal(new bool[] { true, true, false, false }, new bool[] { gui.m_vr.activeSelf, gui.m_vr_cam.activeSelf, gui.m_ui.activeSelf, gui.m_cam.activeSelf });
		s.command("click vr");
		Assert.Equal(new bool[] { false, false, true, true }, new bool[] { gui.m_vr.activeSelf, gui.m_vr_cam.activeSelf, gui.m_ui.activeSelf, gui.m_cam.activeSelf });
	}

	[Fact]
	public void select_body_cycles_the_owned_outfits()
	{
		// 2001 is owned too but never worn by these messages; the body outfits 1001 and 1003 come
		// in turn and wrap around.
		scene s = open("vr_gui", 1003, 1001, 2001);
		List<int> dressed = new List<int>();
		for (int i = 0; i < 3; i++) {
			s.command("msg select_body");
			dressed.Add(sys._instance.dress_id[0]);
		}
		Assert.Equal(new int[] { 1001, 1003, 1001 }, dressed);

		s = open("vr_gui");
		// With nothing owned, nothing is worn and no dress_on is sent.
		s.command("msg select_body");
		Assert.Equal(new int[] { 0, 0 }, sys._instance.dress_id);
		Assert.DoesNotContain("dress_on", said(s));
	}

	[Fact]
	public void vr_gui_ex_buttons()
	{
		scene s = open("vr_gui_ex", 1002);
		vr_gui_ex gui = (vr_gui_ex)s.m_gui;
		GameObject body = gui.m_sz_view.transform.parent.gameObject;
		GameObject hair = gui.m_fx_view.transform.parent.gameObject;
		Assert.Equal(new bool[] { true, false, false }, children(gui.m_sz_view).Select(id => at(gui.m_sz_view, id + "/select").activeSelf));
		said(s);
		// 1001 is not owned, so clicking it opens the buy dialog instead of dressing.
		s.command("click 1001");
		Assert.True(gui.m_select_diaolog_box.activeSelf);
		Assert.Equal(new int[] { 0, 0 }, sys._instance.dress_id);
		Assert.Empty(said(s));
		s.command("click body");
		Assert.True(body.activeSelf);
		s.command("click 1002");
		Assert.Equal(new int[] { 1002, 0 }, sys._instance.dress_id);
		s.command("click head");
		Assert.True(hair.activeSelf && !body.activeSelf);
		s.command("click help");
		Assert.True(gui.m_gg_diaolog_box.activeSelf && !hair.activeSelf);
		said(s);
		s.command("click wu1");
		s.command("click wu2");
		Assert.Equal(new string[] { "mm_action wu", "mm_action wu2" }, said(s));

		bool quit = false;
		Action on_quit = () => quit = true;
		// The event is static, so the handler is removed again to keep it from outliving this
		// test.
		Application.quitting += on_quit;
		s.command("click open_close_game");
		Assert.True(gui.m_close_diaolog_box.activeSelf);
		s.command("click close_game");
		Application.quitting -= on_quit;
		Assert.True(quit);
	}
}
