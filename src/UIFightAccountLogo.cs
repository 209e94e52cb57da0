/*
 * Shows the local player's end-of-fight result banner. Start looks up the player's fight role and
 * the battlefield config, picks a music track by rank, and reads the reward entry for that rank.
 * It then fills in the rank image, the rank-score and experience texts, and plays the banner
 * animation. Update counts down 2 seconds, raises m_kOnComplete and closes.
 */
using Common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIFightAccountLogo : UIBase
{
    private float m_iActionTime;

    /// <summary>
    /// Listeners run once, just before End, when the countdown reaches zero.
    /// </summary>
    public UnityEvent m_kOnComplete = new UnityEvent();
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2f;
        Animation kAnimation =  m_kRcScript.Get("UIFightAccountLogo").GetComponent<Animation>();
        FightRoleItem p2 = FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID);
        Config_BattleFields_Object kConfigBattleFieldsObj = Config_BattleFields.Instance.Get(FightManager.Instance.m_kFightInstance.m_iBattleID);
        // With no battlefield config the method returns before any text is set or the animation
        // plays; the timer is already set, so Update still closes the banner after 2 seconds.
        if (kConfigBattleFieldsObj == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_BattleFields_Object{0}", FightManager.Instance.m_kFightInstance.m_iBattleID));
            return; 
        }
        // Integer division splits the field in half: with iRoleCount 8, ranks 1 to 4 get the first
        // track and ranks 5 to 8 the second; with 7, only ranks 1 to 3 get the first.
        if (kConfigBattleFieldsObj.iRoleCount / 2 >= p2.m_iRank)
            AudioManager.Instance.PlayBKMusic("Yinyue_zhunbei2", (int)AUDIO_TYPE.BKMusic);
        else
            AudioManager.Instance.PlayBKMusic("Yinyue_lose", (int)AUDIO_TYPE.BKMusic);
        // m_iRank is 1-based and the reward list 0-based, so rank 1 reads element 0; the same
        // offset picks the rank image below.
        Config_FightReward_Object kConfigFightRewardObj = Config_FightReward.Instance.Get(kConfigBattleFieldsObj.kRankRewardList[p2.m_iRank - 1]);
        //显示排名
        GameObject kTextRank = m_kRcScript.Get("Image_Num");
        kTextRank.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kTextRank.GetComponent<UnityEngine.UI.Image>(),p2.m_iRank-1);
        //显示积分
        Config_ScoreRaceRank_Object kConfigScoreRaceRankObj = Config_ScoreRaceRank.Instance.Get(p2.RoleRaceRank);
        GameObject kTextRankScore = m_kRcScript.Get("Text_RankScore");
        // The custom format puts a sign on non-zero scores: 12 shows as "+12", -5 as "-5", and 0
        // as "0".
        kTextRankScore.GetComponent<Text>().text = string.Format("{0}：{1:+#;-#;0}", kConfigScoreRaceRankObj.kLargeName, kConfigFightRewardObj.iRankScore);
        //显示经验
        GameObject kTextExpScore = m_kRcScript.Get("Text_ExpScore");
        kTextExpScore.GetComponent<Text>().text = string.Format("等级经验：+{0}", kConfigFightRewardObj.iExp);
        kAnimation.Play();
    }

    public override void Update(float dt)
	{
        m_iActionTime -= Time.deltaTime;
        if(m_iActionTime <= 0)
        {
            m_kOnComplete.Invoke();
            End();
        }
    }

	public override void End()
	{
		base.End();
    }
}
