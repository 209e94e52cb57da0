/*
 * Builds a table of skill-effect rows keyed by integer id the first time Instance is read, and
 * serves lookups from it. Instance creates one shared Config_SkillEffect lazily. Its constructor
 * fills m_kAllObject with one Config_SkillEffect_Object per row, each built from a positional
 * object array whose first value repeats the key. Callers then fetch rows through Get, which
 * returns null for an unknown id, or read the public dictionary directly. Nothing in this class
 * changes the table after the constructor returns.
 */
using System.Collections.Generic;

/// <summary>
/// The class holds only data: every row is written literally in the constructor, with sixteen
/// positional values per row (the first row, for instance, passes sixteen). Slot 8 holds a chance
/// on a scale where 10000 is certain: 10061 stores 5000 beside a 50% text, and 3200001 to 3200003
/// store 2000, 4500 and 9500 beside 20%, 45% and 95%. Slot 14 holds the amount, and many rows scale
/// percentages the same way; for example 3300001 stores 1000 for 10% and 3300003 stores 3800 for
/// 38%.
/// </summary>
public class Config_SkillEffect
{
	/// <summary>
	/// Backing field for Instance. It stays null until Instance is first read, and afterwards it
	/// keeps referring to that first instance, since nothing in the class assigns it again.
	/// </summary>
	private static Config_SkillEffect m_kInstance;

	/// <summary>
	/// The ?? operator returns the cached object when m_kInstance is non-null; otherwise it assigns
	/// a new one and returns it, so the long constructor runs only on the first successful read.
	/// Dictionary.Add throws ArgumentException on a repeated key, so a duplicated id in the
	/// constructor would make that read throw. The assignment would then never happen, m_kInstance
	/// would stay null, and the next read would try to build the table again. The constructor is
	/// public, so new Config_SkillEffect() builds an unrelated second table that Instance never
	/// returns.
	/// </summary>
	public static Config_SkillEffect Instance { get { return m_kInstance ?? (m_kInstance = new Config_SkillEffect()); } }

	/// <summary>
	/// Maps each effect id to its row. readonly only stops the field from being reassigned: the
	/// dictionary itself is public, any caller can add, replace or remove entries, and Get reads
	/// whatever it holds at that moment. Ids are not inserted in numeric order (the 1400xx rows
	/// come between 40047 and 40051). That does not matter for key lookups, but enumerating a
	/// Dictionary is not guaranteed to yield ascending ids.
	/// </summary>
	public readonly Dictionary<int, Config_SkillEffect_Object> m_kAllObject = new Dictionary<int, Config_SkillEffect_Object>();
	//Config_SkillEffect_Object参数：id,name,des,type,targetType,targetSelection,Limit,probability,keepTime,triggerType,triggerProbability,showType,show,EffectValue,changeTarget,changeType


