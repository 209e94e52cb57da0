/*
 * Builds an in-memory table of dialogue line records keyed by integer id and hands out single
 * records by id. Every record comes from a literal seven-element object array written in the
 * constructor and passed to Config_DialogueDetail_Object, so the element order in each array has
 * to match what that type expects. Callers normally reach the table through Instance, which
 * constructs it on first use and then returns the same object, so all of them share one
 * dictionary. Get wraps TryGetValue so an unknown id yields null instead of an exception.
 * Changing, adding or removing a line means editing the constructor.
 */
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// Holds no state besides the dictionary. Once the table is built, nothing in the class clears,
/// reloads or rebuilds it. A table created through Instance keeps its rows for as long as the
/// static field refers to it, including any changes callers make through the public field.
/// </summary>
public class Config_DialogueDetail
{
    /// <summary>
    /// Backing field for Instance. It is null until the first read of Instance. It also stays null
    /// if that first construction throws, because the assignment in the getter only runs after the
    /// constructor returns.
    /// </summary>
    private static Config_DialogueDetail m_kInstance;
    /// <summary>
    /// Shared accessor: every caller that goes through it receives the same object and so the same
    /// dictionary. The dictionary field is readonly, which stops it being pointed at another
    /// dictionary. It does not stop Add, Remove or indexer writes on the contents, so a change made
    /// by one caller is visible to every later Get through Instance.
    /// </summary>
    public static Config_DialogueDetail Instance
    {
        get
        {
            // The null-coalescing operator reads the field and only runs the constructor when the
            // field is null. So the 219 Add calls below execute once per successful build rather
            // than on every access. If the constructor throws, for example the ArgumentException
            // that Dictionary.Add raises for a key already present, the assignment is skipped. The
            // field then remains null, and the next Instance read repeats the whole build.
            return m_kInstance ?? ( m_kInstance = new Config_DialogueDetail() );
        }
    }

    // 记录配置数据
    public readonly Dictionary<int, Config_DialogueDetail_Object> m_kAllObject = new Dictionary<int, Config_DialogueDetail_Object>();

