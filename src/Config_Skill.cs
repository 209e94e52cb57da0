/*
 * Holds a fixed table of 38 skill records, built once in code and looked up by integer id. The
 * first read of Instance runs the constructor, which fills m_kAllObject from literal data. After
 * that, Get hands back the Config_Skill_Object for an id, or null for an id the table lacks. The
 * table has no file or network input, so adding, changing or removing a record means editing the
 * constructor and rebuilding. Callers can also reach the dictionary through the public field, so
 * any change made there is seen by later Get calls.
 */
using System.Collections.Generic;

public class Config_Skill
{
	/// <summary>
	/// Backing field for the lazily created shared instance. It stays null until Instance is first
	/// read.
	/// </summary>
	static Config_Skill m_kInstance;
	/// <summary>
	/// The ?? operator builds the table only when the field is still null. The assignment happens
	/// only after the constructor returns, so if construction throws (for example on a repeated
	/// key), the field stays null and the next read tries again. The constructor is public, so code
	/// that calls new Config_Skill() directly gets a separate copy with its own dictionary.
	/// </summary>
	public static Config_Skill Instance { get {return m_kInstance ?? (m_kInstance = new Config_Skill());} }
	/// <summary>
	/// Maps each id to its record. readonly fixes only the reference, so entries can still be added
	/// or removed through the field. The key is always the same number as the record's first
	/// constructor argument.
	/// </summary>
	public readonly Dictionary<int, Config_Skill_Object> m_kAllObject = new Dictionary<int, Config_Skill_Object>();

