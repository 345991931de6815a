/*
 * Declares plain data records. Almost every class holds only public fields, and some fields are
 * nested reward objects or lists that are created empty when the record is built. Three classes
 * also have methods. s_t_dress.get_des builds display text through the game_data._instance
 * singleton, so that instance must exist before it is called. s_t_equip_tz.has_equip_id and
 * s_t_baowu_tz.has_treasure_id check whether an id is in their id lists. No state is shared
 * between these records apart from that singleton read in get_des.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds a level and color pair with an integer point count and a float rate, with no methods or
/// derived values.
/// </summary>
public class s_t_equip_jl
{
    public int	level;
    public int	color;
    public int	mw_point;
    public float enhance_rate;
}

public class s_t_shop_xg
{
    public int	id;
    public int	wid;
    public int	num;
    public string name;
    public int	xg_type;
    public int	xg_num;
    public int	price;
    public int	old_price;
    public int	is_remai;
    public int	vip;
}

public class s_t_exp
{
    public int	level;
    public int	exp;
    public int	tili;
    public int	role_exp;
    public int	zs;
    public int	ts_gold;
    public int	ts_exp;
    public int	yuanli;
    public int	xunlian_exp;
    public string desc;
    public string icon;
    public string icon_desc;
    public string tg;
    public int	type;
}

public class s_t_active
{
    public int	id;
    public string name;
    public string desc;
    public string icon;
    public int	num;
    public int	score;
    public int  exp;
    /// <summary>
    /// The reward object is created along with the record, so reward is never null unless something
    /// assigns null later. The same holds for every field in this file that is initialised with
    /// new.
    /// </summary>
    public s_t_reward  reward = new s_t_reward();
}

public class s_t_misslike_active
{
    public int id;
    public string name;
    public string desc;
    public string icon;
    public int num;
    public int zhichidu;
    public s_t_reward reward = new s_t_reward();
}

public class s_t_map_star
{
    public int  star_num;
    /// <summary>
    /// Each star entry carries its own reward list, which starts empty rather than null, so callers
    /// can add to it or iterate it without a null check.
    /// </summary>
    public List<s_t_reward>  rewards = new List<s_t_reward>();
}
public class s_t_map
{
    public int  id;
    public string name;
    public string boss_name;
    public int  res;
    public int	pid;
    public int	jypid;
    public int	level;
    public int  role_id;
    public string image_text;
    /// <summary>
    /// Map rewards nest two levels deep: each map has a list of s_t_map_star entries, and each of
    /// those pairs a star_num with its own list of s_t_reward.
    /// </summary>
    public List<s_t_map_star>  stars = new List<s_t_map_star>();
}

public class s_t_ji_ban
{
    public int id;
    public string name;
    public int type;
    public int tid;
    public int attr;
    public int value;
}

public class s_t_ji_banex
{
    public int id;
    public string name;
    public int attr;
    public int value;
    /// <summary>
    /// Unlike s_t_ji_ban, which holds one tid, this record keeps any number of ids in tids. An
    /// empty list is valid and means the record references no ids.
    /// </summary>
    public List<int>  tids = new List<int>();
}

public class s_t_vip
{
    public int	level;
    public int	recharge;
    public int	yjewel;
    public int	jewel;
    public string desc;
    public string desc1;
    public string half;

    public int	add_tili;
    public int	tili_num;
    public int	saodang_num;
    public int	jjc_num;
    public int	dj_num;

    public int	add_ts;
    public int	ts_num;
    public int	jy_buy_num;
    public int	add_song;
    public int	zise_xiang;
    public int	jin_xiang;

    public int ttt_cz_num;
    public int hbb_buy_num;
    public int jinli_buy_num;
    public int z_treasure;
    public int j_treasure;

    /// <summary>
    /// The rewards list starts empty. Nothing in the class ties its length to level or to any other
    /// field.
    /// </summary>
    public List<s_t_reward>   rewards   = new List<s_t_reward>();
}

public class s_t_price
{
    public int	num;
    public int	tili;
    public int	jjc;
    public int	dj;
    public int	ts;
    public int	kc;
    public int	jy;
    public int	mjfuhuo;
    public int	zi_xiang;
    public int  jin_xiang;

    public int  ttt_cz;
    public int  hbb_refresh;
    public int  hbb_buy;
    public int  jinli_buy;
    public int  z_treaure;
    public int  j_treasrue;
    public int  shop_refresh;
}

public class s_t_sport_rank
{
    public int	rank_1;
    public int	rank_2;
    public int	zs_point;
    public int	jj_point;
    public float zs_pm;
}

public class s_t_online_reward
{
    public string name;
    public int	time;
    public List<s_t_reward>           rewards = new List<s_t_reward>();
}
public class s_t_huodong
{
    public int	id;
    public string name;
    public int	type;
    public string sdes;
    public string des;
    public string icon;
    /// <summary>
    /// Holds a variable number of integers. The class does not fix how many entries there are or
    /// how they are grouped.
    /// </summary>
    public List<int>  times = new List<int>();
}
public class s_t_huodong_sub
{
    public int	id;
    public int	pid;
    public string name;
    public int	level;
    public int  vip;
    public int  mission_id;
    public List<int>  values = new List<int>();
}
public class s_t_daily_sign
{
    public int  index;
    public int  type;
    public int	value1;
    public int	value2;
    public int	value3;
    public int  vip;
}

public class s_t_ttt_guai
{
    public int id1;
    public int id2;
    public int id3;
    public int id4;
    public int id5;
    public int mw_point;
    public int shi;
    public int bf;
}
public class s_t_ttt
{
    public int  index;
    public int  tjtype;
    public int  tjvalue;
    public string tj;
    public string desc;
    public string texing;

    /// <summary>
    /// Each s_t_ttt_guai in guais has five separate id fields, id1 to id5, rather than a list, so
    /// that record type has a fixed width of five.
    /// </summary>
    public List<s_t_ttt_guai> guais = new List<s_t_ttt_guai> ();
}

public class s_t_ttt_reward
{
    public int  index;
    /// <summary>
    /// This is a list of lists. Only the outer list is created here, so each inner
    /// List&lt;s_t_reward&gt; must be created before rewards are added to it.
    /// </summary>
    public List<List<s_t_reward>> rewardss = new List<List<s_t_reward>>();
}

public class s_t_ttt_value
{
    public int  id;
    public int  type;
    public int  xh;
    public int  sxtype;
    public int  sxvalue;
}
public class s_t_random_event_xuan
{
    public string   xuan;
    public string   juqing;
    public int      haogan;
    public List<s_t_reward>     rewards = new List<s_t_reward>();
}
public class s_t_random_event
{
    public int  id;
    public string   name;
    public string   cj;
    public string   juqing;
    public int      role_id;
    /// <summary>
    /// Each s_t_random_event_xuan in xuans carries two strings, an integer and its own reward list,
    /// so rewards nest under each entry rather than under the event.
    /// </summary>
    public List<s_t_random_event_xuan>  xuans = new List<s_t_random_event_xuan>();
}

public class s_t_ts
{
    public int  id;
    public int  ts_type;
    public int	type;
    public int	value1;
    public int	value2;
    public int	value3;
    public int	rate;
    public int	min;
    public int	max;
}

public class s_t_help
{
    public int	id;
    public string name;
    public int  type;
    public int	color;
    public int	level;
    public string juqing;
    public float x;
    public float y;
}

public class s_t_xunlian
{
    public int type;
    public int time;
    public int jewel;
    public float beilv;
}
public class s_t_haogan
{
    public int level;
    public int exp;
    public int czper;
}
public class s_t_tupo
{
    public int level;
    public int cl_sp;
    public int cl_gold;
    public int cl_level;
    public int cz_bs;
}
public class s_t_liwu
{
    public int  id;
    public string   name;
    public string   icon;
    public int	haogan;
    public int  type;
    public int	value;
    public int	rate;
}

public class s_t_liwu_role_sub
{
    public int id;
    public int haogan;
    public string juqing;
}

public class s_t_liwu_role
{
    public int  id;
    public string name;
    public int  jiesuo_type;
    public int  jiesuo_mission;
    public string pt_juqing;
    public string des;
    public int  def1;
    public int  def2;

    /// <summary>
    /// The subs list starts empty, and each entry pairs an id and a haogan integer with a juqing
    /// string.
    /// </summary>
    public List<s_t_liwu_role_sub>  subs = new List<s_t_liwu_role_sub>();
}

public class s_t_skillup
{
    public int level;
    public int exp;
    public int role_level;
}

public class s_t_guild
{
    public int  level;
    public int  exp;
    public int  number_count;
}

public class s_t_guild_icon
{
    public int id;
    public string icon;
}

public class s_t_guild_shop
{
    public int  id;
    public string name;
    public int gx;
    public int zhanhun;
    public int level;
    public s_t_reward reward = new s_t_reward();
}

public class s_t_guild_sign
{
    public int  id;
    public string name;
    public int  coin;
    public int  zuanshi;
    public int  gongxian;
    public int  tili;
}

public class s_t_guild_boss_reward
{
    public int id;
    public int  res;
    public int  jifen;
}

public class s_t_active_reward
{
    public int id;
    public int  score;
    public List<s_t_reward> reward = new List<s_t_reward>();
}

public class s_t_misslike_active_reward
{
    public int id;
    public int zhichidu;
    public List<s_t_reward> reward = new List<s_t_reward>();
}
public class s_t_chongsheng
{
    public int  id;
    public int      jewel;
    public int      jj_jewel;
    public int      tp_jewel;
}

public class s_texing
{
    public int  id;
    public string name;
    public string des;
    public int  hp_pe;
    public int  attatk_pe;
    public int  pd_pe;
    public int  md_pe;
    public int  speed_pe;
}
public class s_t_dress
{
    public int  id;
    public string name;
    public int  type;
    public string icon;
    public string res;
    public string des;
    public int  tjtype;
    public int  tjvalue1;
    public int  tjvalue2;
    public int  attr1;
    public int  value1;
    public int  attr2;
    public int  value2;
    public string action1;
    public string action2;


    /// <summary>
    /// Builds a multi-line string with parts joined by "\n": a language header looked up by a fixed
    /// key, the text for the attr1/value1 pair, the attr2/value2 pair only when attr2 is positive,
    /// and then des. For example, with attr2 = 0 the result has three lines: header, first
    /// attribute, des.
    /// </summary>
    public string get_des()
    {
        // Reads game_data._instance directly, so calling this before that instance is set throws a
        // NullReferenceException.
        string tstr = game_data._instance.get_t_language("zhushoushizhuangzengjiashuxing") + "\n";
        // The first pair is always formatted, even when attr1 is 0. Only the second pair is
        // guarded.
        tstr += game_data._instance.get_value_string(attr1,value1);
        // A zero or negative attr2 skips the second pair completely, and its "\n" separator is
        // skipped with it.
        if(attr2 > 0)
            tstr += "\n" + game_data._instance.get_value_string(attr2,value2);
		// Because C# concatenation treats a null string as empty, a null des still leaves the
		// string ending in the newline added here.
		tstr += "\n" + des;

        return tstr;
    }
}

public class s_t_dress_role
{
    public int  id;
    public string name;
    public int  role;
    public string icon;
    public string icon1;
    public string res;
    public string des;
    public int  hq_condition;
    public int  hq_Level;
    public string   mai_desc;
}
public class s_t_dress_target
{
    public int  id;
    public string name;
    public int  type;
    public string desc;
    public int  attr1;
    public int  value1;
    public int  attr2;
    public int  value2;
    /// <summary>
    /// The integers in defs are stored with no fixed count. This class does not read them.
    /// </summary>
    public List<int>    defs = new List<int>();
}

public class s_t_xjbz
{
    public int site;
    public int type;
    public string name;
    public int db;
    public int def1;
    public int def2;
}

public class s_t_xjbz_mission
{
    public int level1;
    public int level2;
    public List<int>    missions = new List<int>();
}

public class s_t_value
{
    public int id;
    public string name;
    public int att;
    public string des;
    public float force;
}

public class s_t_huodong_yy1
{
    public int index;
    public int level;
    public s_t_reward reward = new s_t_reward();
}

public class s_t_huodong_xssj_reward
{
    public int level1;
    public int level2;
    public List<s_t_reward>    rewards = new List<s_t_reward>();
}

public class s_t_huodong_yy2
{
    public int index;
    public s_t_reward reward = new s_t_reward();
}

public class s_t_huodong_pttq_sub
{
    public int vip;
    public s_t_reward reward = new s_t_reward();
}

public class s_t_huodong_pttq
{
    public int id;
    public int vip;
    /// <summary>
    /// Each sub entry pairs a vip integer with one reward, separately from the record's own vip
    /// field on the line above.
    /// </summary>
    public List<s_t_huodong_pttq_sub>   sub = new List<s_t_huodong_pttq_sub>();
}

public class s_t_kaifu
{
    public int  tian;
    public int  site;
    public string   name;
    public List<int> ints = new List<int>();
}
public class s_t_kaifu_mubiao
{
    public int  id;
    public string   desc;
    public int  type;
    public int  def1;
    public int  def2;
    public int  ck;
    public List<s_t_reward> rewards = new List<s_t_reward>();
}
public class s_t_toupiao
{
    public int  id;
    public string   name;
    public string   res;
    public int  ptype;
    public int  price;
    public int  reqi;
    public int  jifen;
}
public class s_t_huodong_czfl
{
    public int  id;
    public int  jewel;
    public List<s_t_reward> rewards = new List<s_t_reward>();
}

public class s_t_huodong_xffl
{
    public int  id;
    public int  jewel;
    public List<s_t_reward> rewards = new List<s_t_reward>();
}

public class s_t_zzk
{
    public int  id;
    public int  xzzs;
    public int  zgzs;
}

public class s_t_ts_rewardshow
{
    public int	id;
    public string name;
    public int	type;
    public int	value1;
    public int	value2;
    public int	value3;
}

public class s_t_boss_reward
{
    public int id;
    public List<s_t_reward> rewards = new List<s_t_reward>();
}
public class s_t_boss_gw
{
    public int  id;
    public float    attack;
    public int      jewel;
    public int      reward;
    public string desc;
}

public class s_t_huodong_czjh
{
    public int  id;
    public int  level;
    public int  jewel;
}

public class s_t_equip_tz
{
    public int	id;
    public string name;
    public int	attr1;
    public int	value1;
    public int	attr2;
    public int	value2;
    public int	attr3;
    public int	value3;
    public List<int>    equip_ids = new List<int> ();

    /// <summary>
    /// Scans equip_ids from the start and returns true at the first element equal to eid. An empty
    /// list returns false, and duplicate ids do not change the result. The cost grows linearly with
    /// the list length.
    /// </summary>
    public bool has_equip_id(int eid)
    {
        for(int i = 0;i < equip_ids.Count;i++)
        {
            if(equip_ids[i] == eid)
                return true;
        }

        return false;
    }
}
public class s_t_baowu
{
    public int  id;
    public string   name;
    public int  font_color;
    public int  type;
    public string   icon;
    public int  enhance_up;
    public int  sell;
    public int  attr1;
    public int  value1;
    public int  attr2;
    public int  value2;
    public int  attr3;
    public int  count;
    /// <summary>
    /// Holds an open-ended list of integers next to the separate count field. Nothing in the class
    /// keeps the two consistent.
    /// </summary>
    public List<int>    fragments = new List<int>();
}
public class s_t_baowu_jl
{
    public int  level;
    public int  pz;
    public int  jj;
    public float    xs;
    public int  per;
}

public class s_t_baowu_tz
{
    public int id;
    public string name;
    public int font_color;
    public int attr;
    public List<int> treasure_ids = new List<int>();

    /// <summary>
    /// Works the same way as has_equip_id, but over treasure_ids: a linear scan that stops at the
    /// first match and returns false for an empty list.
    /// </summary>
    public bool has_treasure_id(int eid)
    {
        for(int i = 0;i < treasure_ids.Count;i++)
        {
            if(treasure_ids[i] == eid)
                return true;
        }

        return false;
    }
}

public class s_t_yb_gw
{
    public int index;
    public float    gj;
    public int  jewel;
    public string desc;
}
public class s_t_ore
{
    public int  index;
    public int  monster_id;
    public int  bd_gold;
    public int  hx_gold;
    public int  baoshi;
    public string nd;
    public string ndsm;
    public string ndbs;
    public int hp;
}

public class s_t_mrt
{
    public int  id;
    public int  monster_id;
    public int  tian;
    public int  jiyin;
    public int suipian;
    /// <summary>
    /// The wentis ids are held as plain integers. Resolving each one to a record is left to the
    /// code that reads this list.
    /// </summary>
    public List<int> wentis = new List<int> ();
}

public class s_t_mrt_quiz
{
    public int id;
    public string show;
    public string quest;
    public string dui;
    public string cuo;
    /// <summary>
    /// The xuans list holds a variable number of strings next to the fixed dui and cuo strings. The
    /// class does not check how they relate.
    /// </summary>
    public List<string> xuans = new List<string> ();
}

public class s_t_sport_shop
{
    public int  id;
    public string   name;
    public int  ranking;
    public int  grid;
    public int  level;
    public int  type;
    public int  value1;
    public int  value2;
    public int  value3;
    public int  price;
}

/// <summary>
/// Holds three independent lists. The class does not keep them the same length, so any code that
/// reads them by a shared index must keep them in step itself.
/// </summary>
public class s_t_sport_shop_view
{
    public List<int>  type = new List<int>();
    public List<int>  id = new List<int>();
    public List<string> name = new List<string>();
}

public class s_t_xinqing
{
    public int level;
    public string xinqing;
    public string icon;
    public int sx_per;
}

/// <summary>
/// Has no members, so instances carry no data of their own. The many reward fields and lists above
/// hold instances of this type.
/// </summary>
public class s_t_reward
{
}
