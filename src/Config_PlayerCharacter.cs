/*
 * Holds a fixed table of playable characters, keyed by integer ID, built in code and reached
 * through a shared instance that is created on first use. Reading Instance the first time runs the
 * constructor, which fills m_kAllObject with one Config_PlayerCharacter_Object per row from an
 * object array, and later reads return that same instance. Callers then look rows up with Get,
 * which returns null for unknown IDs instead of throwing. Nothing here reads files, so changing a
 * character means editing the constructor's rows.
 */
using System.Collections.Generic;
using Common;

public class Config_PlayerCharacter
{
	/// <summary>
	/// Stays null until Instance is first read. If the constructor throws, it is never assigned, so
	/// the next read tries to build the table again and fails the same way.
	/// </summary>
	private static Config_PlayerCharacter m_kInstance;
	public static Config_PlayerCharacter Instance
	{
		get
		{
			// The ?? assignment runs the constructor only while m_kInstance is null, and it
			// returns the stored object on every later call.
			return m_kInstance ?? (m_kInstance = new Config_PlayerCharacter());
		}
	}
	
    /// <summary>
    /// key:iID value:Config_PlayerCharacter_Object
    /// 武侠角色表
    /// </summary>
    public readonly Dictionary<int, Config_PlayerCharacter_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacter_Object>();

