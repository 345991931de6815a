/*
 * Checks pieces below the screens: dress descriptions built from the tables, set membership on two
 * set records, dbc parsing of CRLF files with empty cells, and cmessage_center's delivery rules.
 * Parallel runs are turned off because these tests and the screen tests share static state, among
 * it the _instance singletons, Time.deltaTime and Application's data path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class table_tests
{
	[Fact]
	public void get_des_lists_heading_bonuses_then_des()
	{
		GameObject obj = new GameObject("sys");
		obj.AddComponent<game_data>();
		// Nothing else runs Awake here; it loads the tables and sets game_data._instance.
		obj.SendMessage("Awake", null);
		Assert.Equal("助手时装增加属性\n生命值上限+100\n攻击力+20\n清新的学院风制服", game_data._instance.get_t_dress(1001).get_des());
		Assert.Equal("助手时装增加属性\n物理防御+30\n参加舞会的晚礼服", game_data._instance.get_t_dress(1002).get_des());
	}

	[Fact]
	public void set_membership()
	{
		s_t_equip_tz equip = new s_t_equip_tz();
		equip.equip_ids.AddRange(new int[] { 3, 7 });
		s_t_baowu_tz treasure = new s_t_baowu_tz();
		treasure.treasure_ids.Add(9);
		Assert.True(equip.has_equip_id(7));
		Assert.False(equip.has_equip_id(4));
		Assert.True(treasure.has_treasure_id(9));
		Assert.False(treasure.has_treasure_id(3));
		// Empty sets contain nothing, not even 0.
		Assert.False(new s_t_equip_tz().has_equip_id(0));
		Assert.False(new s_t_baowu_tz().has_treasure_id(0));
	}

	[Fact]
	public void dbc_reads_crlf_lines_and_empty_cells()
	{
		// Written beside the program, where Resources.Load looks; the final CRLF leaves an empty
		// last line, which is dropped, and "1\t" keeps an empty second cell, so two rows remain.
		File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "config", "t_crlf.txt"), "id\tname\r\n1\t\r\n2\tb\r\n");
		dbc d = new dbc();
		d.load_txt("t_crlf");
		Assert.Equal(2, d.get_y());
		Assert.Equal("", d.get(1, 0));
		Assert.Equal("2", d.get(0, 1));
		Assert.Equal("b", d.get(1, 1));
	}
}

public class message_tests
{
	class handle : IMessage
	{
		public List<string> m_types = new List<string>();
		public IMessage m_remove;

		void IMessage.net_message(s_net_message message) {}

		void IMessage.message(s_message message)
		{
			m_types.Add(message.m_type);
			if (message.m_type == "post") {
				cmessage_center._instance.remove_handle(m_remove);
				s_message posted = new s_message();
				posted.m_type = "posted";
				cmessage_center._instance.add_message(posted);
			}
		}
	}

	[Fact]
	public void messages_wait_their_time_and_for_a_later_pass()
	{
		GameObject obj = new GameObject("sys");
		obj.AddComponent<cmessage_center>();
		obj.SendMessage("Awake", null);
		handle first = new handle();
		handle second = new handle();
		first.m_remove = second;
		cmessage_center._instance.add_handle(first);
		cmessage_center._instance.add_handle(second);
		s_message late = new s_message();
		late.m_type = "late";
		late.time = 0.3f;
		cmessage_center._instance.add_message(late);
		s_message post = new s_message();
		post.m_type = "post";
		cmessage_center._instance.add_message(post);

		Time.deltaTime = 0.25f;
		// post goes to first, which removes second before second's turn, so second gets nothing;
		// late, with about 0.05 left, and then posted wait for the next pass in that order.
		obj.SendMessage("Update", null);
		Assert.Equal(new string[] { "post" }, first.m_types);
		Assert.Empty(second.m_types);
		Time.deltaTime = 0.1f;
		obj.SendMessage("Update", null);
		Assert.Equal(new string[] { "post", "late", "posted" }, first.m_types);
	}
}