	public Config_SkillEffect()
	{
		//火
		//小火1级：点燃
		m_kAllObject.Add(10011, new Config_SkillEffect_Object(new object[]{10011,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//小火2级：点燃
		m_kAllObject.Add(10012, new Config_SkillEffect_Object(new object[]{10012,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//小火3级：点燃
		m_kAllObject.Add(10013, new Config_SkillEffect_Object(new object[]{10013,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大火1级：点燃
		m_kAllObject.Add(10021, new Config_SkillEffect_Object(new object[]{10021,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大火2级：点燃
		m_kAllObject.Add(10022, new Config_SkillEffect_Object(new object[]{10022,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大火3级：点燃
		m_kAllObject.Add(10023, new Config_SkillEffect_Object(new object[]{10023,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//冰
		//小冰1级：点穴
		m_kAllObject.Add(10031, new Config_SkillEffect_Object(new object[]{10031,"点穴","无法进行普通攻击，持续1回合",301,2,null,2,10000,1,2,100,2,7,0,null,0}));
		//小冰2级：封穴
		m_kAllObject.Add(10032, new Config_SkillEffect_Object(new object[]{10032,"封穴","无法发动主动技能，持续1回合",302,2,null,2,10000,1,2,100,2,7,0,null,0}));
		//小冰2级：点穴 20220412 7级
		m_kAllObject.Add(10033, new Config_SkillEffect_Object(new object[]{10033,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大冰1级：点穴
		m_kAllObject.Add(10041, new Config_SkillEffect_Object(new object[]{10041,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大冰2级：封穴
		m_kAllObject.Add(10042, new Config_SkillEffect_Object(new object[]{10042,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//大冰2级：点穴 20220412 13级
		m_kAllObject.Add(10043, new Config_SkillEffect_Object(new object[]{10043,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//点穴
		m_kAllObject.Add(10051, new Config_SkillEffect_Object(new object[]{10051,"点穴","无法进行普通攻击持续1回合",301,1,null,2,10000,1,2,100,2,7,0,null,0}));
		//封穴
		m_kAllObject.Add(10052, new Config_SkillEffect_Object(new object[]{10052,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));
		//点穴 20220412 56级	
		m_kAllObject.Add(10053, new Config_SkillEffect_Object(new object[]{10053,null,null,0,0,null,0,10000,1,0,0,0,0,0,null,0}));

		//毒
		//小毒negative1级：经脉受损
		m_kAllObject.Add(10061, new Config_SkillEffect_Object(new object[]{10061,"经脉受损","行动时有50%概率损失30气量，持续2回合",209,3,null,2,5000,2,2,100,2,9,20,null,0}));
		//小毒negative2级：经脉受损
		m_kAllObject.Add(10062, new Config_SkillEffect_Object(new object[]{10062,"经脉受损","行动时有50%概率损失80气量，持续2回合",209,3,null,2,5000,2,2,100,2,9,80,null,0}));
		//小毒negative3级：经脉受损
		m_kAllObject.Add(10063, new Config_SkillEffect_Object(new object[]{10063,"经脉受损","行动时有50%概率损失160气量，持续2回合",209,3,null,2,5000,2,2,100,2,9,160,null,0}));


		//龙火

		//小火1级：点燃
		m_kAllObject.Add(20011, new Config_SkillEffect_Object(new object[]{20011,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//小火2级：点燃
		m_kAllObject.Add(20012, new Config_SkillEffect_Object(new object[]{20012,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//小火3级：点燃
		m_kAllObject.Add(20013, new Config_SkillEffect_Object(new object[]{20013,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大火1级：点燃
		m_kAllObject.Add(20021, new Config_SkillEffect_Object(new object[]{20021,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大火2级：点燃
		m_kAllObject.Add(20022, new Config_SkillEffect_Object(new object[]{20022,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大火3级：点燃
		m_kAllObject.Add(20023, new Config_SkillEffect_Object(new object[]{20023,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));




		//龙冰
		//小冰1级：封穴
		m_kAllObject.Add(20031, new Config_SkillEffect_Object(new object[]{20031,"封穴","无法发动主动技能，持续1回合",302,1,null,2,10000,8,1,100,2,4,0,null,0}));
		//普攻伤害增加
		m_kAllObject.Add(20032, new Config_SkillEffect_Object(new object[]{20032,"普攻伤害增加7%","普攻攻击伤害增加7%",121,1,null,0,10000,8,1,100,2,4,900,null,0}));
		//普攻伤害增加
		m_kAllObject.Add(20033, new Config_SkillEffect_Object(new object[]{20033,"普攻伤害增加30%","普攻攻击伤害增加30%",121,1,null,0,10000,8,1,100,2,4,3500,null,0}));
		//普攻伤害增加
		m_kAllObject.Add(20034, new Config_SkillEffect_Object(new object[]{20034,"普攻伤害增加58%","普攻攻击伤害增加58%",121,1,null,0,10000,8,1,100,2,4,7000,null,0}));


		//大冰1级：封穴
		m_kAllObject.Add(20041, new Config_SkillEffect_Object(new object[]{20041,"封穴","无法发动主动技能，持续1回合",302,1,null,2,10000,8,2,100,2,4,0,null,0}));
		//大冰2级：点穴
		m_kAllObject.Add(20042, new Config_SkillEffect_Object(new object[]{20042,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大冰3级：点穴
		m_kAllObject.Add(20043, new Config_SkillEffect_Object(new object[]{20043,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//内功攻击降低
		m_kAllObject.Add(20051, new Config_SkillEffect_Object(new object[]{20051,"内功攻击降低","内功攻击降低5%持续2回合",204,1,null,2,10000,2,2,2,2,4,500,null,0}));
		//内功攻击降低
		m_kAllObject.Add(20052, new Config_SkillEffect_Object(new object[]{20052,"内功攻击降低","内功攻击降低10%持续2回合",204,1,null,2,10000,2,2,2,2,4,1000,null,0}));
		//内功攻击降低
		m_kAllObject.Add(20053, new Config_SkillEffect_Object(new object[]{20053,"内功攻击降低","内功攻击降低15%持续2回合",204,1,null,2,10000,2,2,2,2,4,1500,null,0}));
		//内功攻击提高
		m_kAllObject.Add(20054, new Config_SkillEffect_Object(new object[]{20054,"内功攻击提高","内功攻击提高5%持续2回合",104,1,null,2,10000,2,1,2,2,4,500,null,0}));
		//内功攻击提高
		m_kAllObject.Add(20055, new Config_SkillEffect_Object(new object[]{20055,"内功攻击提高","内功攻击提高10%持续2回合",104,1,null,2,10000,2,1,2,2,4,1000,null,0}));
		//内功攻击提高
		m_kAllObject.Add(20056, new Config_SkillEffect_Object(new object[]{20056,"内功攻击提高","内功攻击提高15%持续2回合",104,1,null,2,10000,2,1,2,2,4,1500,null,0}));
		//棉花护盾
		m_kAllObject.Add(20057, new Config_SkillEffect_Object(new object[]{20057,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//内家护盾
		m_kAllObject.Add(20058, new Config_SkillEffect_Object(new object[]{20058,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//援护：引导伤害到自身
		m_kAllObject.Add(20061, new Config_SkillEffect_Object(new object[]{20061,"援护","引导伤害到自身持续2回合",307,1,null,2,10000,2,1,30,0,2,0,null,0}));
		//援护：引导伤害到自身
		m_kAllObject.Add(20062, new Config_SkillEffect_Object(new object[]{20062,"援护","引导伤害到自身持续2回合",307,1,null,2,10000,2,1,31,0,3,0,null,0}));
		//援护：引导伤害到自身
		m_kAllObject.Add(20063, new Config_SkillEffect_Object(new object[]{20063,"援护","引导伤害到自身持续2回合",307,1,null,2,10000,2,1,32,0,4,0,null,0}));
		//伤害降低（普攻）
		m_kAllObject.Add(20064, new Config_SkillEffect_Object(new object[]{20064,"普攻减伤","受到普攻攻击伤害降低10%持续2回合",131,1,null,2,10000,2,1,1,0,1,1000,null,0}));
		//伤害降低（技能）
		m_kAllObject.Add(20065, new Config_SkillEffect_Object(new object[]{20065,"技能减伤","受到技能攻击伤害降低41%持续2回合",132,1,null,2,10000,2,1,1,0,1,4100,null,0}));
		//伤害降低（普攻）82%
		m_kAllObject.Add(20066, new Config_SkillEffect_Object(new object[]{20066,"普攻减伤","受到普攻攻击伤害降低82%持续2回合",131,1,null,2,10000,2,1,1,0,1,8200,null,0}));
		//伤害降低（技能）10%
		m_kAllObject.Add(20067, new Config_SkillEffect_Object(new object[]{20067,"技能减伤","受到技能攻击伤害降低10%持续2回合",132,1,null,2,10000,2,1,1,0,1,1000,null,0}));
		//伤害降低（普攻）41%
		m_kAllObject.Add(20068, new Config_SkillEffect_Object(new object[]{20068,"普攻减伤","受到普攻攻击伤害降低41%持续2回合",131,1,null,2,10000,2,1,1,0,1,4100,null,0}));
		//伤害降低（技能）82%
		m_kAllObject.Add(20069, new Config_SkillEffect_Object(new object[]{20069,"技能减伤","受到技能攻击伤害降低82%持续2回合",132,1,null,2,10000,2,1,1,0,0,8200,null,0}));



		//佛气
		//小灵1级：伤害降低（普攻）
		m_kAllObject.Add(30011, new Config_SkillEffect_Object(new object[]{30011,"普攻降低","普攻伤害降低50%",221,1,null,2,10000,1,1,2,0,4,5000,null,0}));
		//小灵2级：伤害降低（技能）
		m_kAllObject.Add(30012, new Config_SkillEffect_Object(new object[]{30012,"技能降低","技能伤害降低50%",222,1,null,2,10000,1,1,2,0,4,5000,null,0}));
		//小灵3级：伤害降低（技能）
		m_kAllObject.Add(30013, new Config_SkillEffect_Object(new object[]{30013,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大灵1级：获得反击
		m_kAllObject.Add(30021, new Config_SkillEffect_Object(new object[]{30021,"获得反击","获得反击伤害率16%",145,1,null,2,10000,8,1,2,2,4,1500,null,0}));
		//大灵2级：获得反击
		m_kAllObject.Add(30022, new Config_SkillEffect_Object(new object[]{30022,"获得反击","获得反击伤害率58%",145,1,null,2,10000,8,1,2,2,4,5800,null,0}));
		//大灵3级：获得反击
		m_kAllObject.Add(30023, new Config_SkillEffect_Object(new object[]{30023,"获得反击","获得反击伤害率116%",145,1,null,2,10000,8,1,2,2,4,11600,null,0}));
		//小暗1级：走火入魔
		m_kAllObject.Add(30031, new Config_SkillEffect_Object(new object[]{30031,"走火入魔","走火入魔攻击不分敌我，持续1回合",305,1,null,2,10000,2,2,7,2,7,0,null,0}));
		//小暗2级：封穴
		m_kAllObject.Add(30032, new Config_SkillEffect_Object(new object[]{30032,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//小暗3级：点穴
		m_kAllObject.Add(30033, new Config_SkillEffect_Object(new object[]{30033,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大暗1级：伤害歼灭
		m_kAllObject.Add(30041, new Config_SkillEffect_Object(new object[]{30041,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大暗2级：伤害歼灭
		m_kAllObject.Add(30042, new Config_SkillEffect_Object(new object[]{30042,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大暗3级：伤害歼灭
		m_kAllObject.Add(30043, new Config_SkillEffect_Object(new object[]{30043,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//增伤（普攻）
		m_kAllObject.Add(30051, new Config_SkillEffect_Object(new object[]{30051,"普攻增伤","获得普攻增伤2%，每回合增加2%",121,1,null,2,10000,8,1,2,2,4,200,new List<int>(){200},0}));
		//增伤（技能）
		m_kAllObject.Add(30052, new Config_SkillEffect_Object(new object[]{30052,"技能增伤","获得技能增伤2%，每回合增加2%",122,1,null,2,10000,8,1,2,2,4,200,new List<int>(){200},0}));
		//增伤（普攻）
		m_kAllObject.Add(30053, new Config_SkillEffect_Object(new object[]{30053,"普攻增伤","获得普攻增伤8%，每回合增加8%",121,1,null,2,10000,8,1,2,2,4,800,new List<int>(){800},0}));
		//增伤（技能）
		m_kAllObject.Add(30054, new Config_SkillEffect_Object(new object[]{30054,"技能增伤","获得技能增伤8%，每回合增加8%",122,1,null,2,10000,8,1,2,2,4,800,new List<int>(){800},0}));
		//增伤（普攻）
		m_kAllObject.Add(30055, new Config_SkillEffect_Object(new object[]{30055,"普攻增伤","获得普攻增伤15%，每回合增加15%",121,1,null,2,10000,8,1,2,2,4,1500,new List<int>(){1500},0}));
		//增伤（技能）
		m_kAllObject.Add(30056, new Config_SkillEffect_Object(new object[]{30056,"技能增伤","获得技能增伤15%，每回合增加15%",122,1,null,2,10000,8,1,2,2,4,1500,new List<int>(){1500},0}));

		//减伤（普攻）
		m_kAllObject.Add(30061, new Config_SkillEffect_Object(new object[]{30061,"普攻减伤","获得普攻伤害减免2%，每回合增加2%",131,1,null,2,10000,8,1,2,2,4,200,new List<int>(){200},0}));
		//减伤（技能）
		m_kAllObject.Add(30062, new Config_SkillEffect_Object(new object[]{30062,"技能减伤","获得技能伤害减免2%，每回合增加2%",132,1,null,2,10000,8,1,2,2,4,200,new List<int>(){200},0}));
		//减伤（普攻）
		m_kAllObject.Add(30063, new Config_SkillEffect_Object(new object[]{30063,"普攻减伤","获得普攻伤害减免8%，每回合增加8%",131,1,null,2,10000,8,1,2,2,4,800,new List<int>(){800},0}));
		//减伤（技能）
		m_kAllObject.Add(30064, new Config_SkillEffect_Object(new object[]{30064,"技能减伤","获得技能伤害减免8%，每回合增加8%",132,1,null,2,10000,8,1,2,2,4,800,new List<int>(){800},0}));
		//减伤（普攻）
		m_kAllObject.Add(30065, new Config_SkillEffect_Object(new object[]{30065,"普攻减伤","获得普攻伤害减免15%，每回合增加15%",131,1,null,2,10000,8,1,2,2,4,1500,new List<int>(){1500},0}));
		//减伤（技能）
		m_kAllObject.Add(30066, new Config_SkillEffect_Object(new object[]{30066,"技能减伤","获得技能伤害减免15%，每回合增加15%",132,1,null,2,10000,8,1,2,2,4,1500,new List<int>(){1500},0}));
		//暗
		//大暗1级：伤害降低（技能）
		m_kAllObject.Add(40011, new Config_SkillEffect_Object(new object[]{40011,"技能伤害降低","技能伤害降低5%，持续1回合",222,1,null,1,10000,1,2,100,2,7,500,null,0}));
		//大暗2级：伤害降低（技能）
		m_kAllObject.Add(40012, new Config_SkillEffect_Object(new object[]{40012,"技能伤害降低","技能伤害降低10%，持续1回合",222,1,null,1,10000,1,2,100,2,7,1000,null,0}));
		//大暗3级：伤害降低（技能）
		m_kAllObject.Add(40013, new Config_SkillEffect_Object(new object[]{40013,"技能伤害降低","技能伤害降低15%，持续1回合",222,1,null,1,10000,1,2,100,2,7,1500,null,0}));
		//小暗1级：回复
		m_kAllObject.Add(40021, new Config_SkillEffect_Object(new object[]{40021,"回复","回复自身气量10点",109,1,null,2,10000,2,1,1,0,1,12,null,0}));
		//小暗2级：回复
		m_kAllObject.Add(40022, new Config_SkillEffect_Object(new object[]{40022,"回复","回复自身气量40点",109,1,null,2,10000,2,1,1,0,1,48,null,0}));
		//小暗3级：回复
		m_kAllObject.Add(40023, new Config_SkillEffect_Object(new object[]{40023,"回复","回复自身气量80点",109,1,null,2,10000,2,1,1,0,1,96,null,0}));
		//小暗1级：点穴
		m_kAllObject.Add(40031, new Config_SkillEffect_Object(new object[]{40031,"点穴","无法进行普通攻击，持续3回合",301,1,new List<int>(){2,3,4},2,10000,5,2,7,2,7,0,null,0}));
		//小暗2级：点穴
		m_kAllObject.Add(40032, new Config_SkillEffect_Object(new object[]{40032,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//小暗3级：点穴
		m_kAllObject.Add(40033, new Config_SkillEffect_Object(new object[]{40033,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大灵1级：免疫控制
		m_kAllObject.Add(40041, new Config_SkillEffect_Object(new object[]{40041,"免疫控制","免疫控制",310,1,null,0,10000,1,1,1,2,1,0,null,0}));
		//大灵2级：伤害降低（普攻）
		m_kAllObject.Add(40042, new Config_SkillEffect_Object(new object[]{40042,"普攻伤害降低","普攻伤害降低10%",221,1,null,2,10000,1,2,6,2,4,1000,null,0}));
		//大暗2级：伤害降低（技能）
		m_kAllObject.Add(40043, new Config_SkillEffect_Object(new object[]{40043,"技能伤害降低","技能伤害降低10%",222,1,null,2,10000,1,2,6,2,4,1000,null,0}));
		//大灵3级：伤害降低（普攻）
		m_kAllObject.Add(40044, new Config_SkillEffect_Object(new object[]{40044,"普攻伤害降低","普攻伤害降低38%",221,1,null,2,10000,1,2,6,2,4,3800,null,0}));
		//大暗3级：伤害降低（技能）
		m_kAllObject.Add(40045, new Config_SkillEffect_Object(new object[]{40045,"技能伤害降低","技能伤害降低38%",222,1,null,2,10000,1,2,6,2,4,3800,null,0}));
		//大灵4级：伤害降低（普攻）
		m_kAllObject.Add(40046, new Config_SkillEffect_Object(new object[]{40046,"普攻伤害降低","普攻伤害降低75%",221,1,null,2,10000,1,2,6,2,4,7500,null,0}));
		//大暗4级：伤害降低（技能）
		m_kAllObject.Add(40047, new Config_SkillEffect_Object(new object[]{40047,"技能伤害降低","技能伤害降低75%",222,1,null,2,10000,1,2,6,2,4,7500,null,0}));

		//大暗1级：招式防御降低
		m_kAllObject.Add(140041, new Config_SkillEffect_Object(new object[]{140041,"招式防御降低","招式防御降低7持续2轮",206,1,null,2,10000,1,2,2,2,4,7,null,0}));
		//大暗2级：招式防御降低
		m_kAllObject.Add(140042, new Config_SkillEffect_Object(new object[]{140042,"招式防御降低","招式防御降低25持续2轮",206,1,null,2,10000,1,2,2,2,4,25,null,0}));
		//	大暗3级：招式防御降低
		m_kAllObject.Add(140043, new Config_SkillEffect_Object(new object[]{140043,"招式防御降低","招式防御降低50持续2轮",206,1,null,2,10000,1,2,2,2,4,50,null,0}));
		//小灵1级：招式防御提高
		m_kAllObject.Add(140044, new Config_SkillEffect_Object(new object[]{140044,"招式防御提高","招式防御提高7持续2轮",106,1,null,2,10000,1,1,2,2,4,7,null,0}));
		//小灵2级：招式攻击提高
		m_kAllObject.Add(140045, new Config_SkillEffect_Object(new object[]{140045,"招式攻击提高","招式防御提高25持续2轮",106,1,null,2,10000,1,1,2,2,4,25,null,0}));
		//小灵3级：招式攻击提高
		m_kAllObject.Add(140046, new Config_SkillEffect_Object(new object[]{140046,"招式攻击提高","招式防御提高50持续2轮",106,1,null,2,10000,1,1,2,2,4,50,null,0}));
		//	小暗1级：内功防御降低
		m_kAllObject.Add(140047, new Config_SkillEffect_Object(new object[]{140047,"内功防御降低","内功防御降低7持续2轮",208,1,null,2,10000,1,2,2,2,4,7,null,0}));
		//小暗2级：内功防御降低
		m_kAllObject.Add(140048, new Config_SkillEffect_Object(new object[]{140048,"内功防御降低","内功防御降低25持续2轮",208,1,null,2,10000,1,2,2,2,4,25,null,0}));
		//小暗3级：内功防御降低
		m_kAllObject.Add(140049, new Config_SkillEffect_Object(new object[]{140049,"内功防御降低","内功防御降低50持续2轮",208,1,null,2,10000,1,2,2,2,4,50,null,0}));
		//大灵1级：内功防御增加
		m_kAllObject.Add(140050, new Config_SkillEffect_Object(new object[]{140050,"内功防御增加","内功防御提高7持续2轮",108,1,null,2,10000,1,1,2,2,4,7,null,0}));
		//大灵2级：内功防御增加
		m_kAllObject.Add(140051, new Config_SkillEffect_Object(new object[]{140051,"内功防御增加","内功防御提高25持续2轮",108,1,null,2,10000,1,1,2,2,4,25,null,0}));
		//大灵3级：内功防御增加
		m_kAllObject.Add(140052, new Config_SkillEffect_Object(new object[]{140052,"内功防御增加","内功防御提高50持续2轮",108,1,null,2,10000,1,1,2,2,4,50,null,0}));

		//大暗1级：伤害降低（普攻）
		m_kAllObject.Add(40051, new Config_SkillEffect_Object(new object[]{40051,"普攻伤害降低","普攻伤害降低5%",221,1,null,2,10000,2,2,7,2,7,500,null,0}));
		//大暗1级：伤害降低（技能）
		m_kAllObject.Add(40052, new Config_SkillEffect_Object(new object[]{40052,"技能伤害降低","技能伤害降低5%",222,1,null,2,10000,2,2,7,2,7,500,null,0}));
		//大暗2级：伤害降低（普攻）
		m_kAllObject.Add(40053, new Config_SkillEffect_Object(new object[]{40053,"普攻伤害降低","普攻伤害降低20%",221,1,null,2,10000,2,2,7,2,7,2000,null,0}));
		//大暗2级：伤害降低（技能）
		m_kAllObject.Add(40054, new Config_SkillEffect_Object(new object[]{40054,"技能伤害降低","技能伤害降低20%",222,1,null,2,10000,2,2,7,2,7,2000,null,0}));
		//大暗3级：伤害降低（普攻）
		m_kAllObject.Add(40055, new Config_SkillEffect_Object(new object[]{40055,"普攻伤害降低","普攻伤害降低40%",221,1,null,2,10000,2,2,7,2,7,4000,null,0}));
		//大暗3级：伤害降低（技能）
		m_kAllObject.Add(40056, new Config_SkillEffect_Object(new object[]{40056,"技能伤害降低","技能伤害降低40%",222,1,null,2,10000,2,2,7,2,7,4000,null,0}));
		//大暗1级：威慑
		m_kAllObject.Add(40061, new Config_SkillEffect_Object(new object[]{40061,null,null,0,0,null,0,10000,1,0,2,0,0,0,null,0}));
		//大暗2级：威慑
		m_kAllObject.Add(40062, new Config_SkillEffect_Object(new object[]{40062,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//大暗3级：威慑
		m_kAllObject.Add(40063, new Config_SkillEffect_Object(new object[]{40063,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//小暗1级：回复
		m_kAllObject.Add(40071, new Config_SkillEffect_Object(new object[]{40071,"回复","回复气量15",109,1,null,2,10000,1,1,8,2,9,15,null,0}));
		//小暗2级：回复
		m_kAllObject.Add(40072, new Config_SkillEffect_Object(new object[]{40072,"回复","回复气量60",109,1,null,2,10000,1,1,8,2,9,60,null,0}));
		//小暗3级：回复
		m_kAllObject.Add(40073, new Config_SkillEffect_Object(new object[]{40073,"回复","回复气量120",109,1,null,2,10000,1,1,8,2,9,120,null,0}));
		//小灵1级：净化
		m_kAllObject.Add(40074, new Config_SkillEffect_Object(new object[]{40074,"净化","移除所有有害效果",309,1,null,2,10000,1,1,8,2,9,0,null,0}));
		//伤害降低（普攻）
		m_kAllObject.Add(50011, new Config_SkillEffect_Object(new object[]{50011,"普功伤害降低","普攻伤害降低4%，持续1回合",221,1,null,1,10000,2,2,100,2,4,500,null,0}));
		//伤害降低（普攻）
		m_kAllObject.Add(50012, new Config_SkillEffect_Object(new object[]{50012,"普功伤害降低","普攻伤害降低8%，持续1回合",221,1,null,1,10000,2,2,100,2,4,1000,null,0}));
		//伤害降低（普攻）
		m_kAllObject.Add(50013, new Config_SkillEffect_Object(new object[]{50013,"普功伤害降低","普攻伤害降低12%，持续1回合",221,1,null,1,10000,2,2,100,2,4,1500,null,0}));
		//束缚
		m_kAllObject.Add(50021, new Config_SkillEffect_Object(new object[]{50021,"束缚","无法发动追击技能，持续2回合",304,1,null,2,10000,2,2,100,2,4,0,null,0}));
		//点穴
		m_kAllObject.Add(50022, new Config_SkillEffect_Object(new object[]{50022,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//点穴2
		m_kAllObject.Add(50023, new Config_SkillEffect_Object(new object[]{50023,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//伤害降低（内功）
		m_kAllObject.Add(50031, new Config_SkillEffect_Object(new object[]{50031,"内功减伤","受到内功伤害减少10%每回合减少一半持续3回合",134,1,null,2,10000,3,1,3,2,4,0,new List<int>(){1000,500,200},0}));
		//伤害降低（内功）
		m_kAllObject.Add(50032, new Config_SkillEffect_Object(new object[]{50032,"内功减伤","受到内功伤害减少42%每回合减少一半持续3回合",134,1,null,2,10000,3,1,3,2,4,0,new List<int>(){4200,2800,1400},0}));
		//伤害降低（内功）
		m_kAllObject.Add(50033, new Config_SkillEffect_Object(new object[]{50033,"内功减伤","受到内功伤害减少84%每回合减少一半持续3回合",134,1,null,2,10000,3,1,3,2,4,0,new List<int>(){8400,5600,2800},0}));
		//破防（防）
		m_kAllObject.Add(50041, new Config_SkillEffect_Object(new object[]{50041,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//破防（内功）
		m_kAllObject.Add(50042, new Config_SkillEffect_Object(new object[]{50042,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//破防（内功）2
		m_kAllObject.Add(50043, new Config_SkillEffect_Object(new object[]{50043,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//破防（防）
		m_kAllObject.Add(50051, new Config_SkillEffect_Object(new object[]{50051,"破防","招式防御降至0",205,1,null,2,10000,1,2,6,2,4,1000000,null,0}));
		//破防（防）
		m_kAllObject.Add(50052, new Config_SkillEffect_Object(new object[]{50052,"破防","内功防御降至0",207,1,null,2,10000,1,2,6,2,4,1000000,null,0}));

		//禁疗
		//禁疗
		m_kAllObject.Add(50061, new Config_SkillEffect_Object(new object[]{50061,"禁疗","无法回复气量",215,1,null,2,10000,3,1,2,2,4,0,null,0}));
		//禁疗
		m_kAllObject.Add(50062, new Config_SkillEffect_Object(new object[]{50062,"禁疗","无法回复气量",215,1,null,2,10000,4,1,2,2,4,0,null,0}));
		//禁疗
		m_kAllObject.Add(50063, new Config_SkillEffect_Object(new object[]{50063,"禁疗","无法回复气量",215,1,null,2,10000,5,1,2,2,4,0,null,0}));
		//连击
		m_kAllObject.Add(50064, new Config_SkillEffect_Object(new object[]{50064,"连击","普攻攻击后再次攻击目标",147,1,null,2,10000,3,1,2,2,4,1,null,0}));
		//连击
		m_kAllObject.Add(50065, new Config_SkillEffect_Object(new object[]{50065,"连击","普攻攻击后再次攻击目标",147,1,null,2,10000,4,1,2,2,4,1,null,0}));
		//连击
		m_kAllObject.Add(50066, new Config_SkillEffect_Object(new object[]{50066,"连击","普攻攻击后再次攻击目标",147,1,null,2,10000,5,1,2,2,4,1,null,0}));

		//威慑 20220330 潜能辅助：增加回复
		m_kAllObject.Add(60011, new Config_SkillEffect_Object(new object[]{60011,"回复","回复气量12",109,1,null,2,10000,1,1,7,2,7,16,null,0}));
		//小暗2级：回复 20220330 潜能辅助：增加回复
		m_kAllObject.Add(60012, new Config_SkillEffect_Object(new object[]{60012,"回复","回复气量48",109,1,null,2,10000,1,1,7,2,7,62,null,0}));
		//小暗3级：回复 20220330 潜能辅助：增加回复
		m_kAllObject.Add(60013, new Config_SkillEffect_Object(new object[]{60013,"回复","回复气量96",109,1,null,2,10000,1,1,7,2,7,125,null,0}));
		//禁疗 20220330 潜能辅助：增加控制
		m_kAllObject.Add(60021, new Config_SkillEffect_Object(new object[]{60021,"禁疗","无法回复气量持续1回合",215,1,null,2,10000,1,1,100,2,4,0,null,0}));


		//点燃1级 20220502 狂火
		m_kAllObject.Add(1000011, new Config_SkillEffect_Object(new object[]{1000011,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//点燃2级 20220502 狂火
		m_kAllObject.Add(1000012, new Config_SkillEffect_Object(new object[]{1000012,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		//点燃3级 20220502 狂火
		m_kAllObject.Add(1000013, new Config_SkillEffect_Object(new object[]{1000013,null,null,0,0,null,0,10000,1,0,0,2,0,0,null,0}));
		// 点穴1级 20220504 净世
		m_kAllObject.Add(2100001, new Config_SkillEffect_Object(new object[]{2100001,"点穴","无法进行普通攻击，持续1回合",301,1,null,2,10000,2,2,7,2,7,0,null,0}));
		// 伤害降低1级 20220504 净世
		m_kAllObject.Add(2100002, new Config_SkillEffect_Object(new object[]{2100002,"技能伤害降低","技能伤害降低10%，持续1回合",222,1,null,0,10000,2,2,7,2,7,1000,null,0}));
		// 伤害降低2级 20220504 净世
		m_kAllObject.Add(2100003, new Config_SkillEffect_Object(new object[]{2100003,"技能伤害降低","技能伤害降低38%，持续1回合",222,1,null,0,10000,2,2,7,2,7,3800,null,0}));
		// 伤害降低3级 20220504 净世
		m_kAllObject.Add(2100004, new Config_SkillEffect_Object(new object[]{2100004,"技能伤害降低","技能伤害降低75%，持续1回合",222,1,null,0,10000,2,2,7,2,7,7500,null,0}));
		// 内功增伤1级 20220504 素问
		m_kAllObject.Add(2200001, new Config_SkillEffect_Object(new object[]{2200001,"内功增伤","内功增伤15%/8%/4%",124,1,null,0,10000,3,1,7,2,7,0,new List<int>(){1500,800,400},0}));
		// 内功增伤2级 20220504 素问
		m_kAllObject.Add(2200002, new Config_SkillEffect_Object(new object[]{2200002,"内功增伤","内功增伤60%/40%/20%",124,1,null,0,10000,3,1,7,2,7,0,new List<int>(){6000,4000,2000},0}));
		// 内功增伤3级 20220504 素问
		m_kAllObject.Add(2200003, new Config_SkillEffect_Object(new object[]{2200003,"内功增伤","内功增伤120%/80%/40%",124,1,null,0,10000,3,1,7,2,7,0,new List<int>(){12000,8000,4000},0}));
		// 受到攻击回复1级 20220504 诸天象
		m_kAllObject.Add(2300001, new Config_SkillEffect_Object(new object[]{2300001,"回复","我方全区受到伤害回复自身气量28点",109,4,null,2,5000,8,1,8,2,9,28,null,0}));
		// 受到攻击回复2级 20220504 诸天象
		m_kAllObject.Add(2300002, new Config_SkillEffect_Object(new object[]{2300002,"回复","我方全区受到伤害回复自身气量112点",109,4,null,2,5000,8,1,8,2,9,112,null,0}));
		// 受到攻击回复3级 20220504 诸天象
		m_kAllObject.Add(2300003, new Config_SkillEffect_Object(new object[]{2300003,"回复","我方全区受到伤害回复自身气量224点",109,4,null,2,5000,8,1,8,2,9,224,null,0}));
		// 受到攻击回复4级 20220504 诸天象
		m_kAllObject.Add(2300004, new Config_SkillEffect_Object(new object[]{2300004,"回复","我方全区受到伤害回复自身气量28点",109,5,null,2,5000,8,1,8,2,9,28,null,0}));
		// 受到攻击回复5级 20220504 诸天象
		m_kAllObject.Add(2300005, new Config_SkillEffect_Object(new object[]{2300005,"回复","我方全区受到伤害回复自身气量112点",109,5,null,2,5000,8,1,8,2,9,112,null,0}));
		// 受到攻击回复6级 20220504 诸天象
		m_kAllObject.Add(2300006, new Config_SkillEffect_Object(new object[]{2300006,"回复","我方全区受到伤害回复自身气量224点",109,5,null,2,5000,8,1,8,2,9,224,null,0}));
		// 凛冽压制1级 20220504 终绝
		m_kAllObject.Add(2400001, new Config_SkillEffect_Object(new object[]{2400001,"招式伤害降低","前三回合敌方2区域招式伤害降低8%",223,1,null,0,10000,3,2,7,2,7,800,null,0}));
		// 凛冽压制2级 20220504 终绝
		m_kAllObject.Add(2400002, new Config_SkillEffect_Object(new object[]{2400002,"招式伤害降低","前三回合敌方2区域招式伤害降低30%",223,1,null,0,10000,3,2,7,2,7,3000,null,0}));
		// 凛冽压制3级 20220504 终绝
		m_kAllObject.Add(2400003, new Config_SkillEffect_Object(new object[]{2400003,"招式伤害降低","前三回合敌方2区域招式伤害降低60%",223,1,null,0,10000,3,2,7,2,7,6000,null,0}));
		// 暗小3级狂暗 20220504
		m_kAllObject.Add(2400004, new Config_SkillEffect_Object(new object[]{2400004,"走火入魔","攻击不分敌我",305,1,new List<int>(){3,4},0,10000,1,2,7,2,7,0,null,0}));
		// 受到技能攻击回复1级 20220504 云来
		m_kAllObject.Add(2500001, new Config_SkillEffect_Object(new object[]{2500001,"回复","受到内功攻击回复自身气量25点",109,5,null,2,10000,2,1,7,2,7,25,null,0}));
		// 受到技能攻击回复2级 20220504 云来
		m_kAllObject.Add(2500002, new Config_SkillEffect_Object(new object[]{2500002,"回复","受到内功攻击回复自身气量100点",109,5,null,2,10000,2,1,7,2,7,100,null,0}));
		// 受到技能攻击回复3级 20220504 云来
		m_kAllObject.Add(2500003, new Config_SkillEffect_Object(new object[]{2500003,"回复","受到内功攻击回复自身气量200点",109,1,null,2,10000,2,1,7,2,7,200,null,0}));
		// 2级追击20220504 霹雳
		m_kAllObject.Add(2500004, new Config_SkillEffect_Object(new object[]{2500004,"追伤","普攻可再次造成伤害率为25%的伤害。",148,1,new List<int>(){2,4,6},2,10000,1,1,7,2,1,2500,null,0}));
		// 3级追击20220504 霹雳
		m_kAllObject.Add(2500005, new Config_SkillEffect_Object(new object[]{2500005,"追伤","普攻可再次造成伤害率为100%的伤害。",148,1,new List<int>(){2,4,6},2,10000,1,1,7,2,1,10000,null,0}));
		// 4级追击20220504 霹雳
		m_kAllObject.Add(2500006, new Config_SkillEffect_Object(new object[]{2500006,"追伤","普攻可再次造成伤害率为200%的伤害。",148,1,new List<int>(){2,4,6},2,10000,1,1,7,2,1,20000,null,0}));
		// 威慑5级 20220510
		m_kAllObject.Add(2600001, new Config_SkillEffect_Object(new object[]{2600001,"增加伤害","增加内功伤害15%",124,1,null,0,10000,4,1,32,2,2,1500,null,0}));
		// 威慑6级 20220510
		m_kAllObject.Add(2600002, new Config_SkillEffect_Object(new object[]{2600002,"增加伤害","增加招式伤害15%",123,1,null,0,10000,4,1,32,2,2,1500,null,0}));
		// 威慑7级 20220510
		m_kAllObject.Add(2600003, new Config_SkillEffect_Object(new object[]{2600003,"免控","免疫控制",310,1,null,0,10000,2,1,30,2,4,1500,null,0}));
		// 闪避1级 20220510
		m_kAllObject.Add(3100001, new Config_SkillEffect_Object(new object[]{3100001,"闪避","35%闪避",144,1,null,2,10000,2,1,32,2,4,3500,null,0}));
		// 闪避2级 20220510
		m_kAllObject.Add(3100002, new Config_SkillEffect_Object(new object[]{3100002,"闪避","65%闪避",144,1,null,2,10000,2,1,32,2,4,6500,null,0}));
		// 连击1级 20220510
		m_kAllObject.Add(3200001, new Config_SkillEffect_Object(new object[]{3200001,"连击","20%获得连击",147,1,new List<int>(){0,1,2},2,2000,1,1,7,2,7,1,null,0}));
		// 连击2级 20220510
		m_kAllObject.Add(3200002, new Config_SkillEffect_Object(new object[]{3200002,"连击","45%获得连击",147,1,new List<int>(){0,1,2},2,4500,1,1,7,2,7,1,null,0}));
		// 连击3级 20220510
		m_kAllObject.Add(3200003, new Config_SkillEffect_Object(new object[]{3200003,"连击","95%获得连击",147,1,new List<int>(){0,1,2},2,9500,1,1,7,2,7,1,null,0}));
		// 易伤1级 20220510
		m_kAllObject.Add(3300001, new Config_SkillEffect_Object(new object[]{3300001,"受普攻伤害增加","受到的普攻伤害增加10%",231,1,null,2,10000,2,2,7,2,7,1000,null,0}));
		// 易伤2级 20220510
		m_kAllObject.Add(3300002, new Config_SkillEffect_Object(new object[]{3300002,"受技能伤害增加","受到的技能伤害增加10%",232,1,null,2,10000,3,2,7,2,7,1000,null,0}));
		// 易伤3级 20220510
		m_kAllObject.Add(3300003, new Config_SkillEffect_Object(new object[]{3300003,"受普攻伤害增加","受到的普攻伤害增加38%",231,1,null,2,10000,2,2,7,2,7,3800,null,0}));
		// 易伤4级 20220510
		m_kAllObject.Add(3300004, new Config_SkillEffect_Object(new object[]{3300004,"受技能伤害增加","受到的技能伤害增加38%",232,1,null,2,10000,3,2,7,2,7,3800,null,0}));
		// 易伤5级 20220510
		m_kAllObject.Add(3300005, new Config_SkillEffect_Object(new object[]{3300005,"受普攻伤害增加","受到的普攻伤害增加75%",231,1,null,2,10000,2,2,7,2,7,7500,null,0}));
		// 易伤6级 20220510
		m_kAllObject.Add(3300006, new Config_SkillEffect_Object(new object[]{3300006,"受技能伤害增加","受到的技能伤害增加75%",232,1,null,2,10000,3,2,7,2,7,7500,null,0}));
		// 驱动1级 20220510
		m_kAllObject.Add(3400001, new Config_SkillEffect_Object(new object[]{3400001,"增加招式伤害","增加招式伤害10%",123,1,null,2,10000,3,1,7,2,7,1000,null,0}));
		// 驱动2级 20220510
		m_kAllObject.Add(3400002, new Config_SkillEffect_Object(new object[]{3400002,"增加内功伤害","增加内功伤害10%",124,1,null,2,10000,3,1,7,2,7,1000,null,0}));
		// 驱动3级 20220510
		m_kAllObject.Add(3400003, new Config_SkillEffect_Object(new object[]{3400003,"增加招式伤害","增加伤害38%",123,1,null,2,10000,3,1,7,2,7,3800,null,0}));
		// 驱动4级 20220510
		m_kAllObject.Add(3400004, new Config_SkillEffect_Object(new object[]{3400004,"增加内功伤害","增加伤害38%",124,1,null,2,10000,3,1,7,2,7,3800,null,0}));
		// 驱动5级 20220510
		m_kAllObject.Add(3400005, new Config_SkillEffect_Object(new object[]{3400005,"增加招式伤害","增加伤害75%",123,1,null,2,10000,3,1,7,2,7,7500,null,0}));
		// 驱动6级 20220510
		m_kAllObject.Add(3400006, new Config_SkillEffect_Object(new object[]{3400006,"增加内功伤害","增加伤害75%",124,1,null,2,10000,3,1,7,2,7,7500,null,0}));
		// 驱动7级 20220510
		m_kAllObject.Add(3400007, new Config_SkillEffect_Object(new object[]{3400007,"回复气量","回复气量10",109,1,null,2,10000,8,1,8,2,9,10,null,0}));
		// 驱动8级 20220510
		m_kAllObject.Add(3400008, new Config_SkillEffect_Object(new object[]{3400008,"回复气量","回复气量40",109,1,null,2,10000,8,1,8,2,9,40,null,0}));
		// 加速（气）1级 20220510
		m_kAllObject.Add(3500001, new Config_SkillEffect_Object(new object[]{3500001,"发动几率提高","主动战法发动几率提高5%",142,1,null,2,10000,8,1,32,2,2,500,null,0}));
		// 加速（气）2级 20220510
		m_kAllObject.Add(3500002, new Config_SkillEffect_Object(new object[]{3500002,"发动几率提高","主动战法发动几率提高10%",142,1,null,2,10000,8,1,32,2,2,1000,null,0}));
		// 加速（气）3级 20220510
		m_kAllObject.Add(3500003, new Config_SkillEffect_Object(new object[]{3500003,"技能伤害提高","技能伤害提高50%",122,1,null,2,10000,8,1,32,2,2,5000,null,0}));
		// 加速（气）4级 20220510
		m_kAllObject.Add(3500004, new Config_SkillEffect_Object(new object[]{3500004,"技能伤害提高","技能伤害提高110%",122,1,null,2,10000,8,1,32,2,2,11000,null,0}));
		// 加速（气）5级 20220510
		m_kAllObject.Add(3500005, new Config_SkillEffect_Object(new object[]{3500005,"招式攻击提高","武学攻击提高130%",102,1,null,2,10000,8,1,32,2,2,13000,null,0}));
		// 加速（气）6级 20220510
		m_kAllObject.Add(3500006, new Config_SkillEffect_Object(new object[]{3500006,"内功攻击提高","武学攻击提高130%",104,1,null,2,10000,8,1,32,2,2,13000,null,0}));
		// 远程1级 20220510
		m_kAllObject.Add(3600001, new Config_SkillEffect_Object(new object[]{3600001,"离伤害提高","离伤害提高11%",121,1,null,2,10000,8,1,45,2,4,1100,null,0})); 
		// 远程2级 20220510
		m_kAllObject.Add(3600002, new Config_SkillEffect_Object(new object[]{3600002,"离伤害提高","离伤害提高11%",122,1,null,2,10000,8,1,45,2,4,1100,null,0}));
		// 远程3级 20220510
		m_kAllObject.Add(3600003, new Config_SkillEffect_Object(new object[]{3600003,"离伤害提高","离伤害提高22%",121,1,null,2,10000,8,1,45,2,4,2200,null,0}));
		// 远程4级 20220510
		m_kAllObject.Add(3600004, new Config_SkillEffect_Object(new object[]{3600004,"离伤害提高","离伤害提高22%",122,1,null,2,10000,8,1,45,2,4,2200,null,0}));
		// 远程5级 20220510
		m_kAllObject.Add(3600005, new Config_SkillEffect_Object(new object[]{3600005,"效果持续回合数增加","效果持续回合数增加1回合",143,1,null,2,3000,8,1,45,2,4,1,null,0}));
		// 远程6级 20220510
		m_kAllObject.Add(3600006, new Config_SkillEffect_Object(new object[]{3600006,"效果持续回合数增加","效果持续回合数增加1回合",143,1,null,2,5000,8,1,45,2,4,1,null,0}));
		// 武当加点 20220510
		m_kAllObject.Add(4100001, new Config_SkillEffect_Object(new object[]{4100001,"内功攻击提高","内功攻击提高5%",104,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// Slot 14 holds 500 for the 5% in the text, the same scale as the earlier type-124 row
		// 3400002, which stores 1000 for 10%. Slot 11 is 51 here, where the row before has 8;
		// among all the rows, only this one and the next use 51.
		m_kAllObject.Add(4100002, new Config_SkillEffect_Object(new object[]{4100002,"内功伤害增加","内功伤害增加5%",124,1,null,2,10000,8,1,51,2,9,500,null,0}));
		// Same layout as the row above except for type code 123 instead of 124. This matches the
		// pairing in 3400001/3400002 and 2600002/2600001, where the 123 rows describe 招式 damage
		// and the 124 rows describe 内功 damage.
		m_kAllObject.Add(4100003, new Config_SkillEffect_Object(new object[]{4100003,"招式伤害增加","招式伤害增加5%",123,1,null,2,10000,8,1,51,2,9,500,null,0}));
		// A flat bonus: the text gives 30 points and slot 14 stores 30 unscaled, unlike the
		// percentage rows above that store 500 for 5%. Slot 11 is 40, shared with the next row and
		// with 4200002 and 4200003.
		m_kAllObject.Add(4100004, new Config_SkillEffect_Object(new object[]{4100004,"内功防御增加","内功防御增加30点",107,1,null,2,10000,8,1,40,2,9,30,null,0}));
		// Same values as the previous row except type 105 and a 招式 defence text, with the point
		// amount again stored as written. In the next block, 4200003 pairs type 106 with a 2% text
		// stored as 200.
		m_kAllObject.Add(4100005, new Config_SkillEffect_Object(new object[]{4100005,"招式防御增加","招式防御增加30点",105,1,null,2,10000,8,1,40,2,9,30,null,0}));
		// 昆仑加点 20220510
		m_kAllObject.Add(4200001, new Config_SkillEffect_Object(new object[]{4200001,"内功攻击提高","内功攻击提高5%",104,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// Type 108 with 300 beside a 3% text. Apart from type code and amount, the row's values
		// match 4100004, which uses type 107 for a flat 30-point rise.
		m_kAllObject.Add(4200002, new Config_SkillEffect_Object(new object[]{4200002,"内功防御增加","内功防御增加3%",108,1,null,2,10000,8,1,40,2,9,300,null,0}));
		// Type 106 with 200 beside a 2% text. The earlier 106 rows 140044 to 140046 instead hold
		// 7, 25 and 50, with texts giving those plain numbers. The amount's scale therefore has to
		// be read from each row's own text, not inferred from the type code alone.
		m_kAllObject.Add(4200003, new Config_SkillEffect_Object(new object[]{4200003,"招式防御增加","招式防御增加2%",106,1,null,2,10000,8,1,40,2,9,200,null,0}));
		// Identical to 4100004 except that slot 11 is 45 rather than 40. The value 45 also appears
		// in the 36000xx rows and in 4500003.
		m_kAllObject.Add(4200004, new Config_SkillEffect_Object(new object[]{4200004,"内功防御增加","内功防御增加30点",107,1,null,2,10000,8,1,45,2,9,30,null,0}));
		// This row has type code 105 and a flat amount of 30. The other fields match the previous
		// row.
		m_kAllObject.Add(4200005, new Config_SkillEffect_Object(new object[]{4200005,"招式防御增加","招式防御增加30点",105,1,null,2,10000,8,1,45,2,9,30,null,0}));
		// 衡山加点 20220510
		m_kAllObject.Add(4300001, new Config_SkillEffect_Object(new object[]{4300001,"招式攻击提高","招式攻击提高5%",102,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// Identical to 4100001 and 4200001 apart from the id: type 104, 500 for 5%, and 8 in slot
		// 11. The keys differ, so all three rows coexist, and each Add built its own object, so
		// editing one leaves the other two unchanged.
		m_kAllObject.Add(4300002, new Config_SkillEffect_Object(new object[]{4300002,"内功攻击提高","内功攻击提高5%",104,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// Type 134 with a single amount of 500 beside a 5% text, and slot 11 set to 50. The
		// earlier 134 rows 50031 to 50033 instead store 0 in slot 14 and a three-value list in
		// slot 15, such as 1000, 500, 200. Those lists match the three turns given by their texts
		// and their slot 9.
		m_kAllObject.Add(4300003, new Config_SkillEffect_Object(new object[]{4300003,"受到内功伤害降低","受到内功伤害降低5%",134,1,null,2,10000,8,1,50,2,9,500,null,0}));
		// Companion of the previous row, with type 133 and a 招式 text. Here 133 and 134 split
		// damage taken the same way 123 and 124 split damage dealt in 4100003/4100002.
		m_kAllObject.Add(4300004, new Config_SkillEffect_Object(new object[]{4300004,"受到招式伤害降低","受到招式伤害降低5%",133,1,null,2,10000,8,1,50,2,9,500,null,0}));
		// Type 109 with 15 in slot 14, the same number the 气量 text gives, stored unscaled. Row
		// 40071 stores the same 15 but has 1 in slot 9 where this row has 8, and 8 in slot 11
		// where this row has 43.
		m_kAllObject.Add(4300005, new Config_SkillEffect_Object(new object[]{4300005,"气量提升","气量回复15",109,1,null,2,10000,8,1,43,2,9,15,null,0}));
		// 华山加点 20220510
		m_kAllObject.Add(4400001, new Config_SkillEffect_Object(new object[]{4400001,"招式攻击提高","招式攻击提高5%",102,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// 1000 beside a 10% text. Type 132 is also used by 20065, 20067 and 30062 to 30066, whose
		// texts likewise describe reduced skill damage taken. The 53 in slot 11 appears in no
		// other row.
		m_kAllObject.Add(4400002, new Config_SkillEffect_Object(new object[]{4400002,"受到技能伤害降低","受到技能伤害降低10%",132,1,null,2,10000,8,1,53,2,9,1000,null,0}));
		// 700 for the 7% text, with type 122 as in the 技能 damage-increase rows 30052 and 3500003.
		// Slot 11 is 44, shared with the next row and with 4900004 and 4900005.
		m_kAllObject.Add(4400003, new Config_SkillEffect_Object(new object[]{4400003,"技能伤害增加","技能伤害增加7%",122,1,null,2,10000,8,1,44,2,9,700,null,0}));
		// Same values as the row above except type 121. Rows 20032 to 20034 and 30051 also use 121
		// with 普攻 damage-increase texts, while 122 marks the skill variant.
		m_kAllObject.Add(4400004, new Config_SkillEffect_Object(new object[]{4400004,"普攻伤害增加","普攻伤害增加7%",121,1,null,2,10000,8,1,44,2,9,700,null,0}));
		// 峨眉加点 20220510
		m_kAllObject.Add(4500001, new Config_SkillEffect_Object(new object[]{4500001,"招式防御增加","招式防御增加15",105,1,null,2,10000,8,1,8,2,9,15,null,0}));
		// Unlike the other rows in this block, slot 10 is 2 rather than 1. The 231/232 rows
		// 3300001 to 3300006, whose texts also describe more damage taken, have 2 there as well.
		// The amount 800 goes with the 8% text, and type 234 sits beside those 231 and 232 codes.
		m_kAllObject.Add(4500002, new Config_SkillEffect_Object(new object[]{4500002,"受到内功伤害增加","受到内功伤害增加8%",234,1,null,2,10000,8,2,8,2,9,800,null,0}));
		// 1200 for 12%, on the same ×100 scale as the rows above. Row 4600005 repeats these
		// numbers with 41 in slot 11 instead of 45.
		m_kAllObject.Add(4500003, new Config_SkillEffect_Object(new object[]{4500003,"普攻伤害增加","普攻伤害增加12%",121,1,null,2,10000,8,1,45,2,9,1200,null,0}));
		// 嵩山69 20220510
		m_kAllObject.Add(4600001, new Config_SkillEffect_Object(new object[]{4600001,"招式防御增加","招式防御增加8",105,1,null,2,10000,8,1,8,2,9,8,null,0}));
		// Same numbers as the row above apart from the id and type code 107, which 4100004 and
		// 4200004 also use. The amount 8 is stored unscaled, like those rows' point amounts.
		m_kAllObject.Add(4600002, new Config_SkillEffect_Object(new object[]{4600002,"招式防御增加","招式防御增加8",107,1,null,2,10000,8,1,8,2,9,8,null,0}));
		// Slot 5 is 4 and slot 8 is 5000, a 50% chance on the scale where 10000 is certain. Rows
		// 2300001 to 2300003 use the same pair, and their texts also describe 气量 recovered when
		// hit. The amount 24 is the 气量 figure from the text, and 52 in slot 11 is shared only with
		// the next row.
		m_kAllObject.Add(4600003, new Config_SkillEffect_Object(new object[]{4600003,"受招式攻击回复","少林受到攻击回复24点气量",109,4,null,2,5000,8,1,52,2,9,24,null,0}));
		// Differs from the row above only in id, name and a slot 5 of 5. This is the same split as
		// 2300001 to 2300003 (4) versus 2300004 to 2300006 (5); the rows with 5 include 2500001
		// and 2500002, whose texts name 内功 attacks.
		m_kAllObject.Add(4600004, new Config_SkillEffect_Object(new object[]{4600004,"受内功攻击回复","少林受到攻击回复24点气量",109,5,null,2,5000,8,1,52,2,9,24,null,0}));
		// 41 in slot 11 occurs only in this row. Otherwise it matches 4500003, storing 1200 for
		// the 12% text.
		m_kAllObject.Add(4600005, new Config_SkillEffect_Object(new object[]{4600005,"普攻伤害增加","普攻伤害增加12%",121,1,null,2,10000,8,1,41,2,9,1200,null,0}));
		// 少林武卡 20220511
		m_kAllObject.Add(4700001, new Config_SkillEffect_Object(new object[]{4700001,"招式攻击提高","招式攻击提高5%",102,1,null,2,10000,8,1,8,2,9,500,null,0}));
		// Type 105 with an unscaled point amount in slot 14, like the other 105 rows. Slot 11 is
		// 8, the value the opening row of every block from 4100001 onward also carries.
		m_kAllObject.Add(4700002, new Config_SkillEffect_Object(new object[]{4700002,"招式防御增加","招式防御增加8",105,1,null,2,10000,8,1,8,2,9,9,null,0}));
		// 54 in slot 11 appears only here. The amount 700 pairs with the 7% text, on the same ×100
		// scale.
		m_kAllObject.Add(4700003, new Config_SkillEffect_Object(new object[]{4700003,"招式伤害增加","招式伤害增加7%",122,1,null,2,10000,8,1,54,2,9,700,null,0}));
		// 300 for the 3% text. Slot 11 is 43, which also appears in 4300005, the next row, and
		// 4800003/4800004.
		m_kAllObject.Add(4700004, new Config_SkillEffect_Object(new object[]{4700004,"内功攻击提高","内功攻击提高3%",104,1,null,2,10000,8,1,43,2,9,300,null,0}));
		// Same values as the row above but with type 102. Rows 4300001/4300002 and 3500005/3500006
		// pair 102 with 104 in the same 招式 versus 内功 attack split.
		m_kAllObject.Add(4700005, new Config_SkillEffect_Object(new object[]{4700005,"招式攻击提高","招式攻击提高3%",102,1,null,2,10000,8,1,43,2,9,300,null,0}));
    	// 少林拳式 20220511
		m_kAllObject.Add(4800001, new Config_SkillEffect_Object(new object[]{4800001,"速度增加","速度增加8点",110,1,null,2,10000,8,1,8,2,9,8,null,0}));
		// 55 in slot 11 is shared only with 4900003, which also stores 1200 under type 122.
		m_kAllObject.Add(4800002, new Config_SkillEffect_Object(new object[]{4800002,"招式伤害增加","招式伤害增加12%",122,1,null,2,10000,8,1,55,2,9,1200,null,0}));
		// Type 123 here and type 124 on the next line, both with 700 and 43 in slot 11. This is
		// the same 招式/内功 split as 4100003/4100002, with 7% stored as 700 instead of 5% as 500.
		m_kAllObject.Add(4800003, new Config_SkillEffect_Object(new object[]{4800003,"招式伤害增加","招式伤害增加7%",123,1,null,2,10000,8,1,43,2,9,700,null,0}));
		// Amount 700 uses the scale seen in 4100002, where 10000 corresponds to 100%. 700
		// therefore corresponds to the 7% in the text.
		m_kAllObject.Add(4800004, new Config_SkillEffect_Object(new object[]{4800004,"内功伤害增加","伤内功害增加7%",124,1,null,2,10000,8,1,43,2,9,700,null,0}));
		// 少林内功 20220511
		m_kAllObject.Add(4900001, new Config_SkillEffect_Object(new object[]{4900001,"速度增加","速度增加5点",110,1,null,2,10000,8,1,8,2,9,5,null,0}));
		// 400 for the 4% text. Apart from that amount, the row matches 4300001, which stores 500
		// for 5%.
		m_kAllObject.Add(4900002, new Config_SkillEffect_Object(new object[]{4900002,"招式攻击提高","招式攻击提高4%",102,1,null,2,10000,8,1,8,2,9,400,null,0}));
		// Copies 4800002's values under a new id. Each Add built its own object, so changing the
		// row returned for one id does not affect the other.
		m_kAllObject.Add(4900003, new Config_SkillEffect_Object(new object[]{4900003,"招式伤害增加","招式伤害增加12%",122,1,null,2,10000,8,1,55,2,9,1200,null,0}));
		// Same as 4700005 except that slot 11 is 44 instead of 43.
		m_kAllObject.Add(4900004, new Config_SkillEffect_Object(new object[]{4900004,"招式攻击提高","招式攻击提高3%",102,1,null,2,10000,8,1,44,2,9,300,null,0}));
		// The last row added: identical to 4700004 except that slot 11 is 44. When this line
		// finishes, the constructor returns with the table complete. Nothing else in the class
		// fills the dictionary, so new rows belong inside this constructor with ids not used
		// above.
		m_kAllObject.Add(4900005, new Config_SkillEffect_Object(new object[]{4900005,"内功攻击提高","内功攻击提高3%",104,1,null,2,10000,8,1,44,2,9,300,null,0}));
		
	}

	/// <summary>
	/// Looks a row up by id. It returns the object stored under kID, or null when the id is absent,
	/// for example 0, a negative number, or an id such as 10054 that is not in the list. The object
	/// is a reference type and is not copied, so a caller that changes it changes what every later
	/// Get for that id returns.
	/// </summary>
	public Config_SkillEffect_Object Get(int kID)
	{
		// Starts out null. TryGetValue assigns it on both outcomes, leaving the type's default,
		// null, on a miss.
		Config_SkillEffect_Object kValue = null;
		// A single hash lookup that reports whether the key exists. A miss therefore costs no
		// exception, unlike the dictionary indexer, which throws KeyNotFoundException for a
		// missing key.
		if (!m_kAllObject.TryGetValue(kID, out kValue))
			return null;

		// Reached only on a hit. The value can still be null, but only if some caller stored null
		// under this id in the public dictionary.
		return kValue;
	}
}
