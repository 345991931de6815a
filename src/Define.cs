using UnityEngine;


// 角色属性
public enum e_role_attr
{
    role_null = 0,                 //无
    role_max_hp = 1,               //生命值上限
    role_damage = 2,               //攻击力
    role_physical_defense = 3,     //物理防御
    role_magic_defense = 4,        //魔法防御
    role_pe_max_hp = 5,           //生命值上限加成
    role_pe_damage = 6,           //攻击力加成
    role_pe_physical_defense = 7,   //物防加成
    role_pe_magic_defense = 8,      //魔防加成
    role_pe_physical_immunity = 9,   //物理免伤加成
    role_pe_magic_immunity = 10,     //魔法免伤加成
    role_pe_critical = 11,           //暴击伤害加成
    role_pe_block = 12,              //格挡伤害加成
    role_cur_hp = 13,                //当前血量
    role_cur_mp = 14,                //当前怒气值
    role_stun = 15,                  //眩晕 
    role_level = 16,                //等级
    role_min_glevel = 17,           //gl最小等级
    role_speed = 18,               //速度
    role_pe_speed = 19,            //速度加成
    role_skill_level_0 = 20,        //技能0等级
    role_skill_level_1 = 21,        //技能1等级
    role_skill_level_2 = 22,        //技能2等级
    role_skill_level_3 = 23,        //技能3等级
    role_cur_exp = 24,              //当前经验
    role_levelup_exp = 25,			//升级经验
    /// <summary>
    /// Keep this last: it is one past the highest attribute, so it works as the attribute count.
    /// </summary>
    end_role_attr = 26,
};

//技能类型
public enum e_skill_type
{
    skill_type_attack = 0,     //主动技能,普攻
    skill_type_active = 1,     //主动技能
    skill_type_glevel_1 = 2,   //gl1技能
    skill_type_glevel_2 = 3,   //gl2技能
    skill_type_glevel_3 = 4,   //gl3技能
    skill_type_glevel_4 = 5,   //gl4技能  
    skill_type_glevel_5 = 6,  //gl5技能

    skill_type_jlevel_1 = 7,  //gl1技能 天赋1  
    skill_type_jlevel_2 = 8,  //gl2技能 天赋2
    skill_type_jlevel_3 = 9,  //gl3技能  天赋3
    skill_type_jlevel_4 = 10,  //gl4技能  天赋4
    skill_type_jlevel_5 = 11,  //gl5技能 天赋5
    skill_type_jlevel_6 = 12,  //gl5技能 天赋6
    skill_type_jlevel_7 = 13,
    /// <summary>
    /// One past the last skill type; new types must go before it and it must be renumbered.
    /// </summary>
    skill_end = 14,            //最大技能类型
};

public struct s_part
{
   public string type;
   public GameObject obj;
}

/// <summary>
/// Several members share a value (10, 20, 30), so converting a number back to a name may return any
/// of the aliases.
/// </summary>
public enum e_open_level
{
	el_post = 3,       //驿站
	el_auto_battle = 5, //扫荡
	el_2x = 7,	//加速
	el_shop = 8,
	el_mx = 10,
	el_ph = 10,
	el_friend = 10,
	el_richang = 13,
	el_jjc = 16,
	el_jy = 18,
	el_tupo = 19,
	el_chat = 20,
	el_saodang = 20,
	el_gaizao = 22,
	el_juntuan = 24,
	el_treasure = 25,
	el_baoshi = 28,
	el_liwu = 30,
	el_hhb = 30,
	el_mj_yj = 45,
	el_skill_yj = 55,
}

/// <summary>
/// Tranditional and English take 1 and 2 implicitly; inserting a member above them shifts their
/// values.
/// </summary>
public enum e_language
{
    Simplified = 0,//简体
    Tranditional,//繁体
    English,//英文
}