	/// <summary>
	/// Because this constructor is public, new Config_PlayerCharacter() builds a fresh, independent
	/// table that Instance never sees, so code that should share data must go through Instance.
	/// Each row goes in with Dictionary.Add, which throws ArgumentException on a key that is
	/// already present, so a repeated ID aborts construction.
	/// </summary>
	public Config_PlayerCharacter()
	{
		// Each row is a 22-element object array handed to Config_PlayerCharacter_Object, whose
		// constructor decides how the positions map to fields, so the order and types of the
		// values must match what it expects. In every row the first element repeats the dictionary
		// key, and the second runs from 1 to 16 in row order. The seventh value is always between
		// 1 and 14 and the eighth is always 10001. Both are keys in the head-icon and frame tables
		// alongside.
		m_kAllObject.Add(1001, new Config_PlayerCharacter_Object(new object[] {1001, 1, "xiaoyao_SkeletonData", "Comment_pic_kuainan", "male_zhu_SkeletonData", "Voice_hero_lxc_1", 4,10001,"HalfBody_XY_kuainan","Dialogue_XY_kuainan_duihua","Action_KuaiNan","陆星驰",2,"Hero_describe_kuainan","Hero_texing1",100101,100104,100105, 100106,"所有武学内功攻击+5%，【逍遥】内功伤害+5%；【守】路数武功防御+30。","逍遥派掌门逍遥子的独子，容貌英俊，性情直率爽朗。生母是名动京师的歌伎，在陆星驰五岁时身亡，死因不明，逍遥门内众说纷纭，他因此和父亲日渐生疏，但十分宠爱小师妹陆烟烟。陆星驰于武道天分极高，却极易冲动，好逞一时之快，尤好酒后与人作赌许诺，但也一诺千金、言出必行。江湖人有言：“千金虽重，不及星驰一诺。”三个月前，关外神秘人入侵中原，武林盟向各派侠少发出英雄帖，陆星驰也是其中之一。" ,3001}));
		m_kAllObject.Add(1002, new Config_PlayerCharacter_Object(new object[] {1002, 2, "qingcheng_SkeletonData", "Comment_pic_nvjian", "female_zhu_SkeletonData", "Voice_hero_myz_1", 3,10001,"HalfBody_QC_nvjian","Dialogue_QC_nvjian_duihua","Action_NvJian","穆云真",1,"Hero_describe_nvjian","Hero_texing2",100201,100204,100205, 100206,"所有武学攻击+3%，【青城】武功受到伤害降低5%；所有【辅】每回合回复15点气量。","青城派大师姐，藏羌混血、名门之后。她武功高强，性格冷淡不易亲近，但对门下弟子一视同仁，深受同门敬爱，身负一派之望。因姿容秀丽、气质绝俗，穆云真行走江湖以来，向她心存爱慕行者甚多，但她心有所系，曾经沧海难为水，对狂蜂浪蝶一向不假辞色。三个月前，关外神秘人屠戮青城满门，穆云真因在外游历得以幸免。五大派的请帖已发到她手中，她立誓要夺得魁首、学会五派绝学，好为师门复仇！" ,3002}));
		m_kAllObject.Add(1003, new Config_PlayerCharacter_Object(new object[] {1003, 3, "gaibangzhanglao_SkeletonData", "Comment_pic_zhanglao", "zhanglao_zhu_SkeletonData", "Voice_hero_htp_1", 1,10001,"HalfBody_GB_ZhangLao","Dialogue_GB_zhanglao_duihua","Action_ZhangLao","何太平",4,"Hero_describe_zhanglao","Hero_texing3",100301,100304,100305, 100306,"所有武学招式攻击+5%，【丐帮】受到技能伤害降低10%，【平】伤害+7%","丐帮九袋长老，年高德劭，久经江湖沉浮。性情看似嘻笑怒骂，实则心思缜密、爱惜人才，是丐帮帮主之下第一话事人。何太平极擅轻功、棍法，游荡江湖时常穿一身破衣烂衫，他怀揣酒壶、手持桃木杖，醒时向行人讨钱买酒，醉后便以天为被、以地为床，趁兴高唱莲花落。关外神秘人来势汹汹，扬言要踏平中原武林，丐帮亦不能置身事外，何太平已拿到英雄帖，启程赶赴英雄会。" ,3003}));
		m_kAllObject.Add(1004, new Config_PlayerCharacter_Object(new object[] {1004, 4, "gaibangzhengtai_SkeletonData", "Comment_pic_zhengtai", "hexiaofang_SkeletonData", "Voice_hero_hxf_1", 2,10001,"HalfBody_GB_zhengtai","Dialogue_GB_zhengtai","Action_ZhangLao","何小放",4,"Hero_describe_zhengtai","Hero_texing4",130106,120601,120602, 300101,"所有武学招式防御+15。敌方受到内功伤害+8%，所有【离】武学普攻伤害+12%","丐帮分舵舵主。本名齐小放，镇江木匠之子，但六岁那年因水灾父母双亡，以童稚之龄孤身上路，到抚州投亲，抚州的叔父待他视如己出，但不到半年，叔父被卷入江湖争斗惨死，齐小放毅然拜入丐帮何太平门下，改名何小放。因年少经历坎坷，养成睚眦必报的品性，擅长结交三教九流，于机关巧技天赋极高，年纪轻轻便成为分舵舵主。关外神秘人挑衅中原，丐帮收到两封英雄帖，谁能夺得英雄会魁首，谁便有机会成为五派英雄，何小放主动请缨，想趁此时机，将机关术发扬光大。" ,3004}));
		m_kAllObject.Add(1005, new Config_PlayerCharacter_Object(new object[] {1005, 5, "xiaoyaoxiaoshimei_SkeletonData", "Comment_pic_xiaoshimei", "luyanyan_zhu_SkeletonData", "Voice_hero_lyy_1", 10,10001,"HalfBody_XY_xiaoshimei","Dialogue_XY_xiaoshimei","Action_ZhangLao","陆烟烟",2,"Hero_describe_xiaoshimei","Hero_texing5",130105,120501,120502, 300105,"所有武功内功防御+15点。【逍遥】内功防御+3%招式防御+2%。【离】武功防御+30","生逢乱世，在襁褓中被父母抛弃，万幸被逍遥派掌门逍遥子收为弟子，得名陆烟烟，于暗器一道极有天分，堪称门内第一人。性情娇憨可爱、古灵精怪，贪财又好玩耍，常对同门做一些无伤大雅的恶作剧。她入门一十四载，从未出过山门，期望和大师兄同行游历。关外神秘人屠戮青城派后，武林盟发出数封英雄帖召集侠少共商大事，逍遥派得其中之二，门内商议之后，同意陆烟烟赴会。" ,3005}));
		// For keys 1006 to 1009 the last value runs 3008, 3009, 3006, 3007, so it does not follow
		// the key order and must be set by hand in each row.
		m_kAllObject.Add(1006, new Config_PlayerCharacter_Object(new object[] {1006, 6, "zhongyuanyiren_SkeletonData", "Comment_pic_wenrenku", "zhongyuanyiren_zhu_SkeletonData", "Voice_hero_wrk_1", 11,10001,"HalfBody_SR_wenrenku","Dialogue_SR_wenrenku","Action_ZhangLao","闻人哭",6,"Hero_describe_wenrenku","Hero_texing6",130103,120101,120102, 300104,"所有武功速度+5点，招式攻击+4%。【散人】招式伤害+12%。【平】攻击+5%","真名不知，身世未解，年龄成谜，武学自成一派。此人喜怒无常、性情乖张，是江湖中排名第一的杀手。作风亦正亦邪，能为稚子所一语夜奔千里，诛杀大奸大恶；也能为千两黄金，刺杀德高望重的武林名宿。因他出道十五载，杀人只有一次失手，所练武学又极其怪异，练成后面容发青、如同死尸，所到之处，必闻悲泣，他自号“闻人哭”，江湖人则敬畏地称他“青面无常”。关外神秘人发难，中原武林告急，五派发出英雄帖举办英雄大会，不论出身如何，尽可一较长短，闻人哭已拿到请帖。" ,3008}));
		m_kAllObject.Add(1007, new Config_PlayerCharacter_Object(new object[] {1007, 7, "miaojiangshaonv_SkeletonData", "Comment_pic_miaojiangnv", "miaojiangshaonv_zhu_SkeletonData", "Voice_hero_am_1", 12,10001,"HalfBody_SR_miaojiangnv","Dialogue_SR_miaojiangnv","Action_ZhangLao","阿妙",6,"Hero_describe_miaojiangnv","Hero_texing7",130104,120201,120202, 300106,"所有武功速度+8点。【散人】招式伤害+12%。【辅】伤害提高7%","苗疆的饲蛇少女，汉名阿妙，是黑苗后代。本幽居山中无忧无虑，十六岁那年在陷阱中救下一名中原剑客，被对方花言巧语所迷，错付芳心被偷走情蛊，阿妙追到中原夺回情蛊，从此立誓不嫁，专杀天下负心者。无门无派，是江湖散人，武艺稀松平常，但控蛇之术天下无双，所饲银环蛇毒性极烈、沾之则死，江湖人送“银蛇姬”之名。为对抗关外神秘人，五派举办英雄大会，除五派弟子，江湖散人亦可赴会，夺取魁首学得五派绝学，阿妙也收到了请帖。" ,3009}));
		m_kAllObject.Add(1008, new Config_PlayerCharacter_Object(new object[] {1008, 8, "dalihuangzi_SkeletonData", "Comment_pic_huangzi", "dalihuangzi_zhu_SkeletonData", "Voice_hero_dfy_1", 13,10001,"HalfBody_DL_dalihuangzi","Dialogue_DL_huangzi","Action_ZhangLao","段拂衣",5,"Hero_describe_huangzi","Hero_texing8",130101,120401,120402, 300103,"所有武功招式攻击和招式防御+9点。【大理】招式伤害+7%。【辅】武功攻击+5%","出身大理皇族，容貌俊美、性情挑剔，既擅刀剑暗器，也解经史子集。因段拂衣常着一身白衣，轻功高妙如凌风踏云，江湖人送他“鹤公子”之名。他及冠之岁游历江南，深爱此地胜景，重金在姑苏十里莲塘置下别苑，并亲笔题下门联“一生唯愿花间醉，万古风流入此杯”。一年前，段拂衣与青城派的穆云真偶得一面之缘，从此情根深种，将莲塘别苑更名为“留云居”。关外神秘人于数月前屠戮青城，段拂衣得知穆云真平安无事、即将前往武林大会，也立刻动身赴会。" ,3006}));
		m_kAllObject.Add(1009, new Config_PlayerCharacter_Object(new object[] {1009, 9, "jueming_SkeletonData", "Comment_pic_jueming", "jueming_zhu_SkeletonData", "Voice_hero_jm_1", 14,10001,"HalfBody_SL_jueming","Dialogue_SL_jueming","Action_ZhangLao","觉明",3,"Hero_describe_jueming","Hero_texing9",130102,120301,120302, 300102,"所有武功防御+8点。【少林】受到伤害50%回复24点气量。【撩】武功普攻伤害+15%。","少林达摩堂堂主。俗名魏朗，本是嵩山下魏姓农户之子，但生有佛缘，两岁时他随父母入少林进香，他眼望如来金像，微笑连念“我佛”，被主持子渡禅师收为弟子，从此了绝俗缘，法号觉明。他性情慈悲为怀、刚正不阿，于武一道是天纵之才，舞勺之岁便练成少林绝技金钟罩，而立之年更是于门中大比，力挫一众同门，成为少林有史以来年纪最轻的达摩堂首席。关外神秘人屠戮青城的消息近日传到少林，方丈禅师收到五派同盟的英雄帖，觉明自请出战，决意铲除邪魔外道。" ,3007}));
		// The rows from here on use six-digit keys starting at 100004, with no rows for 100001 to
		// 100003. They put 1000 in all four positions where the first nine rows hold distinct
		// numbers. They also repeat the two long texts and the last value of an earlier row; for
		// example, 100004 carries the same texts and 3003 as 1003.
		m_kAllObject.Add(100004, new Config_PlayerCharacter_Object(new object[] {100004, 10, "gaibangzhanglao_SkeletonData", "Comment_pic_zhanglao", "male_zhu_SkeletonData", "Voice_hero_htp_1", 5,10001,"HalfBody_GB_ZhangLao","Dialogue_GB_zhanglao_duihua","Action_ZhangLao","侠客1",1,"Hero_describe_nvjian","Hero_texing2",1000,1000,1000, 1000,"所有武学招式攻击+5%，【丐帮】受到技能伤害降低10%，【平】伤害+7%","丐帮九袋长老，年高德劭，久经江湖沉浮。性情看似嘻笑怒骂，实则心思缜密、爱惜人才，是丐帮帮主之下第一话事人。何太平极擅轻功、棍法，游荡江湖时常穿一身破衣烂衫，他怀揣酒壶、手持桃木杖，醒时向行人讨钱买酒，醉后便以天为被、以地为床，趁兴高唱莲花落。关外神秘人来势汹汹，扬言要踏平中原武林，丐帮亦不能置身事外，何太平已拿到英雄帖，启程赶赴英雄会。" ,3003}));
		m_kAllObject.Add(100005, new Config_PlayerCharacter_Object(new object[] {100005, 11, "gaibangzhengtai_SkeletonData", "Comment_pic_zhengtai", "female_zhu_SkeletonData", "Voice_hero_hxf_1", 6,10001,"HalfBody_GB_zhengtai","Dialogue_GB_zhengtai","Action_ZhangLao","侠客2",1,"Hero_describe_nvjian","Hero_texing2",1000,1000,1000, 1000,"所有武学招式防御+15。敌方受到内功伤害+8%，所有【离】武学普攻伤害+12%","丐帮分舵舵主。本名齐小放，镇江木匠之子，但六岁那年因水灾父母双亡，以童稚之龄孤身上路，到抚州投亲，抚州的叔父待他视如己出，但不到半年，叔父被卷入江湖争斗惨死，齐小放毅然拜入丐帮何太平门下，改名何小放。因年少经历坎坷，养成睚眦必报的品性，擅长结交三教九流，于机关巧技天赋极高，年纪轻轻便成为分舵舵主。关外神秘人挑衅中原，丐帮收到两封英雄帖，谁能夺得英雄会魁首，谁便有机会成为五派英雄，何小放主动请缨，想趁此时机，将机关术发扬光大。" ,3004}));
		m_kAllObject.Add(100006, new Config_PlayerCharacter_Object(new object[] {100006, 12, "xiaoyaoxiaoshimei_SkeletonData", "Comment_pic_xiaoshimei", "zhanglao_zhu_SkeletonData", "Voice_hero_lyy_1", 7,10001,"HalfBody_XY_xiaoshimei","Dialogue_XY_xiaoshimei","Action_ZhangLao","侠客3",2,"Hero_describe_zhanglao","Hero_texing3",1000,1000,1000, 1000,"所有武功内功防御+15点。【逍遥】内功防御+3%招式防御+2%。【离】武功防御+30","生逢乱世，在襁褓中被父母抛弃，万幸被逍遥派掌门逍遥子收为弟子，得名陆烟烟，于暗器一道极有天分，堪称门内第一人。性情娇憨可爱、古灵精怪，贪财又好玩耍，常对同门做一些无伤大雅的恶作剧。她入门一十四载，从未出过山门，期望和大师兄同行游历。关外神秘人屠戮青城派后，武林盟发出数封英雄帖召集侠少共商大事，逍遥派得其中之二，门内商议之后，同意陆烟烟赴会。" ,3005}));
		m_kAllObject.Add(100007, new Config_PlayerCharacter_Object(new object[] {100007, 13, "zhongyuanyiren_SkeletonData", "Comment_pic_wenrenku", "hexiaofang_SkeletonData", "Voice_hero_wrk_1", 5,10001,"HalfBody_SR_wenrenku","Dialogue_SR_wenrenku","Action_ZhangLao","草莽1",3,"Hero_describe_kuainan","Hero_texing1",1000,1000,1000, 1000,"所有武功速度+5点，招式攻击+4%。【散人】招式伤害+12%。【平】攻击+5%","真名不知，身世未解，年龄成谜，武学自成一派。此人喜怒无常、性情乖张，是江湖中排名第一的杀手。作风亦正亦邪，能为稚子所一语夜奔千里，诛杀大奸大恶；也能为千两黄金，刺杀德高望重的武林名宿。因他出道十五载，杀人只有一次失手，所练武学又极其怪异，练成后面容发青、如同死尸，所到之处，必闻悲泣，他自号“闻人哭”，江湖人则敬畏地称他“青面无常”。关外神秘人发难，中原武林告急，五派发出英雄帖举办英雄大会，不论出身如何，尽可一较长短，闻人哭已拿到请帖。" ,3008}));
		m_kAllObject.Add(100008, new Config_PlayerCharacter_Object(new object[] {100008, 14, "miaojiangshaonv_SkeletonData", "Comment_pic_miaojiangnv", "male_zhu_SkeletonData", "Voice_hero_am_1", 6,10001,"HalfBody_SR_miaojiangnv","Dialogue_SR_miaojiangnv","Action_ZhangLao","草莽2",4,"Hero_describe_nvjian","Hero_texing2",1000,1000,1000, 1000,"所有武功速度+8点。【散人】招式伤害+12%。【辅】伤害提高7%","苗疆的饲蛇少女，汉名阿妙，是黑苗后代。本幽居山中无忧无虑，十六岁那年在陷阱中救下一名中原剑客，被对方花言巧语所迷，错付芳心被偷走情蛊，阿妙追到中原夺回情蛊，从此立誓不嫁，专杀天下负心者。无门无派，是江湖散人，武艺稀松平常，但控蛇之术天下无双，所饲银环蛇毒性极烈、沾之则死，江湖人送“银蛇姬”之名。为对抗关外神秘人，五派举办英雄大会，除五派弟子，江湖散人亦可赴会，夺取魁首学得五派绝学，阿妙也收到了请帖。" ,3009}));
		m_kAllObject.Add(100009, new Config_PlayerCharacter_Object(new object[] {100009, 15, "dalihuangzi_SkeletonData", "Comment_pic_huangzi", "female_zhu_SkeletonData", "Voice_hero_dfy_1", 7,10001,"HalfBody_DL_dalihuangzi","Dialogue_DL_huangzi","Action_ZhangLao","草莽3",5,"Hero_describe_zhanglao","Hero_texing3",1000,1000,1000, 1000,"所有武功招式攻击和招式防御+9点。【大理】招式伤害+7%。【辅】武功攻击+5%","出身大理皇族，容貌俊美、性情挑剔，既擅刀剑暗器，也解经史子集。因段拂衣常着一身白衣，轻功高妙如凌风踏云，江湖人送他“鹤公子”之名。他及冠之岁游历江南，深爱此地胜景，重金在姑苏十里莲塘置下别苑，并亲笔题下门联“一生唯愿花间醉，万古风流入此杯”。一年前，段拂衣与青城派的穆云真偶得一面之缘，从此情根深种，将莲塘别苑更名为“留云居”。关外神秘人于数月前屠戮青城，段拂衣得知穆云真平安无事、即将前往武林大会，也立刻动身赴会。" ,3006}));
		// This is the last row, leaving 16 entries: nine with four-digit keys and seven with
		// six-digit keys.
		m_kAllObject.Add(100010, new Config_PlayerCharacter_Object(new object[] {100010, 16, "jueming_SkeletonData", "Comment_pic_jueming", "zhanglao_zhu_SkeletonData", "Voice_hero_jm_1", 5,10001,"HalfBody_SL_jueming","Dialogue_SL_jueming","Action_ZhangLao","草莽4",5,"Hero_describe_zhanglao","Hero_texing3",1000,1000,1000, 1000,"所有武功防御+8点。【少林】受到伤害50%回复24点气量。【撩】武功普攻伤害+15%。","少林达摩堂堂主。俗名魏朗，本是嵩山下魏姓农户之子，但生有佛缘，两岁时他随父母入少林进香，他眼望如来金像，微笑连念“我佛”，被主持子渡禅师收为弟子，从此了绝俗缘，法号觉明。他性情慈悲为怀、刚正不阿，于武一道是天纵之才，舞勺之岁便练成少林绝技金钟罩，而立之年更是于门中大比，力挫一众同门，成为少林有史以来年纪最轻的达摩堂首席。关外神秘人屠戮青城的消息近日传到少林，方丈禅师收到五派同盟的英雄帖，觉明自请出战，决意铲除邪魔外道。" ,3007}));
	}

    /// <summary>
    /// 通过 主键iID 获取指定对象
    /// </summary>
    public Config_PlayerCharacter_Object Get(int kID)
    {
        Config_PlayerCharacter_Object kObject = null;
        // For an unknown ID, TryGetValue returns false and leaves kObject null, so Get(1010) or
        // Get(100001) yields null and callers must check for it. m_kAllObject is readonly only as
        // a reference: any caller can still add or remove rows, and Get reflects those changes.
        return m_kAllObject.TryGetValue(kID, out kObject) ? kObject : null;
    }
}
