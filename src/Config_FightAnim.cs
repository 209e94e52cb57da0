/*
 * Builds a fixed, in-memory table of fight animation records keyed by integer id and serves
 * lookups from it. The shared instance is created on the first read of Instance, and its
 * constructor fills the whole dictionary before that read returns, so callers never see a partly
 * built table. Each record is built by passing one 18-value object array to
 * Config_FightAnim_Object. Get is the read path: it returns the record for an id, or null when the
 * id has no entry, so callers must check the result before using it.
 */
using System.Collections.Generic;

public class Config_FightAnim
{
    /// <summary>
    /// Backing field for Instance; it stays null until Instance is first read and is never reset
    /// afterwards.
    /// </summary>
    static Config_FightAnim m_kInstance;
    public static Config_FightAnim Instance
    {
        get
        {
            // The ?? operator creates and stores a new table only while m_kInstance is null. The
            // first read therefore pays for building all entries, and every later read returns
            // that same object.
            return m_kInstance ?? (m_kInstance = new Config_FightAnim());
        }
    }
    /// <summary>
    /// readonly fixes only the dictionary reference. Because the field is public, outside code can
    /// still add or remove entries, and Get would then return those changes.
    /// </summary>
    public readonly Dictionary<int, Config_FightAnim_Object> m_kAllObject = new Dictionary<int, Config_FightAnim_Object>();
    /// <summary>
    /// The constructor is public, so calling new Config_FightAnim() directly builds a second,
    /// independent table with its own dictionary, separate from the one behind Instance.
    /// Dictionary.Add throws ArgumentException on a repeated key, so every id added below must be
    /// unique or construction fails.
    /// </summary>
    public Config_FightAnim()
    {
        // Each array holds 18 values whose meaning comes only from their position. Keep the count
        // and the order when editing an entry, because one inserted or dropped value shifts every
        // value after it. The first value repeats the dictionary key, 1 here. The fourth value is
        // either null or a set of segments joined by '|', each starting with two digits; here it
        // has two segments. This entry is the only one whose sixth value is 1; every other entry
        // has 0 there.
        m_kAllObject.Add(1, new Config_FightAnim_Object(new System.Object[] { 1, "青城", "pic_hanzhao_qingcheng","11被点穴|11技能伤害↓",
"FateIcon_qingcheng",1,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        // Ids 1 to 6 use the same layout. Only the key, the texts, the image name, the icon name
        // and the fourth value change between them.
        m_kAllObject.Add(2, new Config_FightAnim_Object(new System.Object[]{2,"逍遥","pic_hanzhao_xiaoyao","00内功伤害提高",
"FateIcon_xiaoyao",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(3, new Config_FightAnim_Object(new System.Object[]{3,"少林","pic_hanzhao_shaolin","00受伤回复",
"FateIcon_shaolin",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(4, new Config_FightAnim_Object(new System.Object[]{4,"丐帮","pic_hanzhao_gaibang","11招式伤害↓",
"FateIcon_gaibang",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(5, new Config_FightAnim_Object(new System.Object[]{5,"大理","pic_hanzhao_dali","00受伤回复|00普攻追伤",
"FateIcon_dali",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(6, new Config_FightAnim_Object(new System.Object[]{6,"散人","pic_hanzhao_sanren","00丹田伤害↑|00大周天免控",
"FateIcon_sanren",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        // A second group of ids, 101 to 106, follows. It uses the same pattern: seventh value 0,
        // "1000" in the eighth slot, and null in slots nine and ten.
        m_kAllObject.Add(101, new Config_FightAnim_Object(new System.Object[] { 101, "护", "pic_hanzhao_hu","11概率击空大周天",
"FateIcon_shou",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(102, new Config_FightAnim_Object(new System.Object[]{102,"撩","pic_hanzhao_liao","00概率连击",
"FateIcon_liao",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(103, new Config_FightAnim_Object(new System.Object[]{103,"荡","pic_hanzhao_dang","11受伤↑",
"FateIcon_dang",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(104, new Config_FightAnim_Object(new System.Object[]{104,"辅","pic_hanzhao_fu","00伤害↑",
"FateIcon_fu",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(105, new Config_FightAnim_Object(new System.Object[]{105,"平","pic_hanzhao_ping","00技能概率↑",
"FateIcon_ping",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(106, new Config_FightAnim_Object(new System.Object[]{106,"离","pic_hanzhao_li","00伤害↑",
"FateIcon_li",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        // From here the ids are grouped by thousands (1001–1006, 2001–2006, on up to 6001–6002),
        // with 100001 last. Across every entry, a seventh value of 2 comes with a clip string such
        // as "attack5" in slot eight, non-null strings in slots nine, ten and sixteen, and the
        // list {0,150,0} in slot seventeen. A seventh value of 0 comes with "1000" in slot eight
        // and null in those four slots, so code that reads these records must accept nulls there.
        // The fourth value may itself be null, as in this entry.
        m_kAllObject.Add(1001, new Config_FightAnim_Object(new System.Object[] { 1001, "松风剑法", "pic_hanzhao_songfengjianfa",null,
"SongFengJianFa",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(1002, new Config_FightAnim_Object(new System.Object[]{1002,"松涛剑法","pic_hanzhao_songtaojianfa",null,
"SongTaoJianFa",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(1003, new Config_FightAnim_Object(new System.Object[]{1003,"松月无影","pic_hanzhao_songyuewuying","11被点穴|11被封穴",
"SongYueWuYing",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        // The clip string changes within the type-2 group: this entry uses "attack1" with its own
        // pair of strings in slots nine and ten, while entry 1003 uses "attack5".
        m_kAllObject.Add(1004, new Config_FightAnim_Object(new System.Object[]{1004,"催心掌","pic_hanzhao_cuixinzhang",null,
"CuiXinZhang",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(1005, new Config_FightAnim_Object(new System.Object[]{1005,"青字诀","pic_hanzhao_qingzijue","11被点穴",
"QingZiJue",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(1006, new Config_FightAnim_Object(new System.Object[]{1006,"城字诀","pic_hanzhao_chengzijue","11穴位受损",
"ChengZiJue",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(2001, new Config_FightAnim_Object(new System.Object[]{2001,"北冥神功","pic_hanzhao_xiaowuxianggong",null,
"BeiMingShenGong",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(2002, new Config_FightAnim_Object(new System.Object[]{2002,"天山六阳掌","pic_hanzhao_tianshanliuyangzhang",null,
"TianShanLiuYangZhang",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        // Entry 2003 sits among type-2 entries but follows the type-0 pattern. It has seventh
        // value 0, "1000" in slot eight, and nulls in slots nine, ten, sixteen and seventeen.
        m_kAllObject.Add(2003, new Config_FightAnim_Object(new System.Object[]{2003,"凌波微步","pic_hanzhao_lingboweibu","10被封穴|10普攻伤害↑",
"LingBoWeiBu",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(2004, new Config_FightAnim_Object(new System.Object[]{2004,"天山折梅手","pic_hanzhao_tianshanzhemeishou","11被封穴",
"TianShanZheMeiShou",0,2,"attack2","Yinxiao_ZhuaFaHeShouFa","Fx_skill_attack2",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(2005, new Config_FightAnim_Object(new System.Object[]{2005,"小无相功","pic_hanzhao_beimingshengong","11攻击力↓",
"XiaoWuXiangGong",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(2006, new Config_FightAnim_Object(new System.Object[]{2006,"龟息功","pic_hanzhao_guixigong","00援护全区",
"GuiXiGong",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(3001, new Config_FightAnim_Object(new System.Object[]{3001,"罗汉拳","pic_hanzhao_luohanquan","01伤害↓",
"LuoHanQuan",0,2,"attack1","Yinxiao_QuanFa","Fx_skill_attack_quan",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        // Entry 3002 is also type 0, so a lookup by id alone does not show which of the two
        // patterns a record follows. Check the seventh value.
        m_kAllObject.Add(3002, new Config_FightAnim_Object(new System.Object[]{3002,"金刚掌","pic_hanzhao_jingangzhang","00获得反击",
"JinGangZhang",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(3003, new Config_FightAnim_Object(new System.Object[]{3003,"龙爪手","pic_hanzhao_longzhuashou","11走火入魔",
"LongZhuaShou",0,2,"attack2","Yinxiao_ZhuaFaHeShouFa","Fx_skill_attack2",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(3004, new Config_FightAnim_Object(new System.Object[]{3004,"多罗叶指","pic_hanzhao_duoluoyezhi",null,
"DuoLuoYeZhi",0,2,"attack3","Yinxiao_ZhiFa","Fx_skill_attack3",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(3005, new Config_FightAnim_Object(new System.Object[]{3005,"洗髓经","pic_hanzhao_xisuijin","00伤害↑",
"XiSuiJing",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(3006, new Config_FightAnim_Object(new System.Object[]{3006,"金刚不坏","pic_hanzhao_jingangbuhuai","00减伤↑",
"JinGangBuHuai",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(4001, new Config_FightAnim_Object(new System.Object[]{4001,"赵氏长拳","pic_hanzhao_zhaoshichangquan","11技能伤害↓",
"ZhaoShiChangQuan",0,2,"attack1","Yinxiao_QuanFa","Fx_skill_attack_quan",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(4002, new Config_FightAnim_Object(new System.Object[]{4002,"莲花掌","pic_hanzhao_lianhuazhang",null,
"LianHuaZhang",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(4003, new Config_FightAnim_Object(new System.Object[]{4003,"擒龙功","pic_hanzhao_qinlonggong","11被点穴",
"QinLongGong",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        // Entry 4004 has the longest fourth value, with four '|'-separated segments. Each segment
        // still begins with a two-digit prefix.
        m_kAllObject.Add(4004, new Config_FightAnim_Object(new System.Object[]{4004,"逍遥游","pic_hanzhao_xiaoyaoyou","11伤害↓|11防御↓|00免疫控制|00防御↑",
"XiaoYaoYou",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(4005, new Config_FightAnim_Object(new System.Object[]{4005,"打狗八绝","pic_hanzhao_dagoubajue","11伤害↓",
"DaGouBaJue",0,2,"attack4","Yinxiao_GunFa","Fx_skill_attack4",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(4006, new Config_FightAnim_Object(new System.Object[]{4006,"降龙掌法","pic_hanzhao_xianglongzhangfa",null,
"XiangLongZhangFa",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        // Entry 4007 has the same icon name in slot five as entry 4005, and the same strings in
        // slots eight to ten. Only the id, the name text, the image name and the fourth value
        // differ.
        m_kAllObject.Add(4007, new Config_FightAnim_Object(new System.Object[]{4007,"驱蛇棍法","pic_hanzhao_qushegunfa","11伤害↓",
"DaGouBaJue",0,2,"attack4","Yinxiao_GunFa","Fx_skill_attack4",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(5001, new Config_FightAnim_Object(new System.Object[]{5001,"段氏剑法","pic_hanzhao_duanshijianfa","11普攻↓",
"DuanShiJianFa",0,2,"attack5","Yinxiao_Jianfa","Fx_skill_attack5",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(5002, new Config_FightAnim_Object(new System.Object[]{5002,"段氏五步拳","pic_hanzhao_duanshiwubuquan","11束缚",
"DuanShiWuBuQuan",0,2,"attack1","Yinxiao_QuanFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(5003, new Config_FightAnim_Object(new System.Object[]{5003,"纯阳护体","pic_hanzhao_chunyanghuti",null,
"ChunYangHuTi",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(5004, new Config_FightAnim_Object(new System.Object[]{5004,"一阳指","pic_hanzhao_yiyangzhi",null,
"YiYangZhi",0,2,"attack3","Yinxiao_ZhiFa","Fx_skill_attack3",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(5005, new Config_FightAnim_Object(new System.Object[]{5005,"六脉神剑","pic_hanzhao_liumaishenjian",null,
"LiuMaiShenJian",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        // Entry 5006 shows that one fourth value can mix segments with different two-digit
        // prefixes, here 01 and 00.
        m_kAllObject.Add(5006, new Config_FightAnim_Object(new System.Object[]{5006,"枯荣阐功","pic_hanzhao_kurongchangong","01禁疗|00连击",
"KuRongChanGong",0,0,"1000",null,null,new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,null,null,new List<int>(){ 500}}));

        m_kAllObject.Add(6001, new Config_FightAnim_Object(new System.Object[]{6001,"御魂回春手","pic_hanzhao_yuhunhuichunshou","00回复",
"YuHunHuiChunShou",0,2,"attack2","Yinxiao_ZhuaFaHeShouFa","Fx_skill_attack2",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        m_kAllObject.Add(6002, new Config_FightAnim_Object(new System.Object[]{6002,"震魂棍","pic_hanzhao_zhenhungun","11禁疗",
"ZhenHunGun",0,2,"attack4","Yinxiao_GunFa","Fx_skill_attack4",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));

        // Id 100001 is the highest key and stands apart from the thousands groups. Ids between
        // 6002 and 100001 have no entry, so Get returns null for them.
        m_kAllObject.Add(100001, new Config_FightAnim_Object(new System.Object[]{100001,"如来神掌","pic_hanzhao_rulaishenzhang","10禁疗|10连击",
"LuoHanQuan",0,2,"attack1","Yinxiao_ZhangFa","Fx_skill_attack_zhang",new List<int>(){ 0,0,0},null,new List<int>(){ 0,0,0},
"hit_anim",500,"Fx_tongyong_shouji",new List<int>(){ 0,150,0},new List<int>(){ 500}}));
    }
    /// <summary>
    /// Looks up one record by id without throwing on a missing key. For example, Get(1003) returns
    /// the object built from the 1003 array, and Get(7) returns null because no entry uses key 7.
    /// Repeated calls with the same id return the same object reference, so changes made through it
    /// are seen by every later caller.
    /// </summary>
    public Config_FightAnim_Object Get(int kID)
    {
        // Starts as null so that the method returns null on a miss.
        Config_FightAnim_Object kSkill = null;
        // TryGetValue returns false and leaves kSkill at its default, null, when the id is absent.
        // This branch makes that miss path explicit.
        if (!m_kAllObject.TryGetValue(kID, out kSkill))
            return null;
        // Reached only when the key exists. The value returned is whatever object the constructor
        // or later outside edits stored under that id.
        return kSkill;
    }
}