	/// <summary>
	/// Fills the table with one Add call per record. Dictionary.Add throws ArgumentException on a
	/// key that is already present, so every id here must be unique, and a repeated id makes the
	/// whole constructor fail. Ids are grouped by thousands (1001–1006, 2001–2006, 3001–3006,
	/// 4001–4006, 5001–5006, 6001–6002) plus 1000000–1000005, so they are not contiguous.
	/// </summary>
	public Config_Skill()
	{
		// In every record, the list after the three small integers starts at the third of them and
		// steps by 2. For example, 1 gives {1, 3, 5} here, and 5 gives {5, 7, 9} for key 1006. The
		// final list is the key times ten plus 1, 2 and 3 (10011, 10012, 10013) for ids below
		// 1000000. Effect texts carry <color=#...> rich-text tags around slash-separated triples
		// of values, so edits must keep each tag closed.
		m_kAllObject.Add(1001, new Config_Skill_Object(1001, "SongFengJianFa", "skilltext", "SongFengJianFa", 1001, "松风剑法", "青域派创派剑法之一，感悟山林风雪所得，其势力如风，其招如松，三剑见高低;此为入门剑法，是青城派弟子必习剑法之一。", "主动多段招式伤害", "一定几率发动", "有<color=#f6f32c>30%</color>几率，对敌方随机2区内随机目标进行4次伤害率为<color=#c51802>8%/30%/60%</color>的招式攻击", 1, 3, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 10011, 10012, 10013 }));
		m_kAllObject.Add(1002, new Config_Skill_Object(1002, "SongTaoJianFa", "skilltext", "SongTaoJianFa", 1002, "松涛剑法", "青城派创派剑法之二，如松苍劲，如风透劲，势在迅捷，力在敏捷。此剑法为高级剑法，乃青城高级弟子方可参悟。", "主动全区招式伤害", "一定几率发动", "有<color=#f6f32c>40%</color>几率，准备1回合后，对敌方全区进行1次伤害率为<color=#c51802>25%/100%/200%</color>的招式攻击", 1, 3, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 10021, 10022, 10023 }));
		m_kAllObject.Add(1003, new Config_Skill_Object(1003, "SongYueWuYing", "skilltext", "SongYueWuYing", 1003, "松月无影", "青城派创派剑法之三，举杯邀明月对影成三人，静如苍松，动如残影；力破而不败，力穷而无型。此剑法非一般人能参透其精髓。", "主动大面积经脉逆行", "一定几率发动", "有<color=#f6f32c>25%/35%/50%</color>几率，准备1回合后，对敌方随机2区发动经脉逆行效果，使其无法发动普攻攻击和主动技能，持续1回合", 1, 4, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 10031, 10032, 10033 }));
		m_kAllObject.Add(1004, new Config_Skill_Object(1004, "CuiXinZhang", "skilltext", "CuiXinZhang", 1004, "催心掌", "青城派独特掌法，讲究的是掌未至而力先到，掌到而力透体。招招直逼胸腹，但不见其外伤。强行接招者多为心脏受损，气血逆行，故名摧心", "主动混合伤害", "一定几率发动", "有<color=#f6f32c>40%</color>几率，对敌方随机1区进行1次伤害率为<color=#c51802>14%/52%/104%</color>的招式攻击和1次伤害率为<color=#457ac2>14%/52%/104%</color>的内功攻击", 1, 2, 2, new List<int> { 2, 4, 6 }, 12, 20, new List<int> { 10041, 10042, 10043 }));
		m_kAllObject.Add(1005, new Config_Skill_Object(1005, "QingZiJue", "skilltext", "QingZiJue", 1005, "青字诀", "青城派立绝学之一，历代青城高手不断专研精进此武学，以求百变应万变。进可力挫群敌，退可稳拒百兵。乃是青城最层武学代表。", "主动大面积招式伤害，并点穴", "一定几率发动", "有<color=#f6f32c>40%</color>几率，准备1回合后，对敌方随机2区，进行一次伤害为<color=#c51802>10%/40%/80%</color>的招式攻击，并使目标无法发动普通攻击，持续1回合", 1, 6, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 10051, 10052, 10053 }));
		m_kAllObject.Add(1006, new Config_Skill_Object(1006, "ChengZiJue", "skilltext", "ChengZiJue", 1006, "城字诀", "青城派立绝学之二，历代青城掌门出任时方可参悟此绝学。外界对此武学知之甚少，唯有挑战整个青城的高手能见其一二。", "主动大面积招式伤害，并持续真实伤害", "一定几率发动", "有<color=#f6f32c>40%</color>几率，准备1回合后，对敌方全区进行1次伤害为<color=#c51802>12%/47%/94%</color>的招式攻击，并使敌方全区穴位受损，武学每回合首次运转有<color=#f6f32c>50%</color>几率再次损失<color=#ffffff>40/160/320</color>气量，持续2回合", 1, 3, 5, new List<int> { 5, 7, 9 }, 15, 100, new List<int> { 10061, 10062, 10063 }));
		// The fifth argument here is 2005, not the key 2001. Code reading that value must not
		// assume it equals the id. The final list still follows the key (20011–20013).
		m_kAllObject.Add(2001, new Config_Skill_Object(2001, "BeiMingShenGong", "skilltext", "BeiMingShenGong", 2005, "北冥神功", "逍遥派顶层武学，相传逍遥子年轻时游历极北冥海，参悟庄周逍遥游，身感其宏，翌日便创出此武学。以大开大合之招起势，其力倍增，其势难档，无招出其右，固冠以神字。", "大面积追加内功伤害", "普攻之后一定几率", "开场前3回合，我方随机2区武学进行普攻时，有<color=#f6f32c>30%/40%/50%</color>概率对目标所在区的相邻区再次发动内功攻击，伤害率为普攻的<color=#457ac2>30%/90%/180%</color>", 2, 4, 5, new List<int> { 5, 7, 9 }, 15, 100, new List<int> { 20011, 20012, 20013 }));
		m_kAllObject.Add(2002, new Config_Skill_Object(2002, "TianShanLiuYangZhang", "skilltext", "TianShanLiuYangZhang", 2002, "天山六阳掌", "逍遥派高深掌法，此掌法得易经二阳之数，运行时，双手并用不同招式，难破难守。讲究身随掌动，力随身动；双掌同出，一招毙敌人。", "追加多段内功伤害", "普攻之后一定几率", "有<color=#f6f32c>35%</color>几率，普攻后，对敌方全区随机目标进行5次伤害率为<color=#457ac2>10%/44%/88%</color>的内功攻击", 2, 2, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 20021, 20022, 20023 }));
		m_kAllObject.Add(2003, new Config_Skill_Object(2003, "LingBoWeiBu", "skilltext", "LingBoWeiBu", 2003, "凌波微步", "逍遥派身法绝学，以易经六十四卦为基础，延伸出万般变化的踏步换位的身法，江湖上能与之相比的身法寥寥无几。", "封穴强袭", "前置效果", "以该武学所在区所有武学无法发动主动技能为代价，使该区所有武学普攻伤害增加<color=#ffffff>9%/35%/70%</color>", 2, 4, 3, new List<int> { 3, 5, 7 }, 13, 40, new List<int> { 20031, 20032, 20033 }));
		m_kAllObject.Add(2004, new Config_Skill_Object(2004, "TianShanZheMeiShou", "skilltext", "TianShanZheMeiShou", 2004, "天山折梅手", "逍遥派顶级擒拿掌法，融合掌法和擒拿，讲究力穷而劲未穷，手急而眼更快。出手折梅枝，香凝花未散。", "追加招式伤害，并封技能", "普攻之后一定几率", "有<color=#f6f32c>40%</color>几率，普攻后，对目标所在区再次发动伤害为攻击的<color=#c51802>46%/184%/368%</color>的招式攻击，并使其不能发动技能持续1回合", 2, 6, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 20041, 20042, 20043 }));
		// Mirrors key 2001: this record's fifth argument is 2001 while its key and final list use
		// 2005.
		m_kAllObject.Add(2005, new Config_Skill_Object(2005, "XiaoWuXiangGong", "skilltext", "XiaoWuXiangGong", 2001, "小无相功", "逍遥派绝学，无形着象，无迹可寻，此功法以小微著称，小则无形可查，微则变化万般；已他人之功法破他人之功法，可谓妙哉！", "追加内功伤害，并降其攻击", "前置效果", "有<color=#f6f32c>50%</color>几率，普攻后，对目标所在区再次发动伤害为攻击的<color=#457ac2>42%/167%/334%</color>的内功攻击，并使该区域所有武功攻击力降低<color=#219b0d>5%/10%/15%</color>，持续2回合", 2, 2, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 20051, 20052, 20053 }));
		m_kAllObject.Add(2006, new Config_Skill_Object(2006, "GuiXiGong", "skilltext", "GuiXiGong", 2006, "龟息功", "逍遥派入定身法，潜心、潜息、真定、出定；循序渐进，使自身达到无我境界，便可突破自身局限，境界大成者，以守为攻，难逢敌招。", "引导伤害并减伤", "前置效果", "开场前2回合引导所有伤害归于自身，并使自身所受伤害降低<color=#ffffff>10%/41%/82%</color>", 2, 1, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 20061, 20062, 20063 }));
		// For ids below 1000000, the first integer after the effect text matches the thousands
		// digit of the key. Here that is 3 for 3001, and the same holds from 1 for the 1000s
		// through 6 for the 6000s.
		m_kAllObject.Add(3001, new Config_Skill_Object(3001, "LuoHanQuan", "skilltext", "LuoHanQuan", 3001, "罗汉拳", "少林寺所创拳法，化十八罗汉之姿为招式，讲究隔、迫、冲、闪、点、举、压、钩、抄、抛诸多变化，是少林寺弟子入门必学武功之一。", "主动大面积招式伤害，并自损", "一定几率发动", "有<color=#f6f32c>30%</color>几率，准备1回合后，随机2区发动伤害率为<color=#c51802>40%/162%/323%</color>的招式攻击，发动后该武学所在区所有武学本回合伤害降低<color=#ffffff>50%</color>", 3, 5, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 30011, 30012, 30013 }));
		m_kAllObject.Add(3002, new Config_Skill_Object(3002, "JinGangZhang", "skilltext", "JinGangZhang", 3002, "金刚掌", "少林达摩院所研掌法，以刚猛霸道著称，掌起风至，掌落风息，如诸天金刚般猛烈，以力破百招，以强不可敌。", "招式反伤", "前置效果", "该武学所在区所有武学获得反击效果：伤害率为普攻的<color=#ffffff>15%/58%/116%</color>", 3, 1, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 30021, 30022, 30023 }));
		m_kAllObject.Add(3003, new Config_Skill_Object(3003, "LongZhuaShou", "skilltext", "LongZhuaShou", 3003, "龙爪手", "少林绝技之一，形如龙爪之锋，势如龙爪之威，力求狠辣，不求多变。探、爪、破，凡爪所及皆能被破，为少林少有的霸道狠毒武学。", "主动大面积暴走", "一定几率发动", "有<color=#f6f32c>20%/25%/40%</color>几率，准备1回合后，使敌方随机2区走火入魔攻击不分敌我，持续2回合", 3, 4, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 30031, 30032, 30033 }));
		m_kAllObject.Add(3004, new Config_Skill_Object(3004, "DuoLuoYeZhi", "skilltext", "DuoLuoYeZhi", 3004, "多罗叶指", "少林达摩院所研指法，出指迅捷，霸道无比，透指伤敌，讲究十指连点波罗花开，非雄厚内功者不可强行使用。", "主动多段招式伤害，并不断增伤", "一定几率发动", "有<color=#f6f32c>50%</color>几率，准备1回合，对敌方随机目标进行7次伤害率为<color=#c51802>5%/21%/42%</color>的招式攻击，每次伤害递增<color=#ffffff>1%/5%/10%</color>", 3, 2, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 30041, 30042, 30043 }));
		m_kAllObject.Add(3005, new Config_Skill_Object(3005, "XiSuiJing", "skilltext", "XiSuiJing", 3005, "洗髓经", "少林达摩祖师所创，参悟易经所悟；洗髓易筋，神、物、我为一体，乃是炼体强身的高级功法。大成者老年少体，筋强气盛！", "每回合增加伤害", "前置效果", "该武学所在区开场获得增伤<color=#ffffff>2%/8%/15%</color>的效果，每回合递增<color=#ffffff>2%/8%/15%</color>", 3, 4, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 30051, 30052, 30053 }));
		m_kAllObject.Add(3006, new Config_Skill_Object(3006, "JinGangBuHuai", "skilltext", "JinGangBuHuai", 3006, "金刚不坏", "少林绝学至强武功，也是少林最难练习的武学，习此武学需经千锤百炼；运行武学时体表金黄真气，如降世金刚，身坚如铁，不可摧毁。", "每回合减少受伤", "前置效果", "该武学所在区开场获得减伤<color=#ffffff>2%/8%/15%</color>的效果，每回合递增<color=#ffffff>2%/8%/15%</color>", 3, 1, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 30061, 30062, 30063 }));
		m_kAllObject.Add(4001, new Config_Skill_Object(4001, "ZhaoShiChangQuan", "skilltext", "ZhaoShiChangQuan", 4001, "赵氏长拳", "丐帮武学，赵氏独创长拳，讲究手快、眼锐、身灵、步稳、精沛、气沉、力达，独特的攻防互换其实成为丐帮最常见的武学。", "主动大面积招式伤害，并削弱", "一定几率发动", "有<color=#f6f32c>30%</color>概率，准备1回合后，对敌方随机2区进行1次伤害为<color=#c51802>29%/116%/231%</color>的招式攻击，使其技能伤害降低<color=#ffffff>5%/10%/15%</color>，持续1回合", 4, 5, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 40011, 40012, 40013 }));
		m_kAllObject.Add(4002, new Config_Skill_Object(4002, "LianHuaZhang", "skilltext", "LianHuaZhang", 4002, "莲花掌", "丐帮武学独门武学，此掌法讲究易柔克刚，千转百回，旁观者见双手如莲花开罗，故名莲花掌，丐帮高级弟子能得长老相授。", "主动招式片伤，并恢复", "一定几率发动", "有<color=#f6f32c>40%</color>概率，对敌方随机1区进行一次伤害为<color=#457ac2>32%/127%/254%</color>内功攻击，并使自身所在区恢复<color=#219b0d>15/60/120</color>气量", 4, 2, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 40021, 40022, 40023 }));
		m_kAllObject.Add(4003, new Config_Skill_Object(4003, "QinLongGong", "skilltext", "QinLongGong", 4003, "擒龙功", "丐帮独门武学，原为丐帮弟子行走江湖，擒蛇拿蟒的功法。后经专研为强劲的锁敌封喉的功法，且改名为擒龙功。", "后手大面积点穴", "前置效果", "有<color=#f6f32c>10%/36%/72%</color>概率，第3回合开始，敌方随机2区无法发动普通攻击，持续3回合", 4, 4, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 40031, 40032, 40033 }));
		m_kAllObject.Add(4004, new Config_Skill_Object(4004, "XiaoYaoYou", "skilltext", "XiaoYaoYou", 4004, "逍遥游", "丐帮绝学，醉时梦蝶醒时酒，物我两忘任逍遥。此绝学讲究的是物我两无，循天法道。初创取名逍遥醉拳，后落魄书生改名为逍遥游。", "免控，使敌受损并吸能", "前置效果", "开场前2回合，免疫一切控制。使敌方随机1区所有伤害降低<color=#ffffff>10%/38%/75%</color>，吸取其防御力<color=#219b0d>7/25/50</color>点到自身所在区，持续2回合", 4, 4, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 40041, 40042, 40043 }));
		m_kAllObject.Add(4005, new Config_Skill_Object(4005, "DaGouBaJue", "skilltext", "DaGouBaJue", 4005, "打狗八绝", "丐帮绝学，为历代帮主互授。八式三十六招，绊、劈、缠、戳、挑、引、封、转。此功法丐帮打狗阵的前身，为丐帮阵帮之武功。", "主动使敌大面积受损，并持续受伤", "一定几率发动", "有<color=#f6f32c>35%</color>概率，使敌方随机2区造成所有伤害降低<color=#ffffff>5%/20%/40%</color>，持续2回合，期间发动任意技能都会受到<color=#457ac2>10%/40%/82%</color>的内功伤害", 4, 6, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 40051, 40052, 40053 }));
		m_kAllObject.Add(4006, new Config_Skill_Object(4006, "XiangLongZhangFa", "skilltext", "XiangLongZhangFa", 4006, "降龙掌法", "丐帮顶级武学，以强猛取胜，每掌都有排上倒海之势，以最强的威力攻击敌人，破其攻势，敌者慌乱回防，破绽百出。便少有能敌此掌法的武学。", "主动大面积招式伤害，并可能连续施展", "一定几率发动", "有<color=#f6f32c>40%</color>几率，准备1回合后，对敌方随机2区进行一次伤害为<color=#c51802>24%/93%/186%</color>的招式攻击，且有<color=#f6f32c>6%/25%/50%</color>几率，下一回合无需准备，直接发动", 4, 3, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 40061, 40062, 40063 }));
		m_kAllObject.Add(5001, new Config_Skill_Object(5001, "DuanShiJianFa", "skilltext", "DuanShiJianFa", 5001, "段氏剑法", "大理段氏独创剑法，大开大合，进退有方，进攻井然有序，防守有条无紊，剑法练习更是心境的锻炼。大理弟子必习剑法。", "主动招式片伤，并使敌受损", "一定几率发动", "有<color=#f6f32c>30%</color>几率，对敌方随机1区造成<color=#c51802>24%/95%/188%</color>的招式伤害，使其普通攻击伤害降低<color=#ffffff>5%/10%/15%</color>，持续1回合", 5, 3, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 50011, 50012, 50013 }));
		m_kAllObject.Add(5002, new Config_Skill_Object(5002, "DuanShiWuBuQuan", "skilltext", "DuanShiWuBuQuan", 5002, "段氏五步拳", "大理基础拳法，共五式，起、扑、挡、突、封。每式走一步，故称五步拳，拳法讲究小中见大，步步变化。", "追加招式片伤，并使敌束缚", "普攻之后一定几率", "有<color=#f6f32c>35%</color>概率，普攻后对目标所在区再次发动伤害为<color=#c51802>42%/171%/342%</color>的招式攻击，并使其束缚无法发动追击技能，持续2回合", 5, 5, 2, new List<int> { 2, 4, 6 }, 12, 40, new List<int> { 50021, 50022, 50023 }));
		m_kAllObject.Add(5003, new Config_Skill_Object(5003, "ChunYangHuTi", "skilltext", "ChunYangHuTi", 5003, "纯阳护体", "大理绝学，讲究动静结合，内外双修，长期锤炼身体，达到周身护体，可防寻常暗器偷袭，大理皇室必学功法。", "护穴减伤", "前置效果", "该武学所在区受到内功攻击时伤害减少，第一回合减少<color=#ffffff>10%/42%/84%</color>、第二回合减少<color=#ffffff>5%/28%/56%</color>，第三回合减少<color=#ffffff>2%/14%/28%</color>", 5, 1, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 50031, 50032, 50033 }));
		m_kAllObject.Add(5004, new Config_Skill_Object(5004, "YiYangZhi", "skilltext", "YiYangZhi", 5004, "一阳指", "大理传世绝学，讲究力出无痕，力着一点，近可贴身寻穴，远可蜻蜓点水，一中即离，一击而退，乃克敌保身无上指法。", "追加内功片伤", "普攻之后一定几率", "有<color=#f6f32c>40%</color>几率，普攻后对目标所在区再次发动伤害为<color=#457ac2>48%/195%/390%</color>的内功攻击", 5, 2, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 50041, 50042, 50043 }));
		m_kAllObject.Add(5005, new Config_Skill_Object(5005, "LiuMaiShenJian", "skilltext", "LiuMaiShenJian", 5005, "六脉神剑", "大理皇室秘技，集周身六大经脉，聚气指尖，内力激发，隔空破敌。乃顶级剑气功法，以无剑胜有剑，难防难守，取名神剑。", "主动破防，并持续内功伤害", "前置效果", "有<color=#f6f32c>30%</color>几率，使敌方随机1区所有防御降为0，持续1回合，使其下一次行动前受到一次伤害为<color=#457ac2>36%/144%/288%</color>的内功攻击", 5, 3, 4, new List<int> { 4, 6, 8 }, 14, 80, new List<int> { 50051, 50052, 50053 }));
		m_kAllObject.Add(5006, new Config_Skill_Object(5006, "KuRongChanGong", "skilltext", "KuRongChanGong", 5006, "枯荣阐功", "大理皇室绝学，传闻乃大理开国皇帝所创，功法佛学，讲究常与无常、乐与无乐、我与无我、净与无净，一枯一荣世间百态。此武学深奥晦涩，少有人能习得其精髓。", "禁疗连击", "前置效果", "第<color=#ffffff>5/4/3</color>回合开始，以该武学所在区禁疗为代价，使所在区获得连击效果，直至战斗结束", 5, 4, 5, new List<int> { 5, 7, 9 }, 15, 100, new List<int> { 50061, 50062, 50063 }));
		// The 6000 group holds only two records, 6001 and 6002. A lookup of 6003 through 6006
		// returns null from Get rather than a record.
		m_kAllObject.Add(6001, new Config_Skill_Object(6001, "YuHunHuiChunShou", "skilltext", "YuHunHuiChunShou", 6001, "御魂回春手", "苗疆异术，能受伤虚弱无力之人，片刻气力暴增，旁人观之无恙。其功法非中原江湖常见，旁人不得其究。见闻者述：神技也，问异香，然气回力沛。", "主动大面积恢复", "一定几率发动", "有<color=#f6f32c>40%</color>几率释放技能，为己方随机2区域回复<color=#219b0d>16/62/125</color>点气量", 6, 4, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 60011, 60012, 60013 }));
		m_kAllObject.Add(6002, new Config_Skill_Object(6002, "ZhenHunGun", "skilltext", "ZhenHunGun", 6002, "震魂棍", "闻人哭独创武学，断臂前闻人哭所使棍法，但未得其名，其棍法力穷威猛，强接此招，双臂发麻，身呆神讷，如同魂魄惊走，故江湖赐名震魂。", "主动内功片伤并禁疗", "一定几率发动", "有<color=#f6f32c>40%</color>几率，对随机1区发动伤害为<color=#457ac2>39%/155%/310%</color>的内功攻击，并使其无法恢复气量持续1轮", 6, 5, 3, new List<int> { 3, 5, 7 }, 13, 60, new List<int> { 60021, 60022, 60023 }));
		// Starts the 1000000–1000005 block. Unlike the combat records, these all share the final
		// list {10000001, 10000002, 10000003} instead of one derived from their own key. This
		// first one passes 10 where the record at the same position in the next line has 11.
		m_kAllObject.Add(1000000, new Config_Skill_Object(1000000, "MuRenZhuangD", "skilltext", "MuRenZhuangD", 1000000, "新手木人桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "入门习武者练习对象（仅可用于研武消耗，不可用于战斗）", 1, 3, 1, new List<int> { 1, 3, 5 }, 10, 5, new List<int> { 10000001, 10000002, 10000003 }));
		// From here on, the fifth argument is 1000000 for each record rather than its own key. The
		// second and fourth strings repeat "MuRenZhuang" across 1000001–1000005, so those strings
		// cannot serve as unique lookups. Only the dictionary key tells these records apart.
		m_kAllObject.Add(1000001, new Config_Skill_Object(1000001, "MuRenZhuang", "skilltext", "MuRenZhuang", 1000000, "坚硬木人桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "习武者练习对象（仅可用于研武消耗，不可用于战斗）", 3, 3, 1, new List<int> { 1, 3, 5 }, 11, 20, new List<int> { 10000001, 10000002, 10000003 }));
		// The first integer after the effect text varies across this block (3, 2, 5, 4, 6 from
		// 1000001 to 1000005), so it does not follow the thousands-digit pattern of the combat
		// ids.
		m_kAllObject.Add(1000002, new Config_Skill_Object(1000002, "MuRenZhuang", "skilltext", "MuRenZhuang", 1000000, "灵活木人桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "老练习武者练习对象（仅可用于研武消耗，不可用于战斗）", 2, 3, 1, new List<int> { 1, 3, 5 }, 12, 40, new List<int> { 10000001, 10000002, 10000003 }));
		m_kAllObject.Add(1000003, new Config_Skill_Object(1000003, "MuRenZhuang", "skilltext", "MuRenZhuang", 1000000, "灵动木人桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "老练习武者练习对象（仅可用于研武消耗，不可用于战斗）", 5, 3, 1, new List<int> { 1, 3, 5 }, 13, 60, new List<int> { 10000001, 10000002, 10000003 }));
		m_kAllObject.Add(1000004, new Config_Skill_Object(1000004, "MuRenZhuang", "skilltext", "MuRenZhuang", 1000000, "披甲木人桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "老练习武者练习对象（仅可用于研武消耗，不可用于战斗）", 4, 3, 1, new List<int> { 1, 3, 5 }, 14, 80, new List<int> { 10000001, 10000002, 10000003 }));
		m_kAllObject.Add(1000005, new Config_Skill_Object(1000005, "MuRenZhuang", "skilltext", "MuRenZhuang", 1000000, "梅花桩", "三日不练桩，习武全部荒。江湖习武者练习对象。", "仅用研武消耗", "仅用研武消耗", "老练习武者练习对象（仅可用于研武消耗，不可用于战斗）", 6, 3, 1, new List<int> { 1, 3, 5 }, 15, 100, new List<int> { 10000001, 10000002, 10000003 }));
	}

	/// <summary>
	/// Looks up one record by id. It does not create, copy or cache anything beyond what the
	/// constructor already built. Get(1001) returns the record added first, while Get(1007) or
	/// Get(0) returns null because those keys were never added.
	/// </summary>
	public Config_Skill_Object Get(int kID)
	{
		// Starts as null so that the value returned on a failed lookup is explicitly null.
		Config_Skill_Object kObject = null;
		// TryGetValue does one hash lookup and reports absence through its bool result instead of
		// throwing KeyNotFoundException, as the indexer would. A missing id therefore ends in a
		// null result rather than an exception.
		if (!m_kAllObject.TryGetValue(kID, out kObject))
		{
			// Callers must check for null before using the result, since any id outside the 38
			// keys arrives here.
			return null;
		}
		// Returns the same object held in the dictionary, so changes a caller makes to it are seen
		// by every later Get for that id.
		return kObject;
	}
}