    /// <summary>
    /// Public, so code that writes new Config_DialogueDetail() gets a second, independent table;
    /// changes to it are not seen through Instance and vice versa. Each row states its id twice,
    /// once as the Add key and again as element 0 of the array. Get only ever uses the Add key, so
    /// the two are kept equal by hand. A row whose two values differed would be found under one id
    /// while its record carries the other.
    /// </summary>
    public Config_DialogueDetail()
    {
        // Element layout shared by every row: [0] the id, [1] and [2] booleans, [3] a speaker name
        // or null, [4] a Dialogue_NPC_ key string or null, [5] the line text, and [6], which is
        // null in every row. Across the whole table, [3] and [4] are both null exactly when [1] is
        // true, and both set when [1] is false. This row opens the block 100101001 to 100101010,
        // whose last three digits count up from 001 without gaps.
        m_kAllObject.Add(100101001, new Config_DialogueDetail_Object(new object[] {100101001, true, false, null ,null, "掌柜来个上座；", null}));
        // Worked example of a [1]-false row: Get(100101002) returns the record built from
        // {100101002, false, false, "掌柜", "Dialogue_NPC_zhanggui_duihua", the text, null}. In
        // every row of the table, the 掌柜 name is paired with the zhanggui key. Every other name
        // uses the linger key, as the 灵儿 rows a few lines down do.
        m_kAllObject.Add(100101002, new Config_DialogueDetail_Object(new object[] {100101002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "哟，这位公子......今天可不一定有上座哦；", null}));
        m_kAllObject.Add(100101003, new Config_DialogueDetail_Object(new object[] {100101003, true, false, null ,null, "老板真会说笑，那边那么多空位！", null}));
        m_kAllObject.Add(100101004, new Config_DialogueDetail_Object(new object[] {100101004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "那都是预留的。", null}));
        m_kAllObject.Add(100101005, new Config_DialogueDetail_Object(new object[] {100101005, true, false, null ,null, "嘿！我出双倍。", null}));
        m_kAllObject.Add(100101006, new Config_DialogueDetail_Object(new object[] {100101006, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥太帅了！", null}));
        m_kAllObject.Add(100101007, new Config_DialogueDetail_Object(new object[] {100101007, true, false, null ,null, "给，拿去买糖吃（给了小女儿一粒碎银子）；", null}));
        m_kAllObject.Add(100101008, new Config_DialogueDetail_Object(new object[] {100101008, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "谢谢大哥哥，我去买糖咯！", null}));
        m_kAllObject.Add(100101009, new Config_DialogueDetail_Object(new object[] {100101009, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "今天客人多，买完赶紧回来；", null}));
        m_kAllObject.Add(100101010, new Config_DialogueDetail_Object(new object[] {100101010, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "......您随我来。", null}));
        // Block 100201001 to 100201007. Every block in the table starts at suffix 001 and has no
        // gaps, so stepping through a block by adding 1 to the id until Get returns null visits it
        // exactly. From 100201001 that walk yields seven records and stops at 100201008.
        m_kAllObject.Add(100201001, new Config_DialogueDetail_Object(new object[] {100201001, true, false, null ,null, "掌柜，住店；", null}));
        m_kAllObject.Add(100201002, new Config_DialogueDetail_Object(new object[] {100201002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "哟，穆姑娘别来无恙......您，也收到消息了？", null}));
        m_kAllObject.Add(100201003, new Config_DialogueDetail_Object(new object[] {100201003, true, false, null ,null, "......嗯", null}));
        m_kAllObject.Add(100201004, new Config_DialogueDetail_Object(new object[] {100201004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "贵派......小的多嘴，这边上座，您先吃点酒菜；", null}));
        m_kAllObject.Add(100201005, new Config_DialogueDetail_Object(new object[] {100201005, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "穆姐姐也来参加武林大会么？你一定要赢哦......", null}));
        // The text here is only an ellipsis, and 100201003 above is an ellipsis plus one
        // character. No row in the table has an empty or null text, so element 5 is a non-empty
        // string in every row.
        m_kAllObject.Add(100201006, new Config_DialogueDetail_Object(new object[] {100201006, true, false, null ,null, "......", null}));
        m_kAllObject.Add(100201007, new Config_DialogueDetail_Object(new object[] {100201007, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "你又多嘴，江湖中事少掺和。", null}));
        // Block 100301001 to 100301007. The three opening blocks 100101, 100201 and 100301 hold
        // ten, seven and seven rows. Blocks that sit side by side with matching suffix patterns
        // can therefore still differ in length.
        m_kAllObject.Add(100301001, new Config_DialogueDetail_Object(new object[] {100301001, true, false, null ,null, "掌柜的，这里是悦来客栈么？", null}));
        m_kAllObject.Add(100301002, new Config_DialogueDetail_Object(new object[] {100301002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "......门口写着呢，不识字么？", null}));
        m_kAllObject.Add(100301003, new Config_DialogueDetail_Object(new object[] {100301003, true, false, null ,null, "老眼昏花，抱歉抱歉；", null}));
        m_kAllObject.Add(100301004, new Config_DialogueDetail_Object(new object[] {100301004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "老伯住店还是吃酒，我来扶您吧；", null}));
        m_kAllObject.Add(100301005, new Config_DialogueDetail_Object(new object[] {100301005, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "我看你真是老眼......（注意到老者腰间的布袋子），灵儿快，快扶老伯上座；", null}));
        m_kAllObject.Add(100301006, new Config_DialogueDetail_Object(new object[] {100301006, true, false, null ,null, "有劳有劳。", null}));
        m_kAllObject.Add(100301007, new Config_DialogueDetail_Object(new object[] {100301007, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "今天可要机灵点。", null}));
        // Rows are not added in numeric id order: 100301007 above is followed by 100102001 here.
        // Dictionary enumeration order is unspecified anyway. Code that iterates m_kAllObject and
        // needs a sequence has to sort by key or step through ids, not rely on the order of these
        // lines.
        m_kAllObject.Add(100102001, new Config_DialogueDetail_Object(new object[] {100102001, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "什么情况？", null}));
        // The three blocks 100102, 100202 and 100302 share their first two rows, with the same
        // speaker, key and text, and differ only in their third, [1]-true row. Each copy is a
        // separate literal, so editing one leaves the other two as they were.
        m_kAllObject.Add(100102002, new Config_DialogueDetail_Object(new object[] {100102002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "糟了糟了要打架了！", null}));
        m_kAllObject.Add(100102003, new Config_DialogueDetail_Object(new object[] {100102003, true, false, null ,null, "别怕，大哥哥来搞定！", null}));
        m_kAllObject.Add(100202001, new Config_DialogueDetail_Object(new object[] {100202001, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "什么情况？", null}));
        m_kAllObject.Add(100202002, new Config_DialogueDetail_Object(new object[] {100202002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "糟了糟了要打架了！", null}));
        m_kAllObject.Add(100202003, new Config_DialogueDetail_Object(new object[] {100202003, true, false, null ,null, "灵儿你躲好！", null}));
        m_kAllObject.Add(100302001, new Config_DialogueDetail_Object(new object[] {100302001, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "什么情况？", null}));
        m_kAllObject.Add(100302002, new Config_DialogueDetail_Object(new object[] {100302002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "糟了糟了要打架了！", null}));
        m_kAllObject.Add(100302003, new Config_DialogueDetail_Object(new object[] {100302003, true, false, null ,null, "年轻人，火气大，得降降火咯。", null}));
        // Blocks 100103, 100203 and 100303 each run from 001 to 009 and repeat several texts
        // across blocks. For example, suffix 007 holds the same text in all three, and so does
        // suffix 009. Every copy has to be changed on its own.
        m_kAllObject.Add(100103001, new Config_DialogueDetail_Object(new object[] {100103001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥太厉害了！", null}));
        m_kAllObject.Add(100103002, new Config_DialogueDetail_Object(new object[] {100103002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "少侠好身手！", null}));
        m_kAllObject.Add(100103003, new Config_DialogueDetail_Object(new object[] {100103003, true, false, null ,null, "小意思！", null}));
        // The [1]-true text at 100103004 is identical to the one at 100203004, while 100303004
        // carries a different, longer text. The three blocks are not copies of each other despite
        // their matching suffix patterns. This row also follows another [1]-true row, so two rows
        // with no speaker can be adjacent.
        m_kAllObject.Add(100103004, new Config_DialogueDetail_Object(new object[] {100103004, true, false, null ,null, "奇怪，刚才一战我无意中悟出好多新武功，现在却又忘记了！", null}));
        m_kAllObject.Add(100103005, new Config_DialogueDetail_Object(new object[] {100103005, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "哥哥悟性好，还会再悟出来的；", null}));
        m_kAllObject.Add(100103006, new Config_DialogueDetail_Object(new object[] {100103006, true, false, null ,null, "那我怎的之前从未悟出这些武功呢？", null}));
        m_kAllObject.Add(100103007, new Config_DialogueDetail_Object(new object[] {100103007, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "那是我们客栈......", null}));
        m_kAllObject.Add(100103008, new Config_DialogueDetail_Object(new object[] {100103008, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "又多嘴！.....公子莫怪，小女甚是顽皮！", null}));
        m_kAllObject.Add(100103009, new Config_DialogueDetail_Object(new object[] {100103009, true, false, null ,null, "不打紧不打紧......", null}));
        m_kAllObject.Add(100203001, new Config_DialogueDetail_Object(new object[] {100203001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "穆姐姐好棒！", null}));
        m_kAllObject.Add(100203002, new Config_DialogueDetail_Object(new object[] {100203002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "多谢穆姑娘！", null}));
        m_kAllObject.Add(100203003, new Config_DialogueDetail_Object(new object[] {100203003, true, false, null ,null, "不客气。", null}));
        m_kAllObject.Add(100203004, new Config_DialogueDetail_Object(new object[] {100203004, true, false, null ,null, "奇怪，刚才一战我无意中悟出好多新武功，现在却又忘记了！", null}));
        m_kAllObject.Add(100203005, new Config_DialogueDetail_Object(new object[] {100203005, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "姐姐悟性好，还会再悟出来的；", null}));
        m_kAllObject.Add(100203006, new Config_DialogueDetail_Object(new object[] {100203006, true, false, null ,null, "我于别处从未如此；", null}));
        m_kAllObject.Add(100203007, new Config_DialogueDetail_Object(new object[] {100203007, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "那是我们客栈......", null}));
        m_kAllObject.Add(100203008, new Config_DialogueDetail_Object(new object[] {100203008, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "又多嘴！.....穆姑娘莫怪，小女甚是顽皮！", null}));
        m_kAllObject.Add(100203009, new Config_DialogueDetail_Object(new object[] {100203009, true, false, null ,null, "不打紧不打紧......", null}));
        m_kAllObject.Add(100303001, new Config_DialogueDetail_Object(new object[] {100303001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "老爷爷好厉害！", null}));
        m_kAllObject.Add(100303002, new Config_DialogueDetail_Object(new object[] {100303002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "多谢长老！", null}));
        m_kAllObject.Add(100303003, new Config_DialogueDetail_Object(new object[] {100303003, true, false, null ,null, "哪里哪里。", null}));
        m_kAllObject.Add(100303004, new Config_DialogueDetail_Object(new object[] {100303004, true, false, null ,null, "只是老朽有一事不明，刚才一战我竟悟出好多别的门派的武功，可现下却又不记得了！", null}));
        m_kAllObject.Add(100303005, new Config_DialogueDetail_Object(new object[] {100303005, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "您老悟性好，还会再悟出来的；", null}));
        m_kAllObject.Add(100303006, new Config_DialogueDetail_Object(new object[] {100303006, true, false, null ,null, "老朽于别处从未悟出过这些武功。", null}));
        m_kAllObject.Add(100303007, new Config_DialogueDetail_Object(new object[] {100303007, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "那是我们客栈......", null}));
        m_kAllObject.Add(100303008, new Config_DialogueDetail_Object(new object[] {100303008, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "又多嘴！.....长老莫怪，小女甚是顽皮！", null}));
        m_kAllObject.Add(100303009, new Config_DialogueDetail_Object(new object[] {100303009, true, false, null ,null, "不打紧不打紧......", null}));
        // The six blocks from 100104 to 100305 have two rows each: a [1]-false row at 001 followed
        // by a [1]-true row at 002. A sequence walk from any of them returns two records and then
        // null at suffix 003.
        m_kAllObject.Add(100104001, new Config_DialogueDetail_Object(new object[] {100104001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥太厉害了！", null}));
        m_kAllObject.Add(100104002, new Config_DialogueDetail_Object(new object[] {100104002, true, false, null ,null, "小菜一碟！", null}));
        m_kAllObject.Add(100204001, new Config_DialogueDetail_Object(new object[] {100204001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "姐姐好棒哦！", null}));
        m_kAllObject.Add(100204002, new Config_DialogueDetail_Object(new object[] {100204002, true, false, null ,null, "这里乱的很，你要小心哦。", null}));
        m_kAllObject.Add(100304001, new Config_DialogueDetail_Object(new object[] {100304001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "老爷爷好厉害！", null}));
        m_kAllObject.Add(100304002, new Config_DialogueDetail_Object(new object[] {100304002, true, false, null ,null, "是你家的酒好啦", null}));
        m_kAllObject.Add(100105001, new Config_DialogueDetail_Object(new object[] {100105001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥要加油哦！", null}));
        m_kAllObject.Add(100105002, new Config_DialogueDetail_Object(new object[] {100105002, true, false, null ,null, "加油加油！", null}));
        m_kAllObject.Add(100205001, new Config_DialogueDetail_Object(new object[] {100205001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "姐姐加油！", null}));
        m_kAllObject.Add(100205002, new Config_DialogueDetail_Object(new object[] {100205002, true, false, null ,null, "加油！", null}));
        m_kAllObject.Add(100305001, new Config_DialogueDetail_Object(new object[] {100305001, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "老爷爷再喝点酒！", null}));
        m_kAllObject.Add(100305002, new Config_DialogueDetail_Object(new object[] {100305002, true, false, null ,null, "待我调整一下思路。", null}));
        // From here through 100312002, every row has both booleans true, and these are the only
        // rows in the table where [2] is true. [3] and [4] stay null, as in all other [1]-true
        // rows. Blocks 100106, 100206 and 100306 have three rows each; blocks 100307 to 100312
        // have two each.
        m_kAllObject.Add(100106001, new Config_DialogueDetail_Object(new object[] {100106001, true, true, null ,null, "这次，本少爷定要扬名天下。", null}));
        m_kAllObject.Add(100106002, new Config_DialogueDetail_Object(new object[] {100106002, true, true, null ,null, "今日这么热闹，看来好戏还在后头。", null}));
        m_kAllObject.Add(100106003, new Config_DialogueDetail_Object(new object[] {100106003, true, true, null ,null, "师傅，这次定要让您对我刮目相看！", null}));
        m_kAllObject.Add(100206001, new Config_DialogueDetail_Object(new object[] {100206001, true, true, null ,null, "二师叔，大师哥，我定要赢到五派绝学，亲手为你们报仇！", null}));
        m_kAllObject.Add(100206002, new Config_DialogueDetail_Object(new object[] {100206002, true, true, null ,null, "我一定要赢！", null}));
        m_kAllObject.Add(100206003, new Config_DialogueDetail_Object(new object[] {100206003, true, true, null ,null, "今日气氛诡异，感觉还会有事发生。", null}));
        m_kAllObject.Add(100306001, new Config_DialogueDetail_Object(new object[] {100306001, true, true, null ,null, "成都好，人也和善。", null}));
        m_kAllObject.Add(100306002, new Config_DialogueDetail_Object(new object[] {100306002, true, true, null ,null, "悦来客栈的酒实乃上品！", null}));
        m_kAllObject.Add(100306003, new Config_DialogueDetail_Object(new object[] {100306003, true, true, null ,null, "现在的年轻人啊太浮躁......难堪大任！", null}));
        m_kAllObject.Add(100307001, new Config_DialogueDetail_Object(new object[] {100307001, true, true, null ,null, "今天的酒怎么这么辣？", null}));
        m_kAllObject.Add(100307002, new Config_DialogueDetail_Object(new object[] {100307002, true, true, null ,null, "好无聊的一天啊，怎么没人来呢？", null}));
        m_kAllObject.Add(100308001, new Config_DialogueDetail_Object(new object[] {100308001, true, true, null ,null, "能参加武林大会的人想必都不是一般人", null}));
        m_kAllObject.Add(100308002, new Config_DialogueDetail_Object(new object[] {100308002, true, true, null ,null, "佛法讲究六根清净，寻得真相更为重要！", null}));
        m_kAllObject.Add(100309001, new Config_DialogueDetail_Object(new object[] {100309001, true, true, null ,null, "成都竟也有这般清雅之地", null}));
        m_kAllObject.Add(100309002, new Config_DialogueDetail_Object(new object[] {100309002, true, true, null ,null, "这次武林大会，不知道能否再遇见穆姑娘。", null}));
        m_kAllObject.Add(100310001, new Config_DialogueDetail_Object(new object[] {100310001, true, true, null ,null, "又是...几个不值钱的人...", null}));
        m_kAllObject.Add(100310002, new Config_DialogueDetail_Object(new object[] {100310002, true, true, null ,null, "这次...一定要找到...", null}));
        m_kAllObject.Add(100311001, new Config_DialogueDetail_Object(new object[] {100311001, true, true, null ,null, "大师兄跑哪儿去了？", null}));
        m_kAllObject.Add(100311002, new Config_DialogueDetail_Object(new object[] {100311002, true, true, null ,null, "周围气氛感觉怪怪的！", null}));
        m_kAllObject.Add(100312001, new Config_DialogueDetail_Object(new object[] {100312001, true, true, null ,null, "银蛇竟然有些躁动，今天有点意思！", null}));
        m_kAllObject.Add(100312002, new Config_DialogueDetail_Object(new object[] {100312002, true, true, null ,null, "客栈的美酒虽好，又有几人珍惜品尝呢？", null}));
        // Blocks 100401 to 100406 are longer, six to eight rows each. Within them, [1] switches
        // between true and false without a fixed pattern. For example, 100401 goes true, false,
        // true, then false for the remaining five rows.
        m_kAllObject.Add(100401001, new Config_DialogueDetail_Object(new object[] {100401001, true, false, null ,null, "掌柜的来个雅座", null}));
        m_kAllObject.Add(100401002, new Config_DialogueDetail_Object(new object[] {100401002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "公子...今天的雅座的价格嘛？和往常略有不同。", null}));
        m_kAllObject.Add(100401003, new Config_DialogueDetail_Object(new object[] {100401003, true, false, null ,null, "这个够吗？（拿出一锭银子）", null}));
        m_kAllObject.Add(100401004, new Config_DialogueDetail_Object(new object[] {100401004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "够...够...够...马上给你安排雅座。（接银子时瞥见了对方腰间玉佩）公子大驾光临肯定是给您半价优惠啦！", null}));
        m_kAllObject.Add(100401005, new Config_DialogueDetail_Object(new object[] {100401005, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿快带这位公子去雅座！", null}));
        m_kAllObject.Add(100401006, new Config_DialogueDetail_Object(new object[] {100401006, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥请随我来！其实吧，今天雅座的价格....", null}));
        m_kAllObject.Add(100401007, new Config_DialogueDetail_Object(new object[] {100401007, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵...儿...！记得给贵客上好酒。", null}));
        m_kAllObject.Add(100401008, new Config_DialogueDetail_Object(new object[] {100401008, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "大哥哥这边请。", null}));
        m_kAllObject.Add(100402001, new Config_DialogueDetail_Object(new object[] {100402001, true, false, null ,null, "掌柜的可还有空座？", null}));
        m_kAllObject.Add(100402002, new Config_DialogueDetail_Object(new object[] {100402002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "原来是觉明大师...当然有空位啦！里面请！里面请！", null}));
        m_kAllObject.Add(100402003, new Config_DialogueDetail_Object(new object[] {100402003, true, false, null ,null, "掌柜请！", null}));
        m_kAllObject.Add(100402004, new Config_DialogueDetail_Object(new object[] {100402004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "和尚哥哥也是闻着我们店里的酒香来的吗？", null}));
        m_kAllObject.Add(100402005, new Config_DialogueDetail_Object(new object[] {100402005, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿不得无礼！", null}));
        m_kAllObject.Add(100402006, new Config_DialogueDetail_Object(new object[] {100402006, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "小女无礼还请大师见谅。", null}));
        m_kAllObject.Add(100402007, new Config_DialogueDetail_Object(new object[] {100402007, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿！快让后厨给大师准备斋菜和上等的春茶！", null}));
        m_kAllObject.Add(100402008, new Config_DialogueDetail_Object(new object[] {100402008, true, false, null ,null, "无妨无妨，一杯清茶即可，有劳掌柜，阿弥陀佛！", null}));
        m_kAllObject.Add(100403001, new Config_DialogueDetail_Object(new object[] {100403001, true, false, null ,null, "...（环顾四周）...找个空位...上坛好酒...", null}));
        m_kAllObject.Add(100403002, new Config_DialogueDetail_Object(new object[] {100403002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "（不耐烦）哪里来的....（突然紧张起来）大...大...大侠里面请。马上给你上最好的春酿！", null}));
        m_kAllObject.Add(100403003, new Config_DialogueDetail_Object(new object[] {100403003, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "这位客人，您这造型也太独特了吧！", null}));
        m_kAllObject.Add(100403004, new Config_DialogueDetail_Object(new object[] {100403004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿不可多嘴！快带客人入座！", null}));
        m_kAllObject.Add(100403005, new Config_DialogueDetail_Object(new object[] {100403005, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "知道啦！客官这边请。您这箱子里背的啥啊？", null}));
        m_kAllObject.Add(100403006, new Config_DialogueDetail_Object(new object[] {100403006, true, false, null ,null, "...想看？...", null}));
        m_kAllObject.Add(100403007, new Config_DialogueDetail_Object(new object[] {100403007, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿不得无礼！快去给客官拿酒！", null}));
        m_kAllObject.Add(100404001, new Config_DialogueDetail_Object(new object[] {100404001, true, false, null ,null, "掌柜的还有空座吗？（银环蛇探出头来）", null}));
        m_kAllObject.Add(100404002, new Config_DialogueDetail_Object(new object[] {100404002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "（哆嗦）当...然...有...不过您这蛇...蛇....", null}));
        // 100404003 and 100404004 are consecutive [1]-true rows. Nothing in the data forces
        // speaker and no-speaker rows to alternate, so code stepping through a block must read [1]
        // on each record rather than infer it from position.
        m_kAllObject.Add(100404003, new Config_DialogueDetail_Object(new object[] {100404003, true, false, null ,null, "我的宝贝可比人还听话（挥手..银蛇藏匿于袖中）", null}));
        m_kAllObject.Add(100404004, new Config_DialogueDetail_Object(new object[] {100404004, true, false, null ,null, "只要您这里不是黑店，它就不会乱跑！", null}));
        m_kAllObject.Add(100404005, new Config_DialogueDetail_Object(new object[] {100404005, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "客官说笑了，客官说笑了。里面请！里面请！", null}));
        m_kAllObject.Add(100404006, new Config_DialogueDetail_Object(new object[] {100404006, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小姐姐里面请！", null}));
        m_kAllObject.Add(100405001, new Config_DialogueDetail_Object(new object[] {100405001, true, false, null ,null, "掌柜的这里就是悦来客栈吗？", null}));
        m_kAllObject.Add(100405002, new Config_DialogueDetail_Object(new object[] {100405002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "是的客官，您是打尖还是住店？", null}));
        m_kAllObject.Add(100405003, new Config_DialogueDetail_Object(new object[] {100405003, true, false, null ,null, "我大师兄陆星驰有来过这里吗？", null}));
        m_kAllObject.Add(100405004, new Config_DialogueDetail_Object(new object[] {100405004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "（打量片刻）啊...原来是逍遥派的陆姑娘。里面请！里面请！", null}));
        m_kAllObject.Add(100405005, new Config_DialogueDetail_Object(new object[] {100405005, true, false, null ,null, "（嘀咕）大师兄果然先来了，这次不能再跟丢了。不然一点都不好玩！", null}));
        m_kAllObject.Add(100405006, new Config_DialogueDetail_Object(new object[] {100405006, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小姐姐你是扇子哥哥的师妹吗？", null}));
        m_kAllObject.Add(100405007, new Config_DialogueDetail_Object(new object[] {100405007, true, false, null ,null, "你也见过我师兄啦？", null}));
        m_kAllObject.Add(100405008, new Config_DialogueDetail_Object(new object[] {100405008, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "嗯嗯，小姐姐这边请。", null}));
        m_kAllObject.Add(100406001, new Config_DialogueDetail_Object(new object[] {100406001, true, false, null ,null, "掌柜的里面还有空位吗", null}));
        m_kAllObject.Add(100406002, new Config_DialogueDetail_Object(new object[] {100406002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "哟...这不是小放嘛！今天没空陪你闲聊！", null}));
        m_kAllObject.Add(100406003, new Config_DialogueDetail_Object(new object[] {100406003, true, false, null ,null, "这是哪里话啊？掌柜的，今天我是来喝酒的！", null}));
        m_kAllObject.Add(100406004, new Config_DialogueDetail_Object(new object[] {100406004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "旁边角落自己找个位子吧！", null}));
        m_kAllObject.Add(100406005, new Config_DialogueDetail_Object(new object[] {100406005, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "灵儿给小放斟半壶酒去。", null}));
        m_kAllObject.Add(100406006, new Config_DialogueDetail_Object(new object[] {100406006, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小放哥哥你稍等！", null}));
        m_kAllObject.Add(100406007, new Config_DialogueDetail_Object(new object[] {100406007, true, false, null ,null, "谢谢灵儿！", null}));
        // The id range jumps from the 1004 blocks to 110001, so blocks are not contiguous at this
        // level. Get(100407001) returns null even though blocks exist on both sides of it. From
        // here to 160002004, the blocks come in pairs from 110001/110002 up to 160001/160002, and
        // every block opens with a [1]-true row.
        m_kAllObject.Add(110001001, new Config_DialogueDetail_Object(new object[] {110001001, true, false, null ,null, "果然...不堪一击...不值钱...", null}));
        m_kAllObject.Add(110001002, new Config_DialogueDetail_Object(new object[] {110001002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "好厉害！", null}));
        m_kAllObject.Add(110001003, new Config_DialogueDetail_Object(new object[] {110001003, true, false, null ,null, "掌柜...拿酒来...酒钱...算...那几个人头上。", null}));
        m_kAllObject.Add(110001004, new Config_DialogueDetail_Object(new object[] {110001004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "好勒！马上给您上最好的酒。", null}));
        // Block lengths in this range are three or four rows; for example, 120001 has four and
        // 120002 has three. A caller that needs the last row of a block has to find it by lookup
        // rather than by a fixed suffix.
        m_kAllObject.Add(110002001, new Config_DialogueDetail_Object(new object[] {110002001, true, false, null ,null, "大意了...竟遇...此等高手。", null}));
        m_kAllObject.Add(110002002, new Config_DialogueDetail_Object(new object[] {110002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "不要气馁，下次一定能赢回来的！", null}));
        m_kAllObject.Add(110002003, new Config_DialogueDetail_Object(new object[] {110002003, true, false, null ,null, "有道理...掌柜...再两坛酒！", null}));
        m_kAllObject.Add(110002004, new Config_DialogueDetail_Object(new object[] {110002004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "这就给您拿来！", null}));
        m_kAllObject.Add(120001001, new Config_DialogueDetail_Object(new object[] {120001001, true, false, null ,null, "呵呵...一群没用的人，还没我的银蛇厉害。", null}));
        m_kAllObject.Add(120001002, new Config_DialogueDetail_Object(new object[] {120001002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "哇....小姐姐好厉害，还有这银蛇看着好可爱啊！", null}));
        m_kAllObject.Add(120001003, new Config_DialogueDetail_Object(new object[] {120001003, true, false, null ,null, "灵儿小妹妹，快去给姐姐我拿两坛子好酒。", null}));
        m_kAllObject.Add(120001004, new Config_DialogueDetail_Object(new object[] {120001004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "我这就去！", null}));
        m_kAllObject.Add(120002001, new Config_DialogueDetail_Object(new object[] {120002001, true, false, null ,null, "这些人好生厉害，连我的银蛇都受伤了。", null}));
        m_kAllObject.Add(120002002, new Config_DialogueDetail_Object(new object[] {120002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "姐姐，下次加油！", null}));
        m_kAllObject.Add(120002003, new Config_DialogueDetail_Object(new object[] {120002003, true, false, null ,null, "嗯...加油。", null}));
        m_kAllObject.Add(130001001, new Config_DialogueDetail_Object(new object[] {130001001, true, false, null ,null, "阿弥陀佛，这几位施主还需要练几年再出来闯荡江湖！", null}));
        m_kAllObject.Add(130001002, new Config_DialogueDetail_Object(new object[] {130001002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "和尚哥哥真厉害，几下就把他们打趴下了！", null}));
        m_kAllObject.Add(130001003, new Config_DialogueDetail_Object(new object[] {130001003, true, false, null ,null, "出家人还是应该少犯怒。阿弥陀佛。", null}));
        m_kAllObject.Add(130001004, new Config_DialogueDetail_Object(new object[] {130001004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "真是死脑筋！", null}));
        m_kAllObject.Add(130002001, new Config_DialogueDetail_Object(new object[] {130002001, true, false, null ,null, "可恶，新领悟的那几招还不够熟练啊！", null}));
        m_kAllObject.Add(130002002, new Config_DialogueDetail_Object(new object[] {130002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "没事的，再多加练习，下次一定能赢的！", null}));
        m_kAllObject.Add(130002003, new Config_DialogueDetail_Object(new object[] {130002003, true, false, null ,null, "嗯，看来我还需要多练习才行。", null}));
        m_kAllObject.Add(140001001, new Config_DialogueDetail_Object(new object[] {140001001, true, false, null ,null, "哼...凡夫俗子，会点三脚猫武功就学别人闯荡？", null}));
        m_kAllObject.Add(140001002, new Config_DialogueDetail_Object(new object[] {140001002, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "气宇非凡，不愧是大理皇子。", null}));
        m_kAllObject.Add(140001003, new Config_DialogueDetail_Object(new object[] {140001003, true, false, null ,null, "掌柜的不要客套了，快上好酒！", null}));
        m_kAllObject.Add(140001004, new Config_DialogueDetail_Object(new object[] {140001004, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "小二快给段公子上两坛好酒！", null}));
        m_kAllObject.Add(140002001, new Config_DialogueDetail_Object(new object[] {140002001, true, false, null ,null, "这几人竟如此厉害，天龙寺的高手也不过如此吧？", null}));
        m_kAllObject.Add(140002002, new Config_DialogueDetail_Object(new object[] {140002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "莫要涨他人威风灭自己志气嘛，下次一定能赢回来的。", null}));
        m_kAllObject.Add(140002003, new Config_DialogueDetail_Object(new object[] {140002003, true, false, null ,null, "嗯，待我下回赢过他们！", null}));
        m_kAllObject.Add(150001001, new Config_DialogueDetail_Object(new object[] {150001001, true, false, null ,null, "呵呵，下山了还以为能遇见好玩的呢。没想到还不如几位师兄！", null}));
        m_kAllObject.Add(150001002, new Config_DialogueDetail_Object(new object[] {150001002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小姐姐，好厉害！", null}));
        m_kAllObject.Add(150001003, new Config_DialogueDetail_Object(new object[] {150001003, true, false, null ,null, "哈哈，灵儿小妹，你是没见过我大师兄，他才是最厉害的！", null}));
        m_kAllObject.Add(150002001, new Config_DialogueDetail_Object(new object[] {150002001, true, false, null ,null, "呜呜，尽然欺负一个小姑娘，我要找我师兄给我报仇！", null}));
        m_kAllObject.Add(150002002, new Config_DialogueDetail_Object(new object[] {150002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "烟烟姐姐，不要气啦，我给你拿我们店的珍藏好酒。", null}));
        m_kAllObject.Add(150002003, new Config_DialogueDetail_Object(new object[] {150002003, true, false, null ,null, "真哒？快去拿来我尝尝，有好酒喝下次决定把他们都打趴下！", null}));
        m_kAllObject.Add(150002004, new Config_DialogueDetail_Object(new object[] {150002004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "要的，我现在就去拿！", null}));
        m_kAllObject.Add(160001001, new Config_DialogueDetail_Object(new object[] {160001001, true, false, null ,null, "几个大人打不过我小叫花，真是好笑啊！", null}));
        m_kAllObject.Add(160001002, new Config_DialogueDetail_Object(new object[] {160001002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小放哥哥，虽然赢了不能太骄傲了。", null}));
        m_kAllObject.Add(160001003, new Config_DialogueDetail_Object(new object[] {160001003, true, false, null ,null, "知道啦知道啦。灵儿！快去把掌柜藏的那几坛好酒给小放哥哥斟一壶。", null}));
        m_kAllObject.Add(160001004, new Config_DialogueDetail_Object(new object[] {160001004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "这次倒是可以的给你斟一壶！我现在就去拿酒！", null}));
        m_kAllObject.Add(160002001, new Config_DialogueDetail_Object(new object[] {160002001, true, false, null ,null, "那几个老家伙真厉害啊，铁葫芦都给我打烂了。又要花钱修了！", null}));
        m_kAllObject.Add(160002002, new Config_DialogueDetail_Object(new object[] {160002002, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "小放哥哥，不要担心，下次赢回来我出钱给你修！", null}));
        m_kAllObject.Add(160002003, new Config_DialogueDetail_Object(new object[] {160002003, true, false, null ,null, "你小丫头，哪有那么多钱拿给我哦？还是去给我斟一壶烧酒吧！", null}));
        m_kAllObject.Add(160002004, new Config_DialogueDetail_Object(new object[] {160002004, false, false, "灵儿" ,"Dialogue_NPC_linger_duihua", "现在就去打酒。", null}));
        // Blocks from 200101 on use the speaker name 试炼老者 with the Dialogue_NPC_linger_duihua key,
        // the same key the 灵儿 rows use. So [3] and [4] vary independently: a shared key does not
        // mean a shared name. Every row from here through 200124001 has [1] false.
        m_kAllObject.Add(200101001, new Config_DialogueDetail_Object(new object[] {200101001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "欢迎来到《英雄帖》！你就是新来的少侠吧！", null}));
        // Texts from here on embed Unity rich-text tags of the form <color=#ff9f37>word</color>.
        // The tags are ordinary characters of the stored string, so its Length counts them. The
        // tagged rows pair each opening tag with a closing tag, and an edit that drops one leaves
        // the markup unbalanced.
        m_kAllObject.Add(200101002, new Config_DialogueDetail_Object(new object[] {200101002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "我乃武林大会的试炼使者，叫我灵儿就好啦，试炼已经开始，我们抓紧了解一下<color=#ff9f37>规则</color>！", null}));
        m_kAllObject.Add(200101003, new Config_DialogueDetail_Object(new object[] {200101003, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "大会每场比拼分为<color=#ff9f37>多轮对决</color>，每轮你都会和<color=#ff9f37>一名对手</color>进行战斗。", null}));
        m_kAllObject.Add(200101004, new Config_DialogueDetail_Object(new object[] {200101004, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "<color=#ff9f37>失败</color>方会被<color=#ff9f37>扣除血量</color>，血量为<color=#ff9f37>0</color>便<color=#ff9f37>淘汰</color>出局，最后的幸存者将成为<color=#ff9f37>最大胜者</color>！", null}));
        // Many blocks in this range have a single row, such as 200102, 200103, 200105 and 200107.
        // A walk from their 001 id returns one record and then null at 002.
        m_kAllObject.Add(200102001, new Config_DialogueDetail_Object(new object[] {200102001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "凝神聚气！我们来到了你的意识：气场。现在是对决的<color=#ff9f37>准备阶段</color>，使用信物<color=#ff9f37>红玉</color>借阅卷轴上的武功吧！", null}));
        m_kAllObject.Add(200103001, new Config_DialogueDetail_Object(new object[] {200103001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "很好！现在它已经放在了你经脉的<color=#ff9f37>静默带</color>，让我们先看看这本武功的<color=#ff9f37>详细介绍</color>吧！", null}));
        m_kAllObject.Add(200104001, new Config_DialogueDetail_Object(new object[] {200104001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "嗯，不错的武功！每本武功都是特殊的，接下来我们来认识一下中间位置高一些的经脉带：<color=#ff9f37>激活带</color>。", null}));
        m_kAllObject.Add(200104002, new Config_DialogueDetail_Object(new object[] {200104002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "它由内到外依次为三区：<color=#ff9f37>丹田、小周天、大周天</color>。武功要想发挥作用，只能位于经脉的<color=#ff9f37>激活带</color>。", null}));
        m_kAllObject.Add(200104003, new Config_DialogueDetail_Object(new object[] {200104003, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "现在试着把刚借阅的武功拖拽到<color=#ff9f37>丹田区</color>运行吧！", null}));
        m_kAllObject.Add(200105001, new Config_DialogueDetail_Object(new object[] {200105001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "少侠很有悟性，一说就会...啊呀，战斗阶段要开始了，激活带的武功将<color=#ff9f37>自动</color>进行战斗。", null}));
        m_kAllObject.Add(200106001, new Config_DialogueDetail_Object(new object[] {200106001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "回神！现在便是<color=#ff9f37>战斗阶段</color>。加油！击败你的对手。", null}));
        m_kAllObject.Add(200106002, new Config_DialogueDetail_Object(new object[] {200106002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "此处显示的便是双方丹田、周天所运行武功的气量总和，当<color=#ff9f37>丹田气量受损降低为0</color>时，你将失去战斗力，判定为本轮战败。", null}));
        m_kAllObject.Add(200107001, new Config_DialogueDetail_Object(new object[] {200107001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "战斗结束后，我们可以点击此处查看战斗的详情。", null}));
        m_kAllObject.Add(200108001, new Config_DialogueDetail_Object(new object[] {200108001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "嗯...果然棋差一招啊。不要灰心，让我们大致看看为什么会失败！", null}));
        m_kAllObject.Add(200108002, new Config_DialogueDetail_Object(new object[] {200108002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "战斗阶段后是该轮的<color=#ff9f37>复盘阶段</color>，我们可以查看彼此武功的表现。<color=#ff9f37>点击武功</color>还能看到详细描述。", null}));
        m_kAllObject.Add(200109001, new Config_DialogueDetail_Object(new object[] {200109001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "对手多一本武功！不要紧，我们现在提前去气场准备下一轮。", null}));
        m_kAllObject.Add(200110001, new Config_DialogueDetail_Object(new object[] {200110001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "刚才的失败告诉我们一个道理，双拳难敌四手。我们在调整自己武功的同时也要多去查看对手的武功变化，点击<color=#ff9f37>对手头像</color>便能看到。", null}));
        m_kAllObject.Add(200111001, new Config_DialogueDetail_Object(new object[] {200111001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "嗯...想要成为高手，就要时刻观察对手的情况，好了，情况已经知道，我们先回去准备接下来的战斗吧！", null}));
        m_kAllObject.Add(200112001, new Config_DialogueDetail_Object(new object[] {200112001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "现在我要告诉你的是武功终极奥义：<color=#ff9f37>连携</color>，天下武功都有<color=#ff9f37>门派</color>和<color=#ff9f37>路数</color>之分。", null}));
        m_kAllObject.Add(200112002, new Config_DialogueDetail_Object(new object[] {200112002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "运行<color=#ff9f37>同一门派</color>或<color=#ff9f37>同一路数</color>的武功，你就触摸到了这个终极奥义！", null}));
        m_kAllObject.Add(200112003, new Config_DialogueDetail_Object(new object[] {200112003, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "让我们继续借阅更多武功吧！", null}));
        m_kAllObject.Add(200113001, new Config_DialogueDetail_Object(new object[] {200113001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "新借阅的武功很好，同时运行能<color=#ff9f37>激活连携</color>，快运行试一试吧！", null}));
        m_kAllObject.Add(200114001, new Config_DialogueDetail_Object(new object[] {200114001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "非常好，直接激活了两个连携！（少侠潜力竟如此之高...悟性应不在那位之下...）", null}));
        m_kAllObject.Add(200114002, new Config_DialogueDetail_Object(new object[] {200114002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "好啦！激活的连携可以在这里查看，快去看看效果吧！", null}));
        m_kAllObject.Add(200115001, new Config_DialogueDetail_Object(new object[] {200115001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "接下来是武功的合成，<color=#ff9f37>三本</color>初级武功可以合成一本中级武功，<color=#ff9f37>三本</color>中级又可以合成一本高级，合成后的武功属性和能力将大大提高！", null}));
        m_kAllObject.Add(200115002, new Config_DialogueDetail_Object(new object[] {200115002, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "现在卷轴上正好出现了多个相同武功，快去借阅来合成高级武功吧！", null}));
        m_kAllObject.Add(200116001, new Config_DialogueDetail_Object(new object[] {200116001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "非常好，直接合成出了一本高级武功，现在应该能轻松拿下对手了！", null}));
        m_kAllObject.Add(200117001, new Config_DialogueDetail_Object(new object[] {200117001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "想必你也领悟到了，运行武功的数量越多激活连携的机会就越多，战力也越强。而此时击败对手，<color=#ff9f37>扣除的血量</color>也相对更多。快去借阅更多武功吧！", null}));
        m_kAllObject.Add(200118001, new Config_DialogueDetail_Object(new object[] {200118001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "想要运行更多的武功，你必须拥有更高等级的气场经脉，使用信物红玉来<color=#ff9f37>提升</color>它吧。", null}));
        m_kAllObject.Add(200119001, new Config_DialogueDetail_Object(new object[] {200119001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "当气场经脉等级提升后，卷轴刷新<color=#ff9f37>各种品质武功的概率</color>也会随之变化。掌握好武功的刷新概率是成为一位大侠的必经之路。在这里可以查看它的变化情况。", null}));
        m_kAllObject.Add(200120001, new Config_DialogueDetail_Object(new object[] {200120001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "现在把静默带的武功都拖拽到激活带运行起来吧！", null}));
        m_kAllObject.Add(200121001, new Config_DialogueDetail_Object(new object[] {200121001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "等一下！三大区上还有初级武功，快用更高级武功替换了吧！准备阶段要及时调整自己的武功及其位置。", null}));
        m_kAllObject.Add(200122001, new Config_DialogueDetail_Object(new object[] {200122001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "不再用的武功可以点击按钮或拖拽到卷轴上归还，同时<color=#ff9f37>返还部分</color>红玉。", null}));
        m_kAllObject.Add(200123001, new Config_DialogueDetail_Object(new object[] {200123001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "红玉是重要的资源，每轮开始的时候都会按规则获取相应的数量，在这里你可以好好研究下红玉获取的规则！", null}));
        m_kAllObject.Add(200124001, new Config_DialogueDetail_Object(new object[] {200124001, false, false, "试炼老者" ,"Dialogue_NPC_linger_duihua", "好啦...我知道的也就这么多了，快去淘汰其他人成为号令群雄的大侠吧！", null}));
        // The last two blocks switch back to the 掌柜 speaker with the zhanggui key. 200125002 is a
        // [1]-true row with a null name and key, keeping the same pairing rule as the rest of the
        // table.
        m_kAllObject.Add(200125001, new Config_DialogueDetail_Object(new object[] {200125001, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "少侠你的历练不足啊，还是先去试炼一下吧！", null}));
        m_kAllObject.Add(200125002, new Config_DialogueDetail_Object(new object[] {200125002, true, false, null ,null, "试试也无妨！", null}));
        // Last row. A row added after it needs an id not used above, with that same id repeated as
        // element 0, and all seven elements in the order described at the first row. A reused id
        // makes Add throw, so the whole table fails to build.
        m_kAllObject.Add(200126001, new Config_DialogueDetail_Object(new object[] {200126001, false, false, "掌柜" ,"Dialogue_NPC_zhanggui_duihua", "你就是我们寻找的大侠，收下这封英雄帖。签上大名后前往天下武林大会吧！", null}));
    }

    /// <summary>
    /// Looks up one record by id and returns null when the table has no row for it. For example,
    /// Get(100101001) returns the first row's record. Get(100101000) and Get(0) return null,
    /// because every id in the table ends in a suffix of 001 or above. An unknown or mistyped id
    /// therefore shows up as a null result rather than an exception, so callers have to check
    /// before using the record.
    /// </summary>
    public Config_DialogueDetail_Object Get(int kID)
    {
        // TryGetValue overwrites this starting null in both outcomes. On a miss it sets kOut to
        // the default value, which is null here.
        Config_DialogueDetail_Object kOut = null;
        // TryGetValue does a single hash lookup, so its cost does not grow with the row count.
        // Unlike the indexer, it does not throw KeyNotFoundException for an absent key.
        if ( !m_kAllObject.TryGetValue ( kID, out kOut ) )
        {
            // On a miss kOut already holds null, so this return and the one below give the same
            // value; the branch only separates the miss path.
            return null;
        }

        // Returns whatever the dictionary currently holds for kID. Through Instance, that includes
        // values a caller replaced via the public field after the constructor finished, not only
        // the rows written above.
        return kOut;
    }
}
