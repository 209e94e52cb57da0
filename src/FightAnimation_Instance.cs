/*
 * Replays one round of a fight record as Spine and DOTween animation between a left role and a
 * right role. Start binds the scene's spines and HP widgets, GeneratePlayFightAnimation picks the
 * left and right records, StartPlayEntrance queues the entrance, and StartPlayFight totals the HP
 * pools and lets the fight begin. Update then drives PlayingAnimFighting through ENTRANCE,
 * ADDBUFF, CENTERHEDGE, SKILLANIM and WINORLOSE. In each state, paused sequences are built into a
 * queue of steps; PlaySequenceList plays one step and returns its length as the countdown before
 * the next step. When replay time falls behind FightManager's action time, Time.timeScale is
 * raised to catch up ("stepping"), and effects and floating text are skipped until it ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using Common;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public class FightAnimation_Instance
{
    /// <summary>
    /// Master switch checked by the public entry points and Update; when false nothing is generated
    /// or advanced.
    /// </summary>
    public bool m_bEnable = true;
    /// <summary>
    /// Set by StartPlayFight; the ENTRANCE state waits on it before moving on to ADDBUFF, and
    /// GeneratePlayFightAnimation and End clear it.
    /// </summary>
    public bool m_bFightAnimPlaying = false;
    
    public long m_iMainRoleLogicId;         // 戦報上主角色的id 
    public long m_iEnemyRoleLogicId;      // 戦報上敵色的id

    /// <summary>
    /// Local X positions for a skill move, indexed by the FIGHT_SKILL_POS value minus 2;
    /// AddSpineAnim_AutoMove negates them for a flipped spine.
    /// </summary>
    private List<float> mPlayerSkillPos = new List<float> { 150, 350, 500 };

    /// <summary>
    /// Current phase of the replay; NONE makes Update do nothing.
    /// </summary>
    private FIGHTANIM_STATE mState = FIGHTANIM_STATE.NONE; 
	/// <summary>
	/// Per-side queues that space damage and heal numbers 0.3 s apart: 0 is used for the spine with
	/// initialFlipX set (the left role), 1 for the other.
	/// </summary>
	private Sequence m_kNumTextSequence0;
	private Sequence m_kNumTextSequence1;
	/// <summary>
	/// Per-side queues for floating skill description lines: 0 for the attacker's texts, 1 for the
	/// defender's.
	/// </summary>
	private Sequence m_kSkillDesSequence0;
	private Sequence m_kSkillDesSequence1;

    /// <summary>
    /// Every sequence made through FetchOneSequence is kept here, so ClearAllSequence can kill
    /// whatever is still running when the round ends.
    /// </summary>
    private List<Sequence> m_kAliveSequenceList = new List<Sequence>(); 
    /// <summary>
    /// Queue of steps. Each inner list is one step whose sequences start together, and the next
    /// step starts only after the longest of them has run.
    /// </summary>
    private List<List<Sequence>> mNeedPlaySequenceList = new List<List<Sequence>>();
    /// <summary>
    /// HP bar fill tweens; they are killed when the view is deactivated and when all sequences are
    /// cleared.
    /// </summary>
    private List<TweenerCore<float, float, FloatOptions>> m_kOnlyActiveSequnceList = new List<TweenerCore<float, float, FloatOptions>>();

	private FightAnimation_RoleInfo m_kLeftRoleInfo;
	private FightAnimation_RoleInfo m_kRightRoleInfo;
	private UIFight_Scene m_kUIFight_Scene;
	private SkeletonGraphic m_kBGSpine;

    private FightRecordRoundItem m_kRecordRoundItem;
    private FightRecordRoleItem m_kLeftRecordRoleItem;
    private FightRecordRoleItem m_kRightRecordRoleItem;

    /// <summary>
    /// Upper bound for Time.timeScale while catching up, and the time passed to Spine Update to
    /// jump both skeletons forward when stepping ends.
    /// </summary>
    private const int MAX_SPEED = 100;
    /// <summary>
    /// Milliseconds left before the current step is over; PlaySequenceList sets it, and -1 means
    /// the step queue was empty.
    /// </summary>
    private float m_kCountDownTime = 0;
    /// <summary>
    /// Replay clock compared against FightManager.FightStateActionTime to decide whether to speed
    /// up.
    /// </summary>
    private float m_kCurrentTime = 0;
    /// <summary>
    /// True while catching up at raised timeScale; visual extras such as effects, float images and
    /// texts are suppressed during it.
    /// </summary>
    private bool m_bAnimSteping = false;
    /// <summary>
    /// Whether the fight view is being shown; set through Active. UI-only work (HP bars, icons,
    /// speed changes) is skipped when false.
    /// </summary>
    private bool m_bActiving;

    /// <summary>
    /// Set in StartPlayFight when the game state is a playback; it disables catch-up and makes
    /// speed 1 mean the playback's own speed.
    /// </summary>
    private bool bPlayBackMode = false;
    
	private UIAuraField_EndAnim kUIAuraField_EndAnimi;


	/// <summary>
	/// Binds the scene's two spines, background spine and each player panel's small icon and two HP
	/// fill images. Each spine parent's current local position is stored as its standard position,
	/// so later moves can return there.
	/// </summary>
	public void Start(UIFight_Scene kUIFight_Scene, long iMainRoleLogicID)
	{
        m_iMainRoleLogicId = iMainRoleLogicID;
		m_kLeftRoleInfo = new FightAnimation_RoleInfo();
		m_kRightRoleInfo = new FightAnimation_RoleInfo();

		m_kUIFight_Scene = kUIFight_Scene;
		m_kLeftRoleInfo.m_kSpine = kUIFight_Scene.m_kLeftSpine;
		m_kRightRoleInfo.m_kSpine = kUIFight_Scene.m_kRightSpine;
		m_kBGSpine = kUIFight_Scene.m_kBGSpine;


        m_kLeftRoleInfo.kRc = kUIFight_Scene.m_kUiFIght.m_kLeftPlayerInfo.GetComponent<ReferenceCollector>();
		m_kLeftRoleInfo.m_kSmallIcon = m_kLeftRoleInfo.kRc.Get("Image_SmallSkill").GetComponent<Image>();
		m_kLeftRoleInfo.m_kImageHp_ZhouTian = m_kLeftRoleInfo.kRc.Get("Image_ZhouTianHpPer").GetComponent<Image>();
		m_kLeftRoleInfo.m_kImageHp_DanTian = m_kLeftRoleInfo.kRc.Get("Image_DanTianHpPer").GetComponent<Image>();

		m_kRightRoleInfo.kRc = kUIFight_Scene.m_kUiFIght.m_kRightPlayerInfo.GetComponent<ReferenceCollector>();
		m_kRightRoleInfo.m_kImageHp_ZhouTian = m_kRightRoleInfo.kRc.Get("Image_ZhouTianHpPer").GetComponent<Image>();
		m_kRightRoleInfo.m_kImageHp_DanTian = m_kRightRoleInfo.kRc.Get("Image_DanTianHpPer").GetComponent<Image>();
		m_kRightRoleInfo.m_kSmallIcon = m_kRightRoleInfo.kRc.Get("Image_SmallSkill").GetComponent<Image>();
		
        m_kLeftRoleInfo.m_kStdPos = m_kLeftRoleInfo.m_kSpine.transform.parent.localPosition;
		m_kRightRoleInfo.m_kStdPos = m_kRightRoleInfo.m_kSpine.transform.parent.localPosition;
	}
	
    /// <summary>
    /// Prepares a round without playing it. The role that is home field is always placed on the
    /// left. Example: main id A with m_bHomeFiled false and opponent B gives left = B, and right =
    /// B's opponent, which is A.
    /// </summary>
    public void GeneratePlayFightAnimation(FightRecordRoundItem kRecordRoundItem)
    {
        if (!m_bEnable)
            return;
        m_kRecordRoundItem = kRecordRoundItem;
        
        // Only the main role's id is checked; the opponent ids that follow are read from the
        // dictionary directly.
        if (!m_kRecordRoundItem.m_kRoleItemDic.ContainsKey(m_iMainRoleLogicId))
        {
            LoggerLib.Error($"未能找到战报信息{m_iMainRoleLogicId}");
            return;
        }
            
        
        var infoItem = m_kRecordRoundItem.m_kRoleItemDic[m_iMainRoleLogicId];
        m_iEnemyRoleLogicId = infoItem.m_kAgainstRoleID;
        long leftLogicID;
        if (infoItem.m_bHomeFiled)          // 如果是红方，那么我是Left，
            leftLogicID = m_iMainRoleLogicId;
        else
            leftLogicID = infoItem.m_kAgainstRoleID;
        m_kLeftRecordRoleItem = m_kRecordRoundItem.m_kRoleItemDic[leftLogicID];
        m_kRightRecordRoleItem = m_kRecordRoundItem.m_kRoleItemDic[m_kLeftRecordRoleItem.m_kAgainstRoleID];
        
        // Clears the per-side counters from any previous round; CalBattleRoleHp later adds onto
        // them.
        m_kLeftRoleInfo.ResetDate();
        m_kRightRoleInfo.ResetDate();

        m_bFightAnimPlaying = false;
    }

    /// <summary>
    /// Queues the entrance as the first step and moves the clock up to the action time, so Update
    /// does not treat the start as being behind.
    /// </summary>
    public void StartPlayEntrance()
    {
        if (!m_bEnable)
            return;
        mState = FIGHTANIM_STATE.ENTRANCE;
        AddSequence(GetAnim_EntranceAnim(0));

        // 等待出场动画
        m_kCurrentTime = FightManager.Instance.FightStateActionTime;
    }

    /// <summary>
    /// Sums both sides' HP from every record, with no type filter and with zero records included,
    /// so the bars cover every skill and fate. Calling it twice for a round would count each record
    /// twice.
    /// </summary>
    public void StartPlayFight()
    {
        CalBattleRoleHp(GetAllAnimList(m_kLeftRecordRoleItem, -1, false), true);
        CalBattleRoleHp(GetAllAnimList(m_kRightRecordRoleItem, -1, false), false);
        
        bPlayBackMode = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
        m_bFightAnimPlaying = true;
    }
	
    /// <summary>
    /// Tears down a round in order: it restores timeScale, stops the state machine, kills every
    /// queued and running sequence, resets both sides' counters and hides the HP bars. Then it ends
    /// the aura field UI if one was created and is not already destroyed.
    /// </summary>
    public void End()
    {
        // 结束后清空动画
        ResetGameSpeed();
        mState = FIGHTANIM_STATE.NONE;
        ForceEndAllSequence();
        m_kLeftRoleInfo.ResetDate();
        m_kRightRoleInfo.ResetDate();
        DescImageHp(false);
        m_bFightAnimPlaying = false;
        
        if( kUIAuraField_EndAnimi != null && !kUIAuraField_EndAnimi.m_bDestory)
            kUIAuraField_EndAnimi.End();
        kUIAuraField_EndAnimi = null;
    }

    /// <summary>
    /// Drops queued steps first so nothing new starts, then kills the sequences already running.
    /// </summary>
    private void ForceEndAllSequence()
    {
        mNeedPlaySequenceList.Clear();
        ClearAllSequence();
    }

    /// <summary>
    /// Per-frame driver. It skips frames while idle or while the fight instance is paused, applies
    /// the current timeScale to dt, and advances the step countdown.
    /// </summary>
    public void Update(float unscaleddt)
    {
        if (!m_bEnable)
            return;
        if (mState == FIGHTANIM_STATE.NONE)
            return;
        
        if(FightManager.Instance.m_kFightInstance.IsPause)
            return;
        unscaleddt *= Time.timeScale;
        
        CheckDisplaySmallIcon(unscaleddt);
        
        // A -1 from an empty queue is clamped to 0, so the next frame asks PlaySequenceList again.
        m_kCountDownTime = Math.Max(0 , m_kCountDownTime);
        if (m_kCountDownTime != 0)
            unscaleddt = Math.Min(unscaleddt, m_kCountDownTime);
        m_kCurrentTime += unscaleddt;
        if (!bPlayBackMode)
        {

            // Catch-up only starts when the replay is more than 200 behind the action time.
            if (m_kCurrentTime < FightManager.Instance.FightStateActionTime 
                && m_kCurrentTime + 200 < FightManager.Instance.FightStateActionTime)
            {
                // 启动加速模式
                if (!m_bAnimSteping)
                {
                    DescImageHp(false);
                }

                m_bAnimSteping = true;
                // dt already includes Time.timeScale, so multiplying by it again cancels out, and
                // the ratio is the gap over the raw frame time. Example: gap 800 with a raw dt of
                // 16 gives 1 + 50 = 51; a gap of 3200 would give 201, which is capped at 100.
                float speed = Math.Min( MAX_SPEED, 1 + (FightManager.Instance.FightStateActionTime - m_kCurrentTime) / unscaleddt * Time.timeScale);
                SetGameSpeed(speed);
            }
            else if (m_bAnimSteping)
            {
                // 结束加速
                EndSteping();
            }
        }
        // This call advances the countdown; the extra calls with 0 that follow let a finished step
        // or a state change start the next step in the same frame instead of one frame later.
        PlayingAnimFighting(unscaleddt);
        if (m_kCountDownTime <= 0 )
        {
            PlayingAnimFighting(0);
        }
        
        if (m_kCountDownTime == -1)
            PlayingAnimFighting(0);
    }

    /// <summary>
    /// Hides each side's small skill icon once its timer, set to 2000 by DisplayFloatImage, has
    /// counted down past zero. The timers are frozen while stepping or while the view is inactive.
    /// </summary>
    private void CheckDisplaySmallIcon(float unscaleddt)
    {
        if(!m_bActiving || m_bAnimSteping)
            return;
        m_kLeftRoleInfo.m_iSmallIconDurTime -= unscaleddt;
        m_kLeftRoleInfo.m_kSmallIcon.gameObject.SetActive(m_kLeftRoleInfo.m_iSmallIconDurTime > 0);
        m_kRightRoleInfo.m_iSmallIconDurTime -= unscaleddt;
        m_kRightRoleInfo.m_kSmallIcon.gameObject.SetActive(m_kRightRoleInfo.m_iSmallIconDurTime > 0);
    }

    /// <summary>
    /// Has no effect while the view is inactive. A negative speed is only logged and leaves
    /// timeScale unchanged.
    /// </summary>
    public void SetGameSpeed(float speed)
    {
        if(!m_bActiving)
            return;
        if (speed < 0)
        {
            Debug.LogError($"{speed}less than 0.0");
        }
        else if (speed == 1 && bPlayBackMode)
        {
            //回播编辑速度可以修改，如果是1，应取回播速度
            GameStateFightPlayBack gameStateFightPlayBack = (GameStateFightPlayBack) GameManager.Instance.m_kGameState;
            Time.timeScale = gameStateFightPlayBack.PlaySpeed;
        }
        else
        {
            //战报播放速度不可以变
            Time.timeScale = speed;
        }
    }

    /// <summary>
    /// Restores normal speed: the playback's chosen speed in playback mode when the game state is
    /// still a playback, otherwise 1.
    /// </summary>
    public void ResetGameSpeed()
    {
        if(bPlayBackMode)
        {
            if (GameManager.Instance.m_kGameState != null && GameManager.Instance.m_kGameState is GameStateFightPlayBack)
            {
                GameStateFightPlayBack gameStateFightPlayBack = (GameStateFightPlayBack) GameManager.Instance.m_kGameState;
                Time.timeScale = gameStateFightPlayBack.PlaySpeed;
            }
            else
            {
                Time.timeScale = 1;
            }
        }
        else
        {
            Time.timeScale = 1;
        }
    }


    /// <summary>
    /// One branch per phase. Each branch counts down the current step; when it reaches zero it
    /// starts the next queued step, and when the queue is empty (-1) it builds the steps of the
    /// next phase.
    /// </summary>
    private void PlayingAnimFighting(float dt)
    {
        switch (mState)
        {
            case FIGHTANIM_STATE.ENTRANCE:
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        // When the main role is not home field, the round ends right after the
                        // entrance and no fight steps are built.
                        if (!CheckIsHomeField())
                        {
                            AnimFightingEnd();
                        }
                        else
                        {
                            // Returns while StartPlayFight has not been called yet. The countdown
                            // stays -1 and is clamped to 0 next frame, so the check repeats each
                            // frame until the flag is set.
                            if(!m_bFightAnimPlaying)
                                return;
                            mState = FIGHTANIM_STATE.ADDBUFF;
                            SpawnAnim_PreBuff();
                        }
                    }
                }
                else m_kCountDownTime -= dt;
                break;
            case FIGHTANIM_STATE.ADDBUFF:
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        mState = FIGHTANIM_STATE.CENTERHEDGE;
                        AddSequence(GetSpineAnim_CenterHedge());
                    }
                }
                else m_kCountDownTime -= dt;
                break;
            case FIGHTANIM_STATE.CENTERHEDGE:
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        mState = FIGHTANIM_STATE.SKILLANIM;
                        SpawnAnim_Skill();
                    }
                }
                else m_kCountDownTime -= dt;
                break;
            case FIGHTANIM_STATE.SKILLANIM:
                if (m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        mState = FIGHTANIM_STATE.WINORLOSE;
                        // The loser plays the lose animation; when the left side is not Win, the
                        // left spine is the one that loses.
                        bool bLeftWin = m_kLeftRecordRoleItem.m_kResultState == FIGHT_RESULT_STATE.Win;
                        if (bLeftWin)
                        {
                            AddSequence(GetSpineAnim_Lose(m_kRightRoleInfo.m_kSpine));
                        }
                        else
                        {
                            AddSequence(GetSpineAnim_Lose(m_kLeftRoleInfo.m_kSpine));
                        }
                    }
                }
                else m_kCountDownTime -= dt;
                break;
            case FIGHTANIM_STATE.WINORLOSE:
                if(m_kCountDownTime <= 0)
                {
                    m_kCountDownTime = PlaySequenceList();
                    if (m_kCountDownTime == -1)
                    {
                        AnimFightingEnd();
                    }
                }
                else m_kCountDownTime -= dt;
                break;
        }
    }
    
    /// <summary>
    /// Stops the state machine and, if it was catching up, restores speed and the bars at once.
    /// </summary>
    private void AnimFightingEnd()
    {
        mState = FIGHTANIM_STATE.NONE;
        if (m_bAnimSteping)
        {
            EndSteping();
        }
    }

    /// <summary>
    /// Ends catch-up: both skeletons are advanced by MAX_SPEED so their animations land on their
    /// final poses, normal speed is restored, and the HP bars are shown and set without tweening
    /// from the counters that kept updating during stepping.
    /// </summary>
    private void EndSteping()
    {
        if (m_kLeftRoleInfo == null || m_kRightRoleInfo == null)
            return;
        m_bAnimSteping = false;
        m_kLeftRoleInfo?.m_kSpine.Update(MAX_SPEED);
        m_kRightRoleInfo?.m_kSpine.Update(MAX_SPEED);
        ResetGameSpeed();
        DescImageHp(true);
        SynHpImage(false);
    }

    /// <summary>
    /// Appends to the newest step, creating the first step if the queue is empty. Sequences added
    /// before the next IncreaseSequenceIndex all start together.
    /// </summary>
    private void AddSequence(Sequence se)
    {
        if (mNeedPlaySequenceList.Count == 0)
        {
            IncreaseSequenceIndex();
        }

        mNeedPlaySequenceList[mNeedPlaySequenceList.Count - 1].Add(se);
    }

    // 进入下一个序列
    private void IncreaseSequenceIndex()
    {
        mNeedPlaySequenceList.Add(new List<Sequence>());
    }

    /// <summary>
    /// Plays the next step. It removes the step from the queue, starts every non-null active
    /// sequence in it, and returns the longest duration (loops not counted) in milliseconds.
    /// </summary>
    private float PlaySequenceList()
    {
        float time = 0;
        if (mNeedPlaySequenceList.Count == 0)
        {
            return -1f;
        }
        
        var nd = mNeedPlaySequenceList[0];
        mNeedPlaySequenceList.RemoveAt(0);


        // Null entries, for example from a builder that found no animation, are logged and
        // skipped.
        foreach (var se in nd)
        {
            if (se == null)
            {
                Debug.LogError(se);
                continue;
            }

            if (!se.active)
            {
                continue;
            }

            time = Math.Max(time, se.Duration(false));
            se.Play();
            m_kAliveSequenceList.Add(se);
        }

        // A step that played nothing, or only zero-length sequences, is skipped by trying the next
        // step. When the queue empties, the recursion ends with -1.
        if (time == 0)
        {
            return PlaySequenceList();
        }
        return time * 1000;
    }

    /// <summary>
    /// Collects a role's fate and skill records as animation infos, sorted by m_iSpeed, highest
    /// first. kAnimType -1 keeps every type, and bExcludeZero drops records with no damage,
    /// recovery or effect. A missing record sorts as int.MaxValue, so it comes first. Example:
    /// speeds 30, 80 and a missing one sort as missing, 80, 30.
    /// </summary>
    private List<FightAnimInfo> GetAllAnimList(FightRecordRoleItem kRoleItem, int kAnimType = -1, bool bExcludeZero = true)
    {
        List<FightAnimInfo> animList = new List<FightAnimInfo>();

        if (m_kRecordRoundItem == null) //战报为空，返回空列表
            return animList;
        
        var fateList = m_kRecordRoundItem.GetRoleFateList(kRoleItem.m_RoleLogicID);
        
        foreach (var fateItem in fateList)
        {
            if (bExcludeZero)
            {
                if (fateItem.m_iTotalDamage == 0 && fateItem.m_iTotalRecover == 0 && fateItem.m_iTotalEffect == 0)
                    continue;
            }

            var anim = new FightAnimInfo(fateItem.m_kObject.iAnimID, fateItem.m_kObject.iLevel, fateItem);
            // Fate infos without config are kept even when a type is asked for;
            // DeleteToFindNextFightAnim drops them later.
            if (anim.m_kInfo != null && kAnimType != -1 && anim.m_kInfo.iType != kAnimType)
                continue;
            animList.Add(anim);
        }

        var skillList = m_kRecordRoundItem.GetRoleSkillList(kRoleItem.m_RoleLogicID);
        foreach (var skillItem in skillList)
        {
            if (bExcludeZero)
            {
                //总结算为主的时候，如果技能为0，全删掉
                if (skillItem.m_iTotalDamage == 0 && skillItem.m_iTotalRecover == 0 && skillItem.m_iTotalEffect == 0)
                    continue;
            }

            var anim = new FightAnimInfo(skillItem.m_kObject.iAnimID, skillItem.m_iStarLevel, skillItem);
            if (kAnimType != -1 && anim.m_kInfo.iType != kAnimType)
                continue;
            animList.Add(anim);
        }

        animList.Sort((FightAnimInfo left, FightAnimInfo right) =>  
        {
            int info1 = left.m_kFightRecordBaseItem == null ? int.MaxValue : left.m_kFightRecordBaseItem.m_iSpeed;
            int info2 = right.m_kFightRecordBaseItem == null ? int.MaxValue : right.m_kFightRecordBaseItem.m_iSpeed;
            return info2.CompareTo(info1);
        });
        return animList;
    }

    /// <summary>
    /// Removes leading entries that have no config or a different type, and returns the first match
    /// without removing it; callers call RemoveAt(0) once they use it. Returns null when the list
    /// runs out.
    /// </summary>
    private FightAnimInfo DeleteToFindNextFightAnim(List<FightAnimInfo> animList, int type = -1)
    {
        while (animList.Count > 0)
        {
            if (animList[0].m_kInfo == null)
            {
                animList.RemoveAt(0);
            }
            else if (type != -1 && (animList[0].m_kInfo.iType != type))
            {
                animList.RemoveAt(0);
            }
            else
                return animList[0];
        }

        return null;
    }

    // 进场
    public Sequence GetAnim_EntranceAnim(float delay = 0)
    {
        var anim = FetchOneSequence();
        anim.Pause();
        
        // UI-only parts: the right panel is hidden, and the aura field animation is created only
        // when the main role is the logged-in user.
        if (m_bActiving)
        {
            m_kUIFight_Scene.m_kUiFIght.m_kRightPlayerInfo.SetActive(false);
            if (m_iMainRoleLogicId == UserManager.Instance.RoleLogicID)
            {
                kUIAuraField_EndAnimi = UIManager.Instance.CreateUI<UIAuraField_EndAnim>(UI_LAYOUT.UiModule);
                kUIAuraField_EndAnimi.StartPlayAnim(m_kUIFight_Scene.m_kUiFIght, 0.7f);
            }
            
        }
        anim.AppendInterval(1.5f);
        anim.AppendCallback(delegate
        {

            // Home field: after 1.5 s the spines are reset from the current round, the right role
            // appears with the VS banner and landing effect, plays born_anim once and then loops
            // idle_anim.
            if (CheckIsHomeField())
            {
                var showAnim = FetchOneSequence();
                showAnim.AppendInterval(1.5f);
                showAnim.AppendCallback(delegate
                {
                    m_kUIFight_Scene.ResetSpineByReport(FightManager.Instance.m_kFightRecord.CurrentRecordRound,
                        false);
                    m_kRightRoleInfo.m_kSpine.gameObject.SetActive(true);
                    if (m_bActiving)
                    {
                        m_kUIFight_Scene.m_kUiFIght.RefreshBattleFightMenu();
                        SpawnVsAnim();
                        EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kRightRoleInfo.m_kSpine.transform, 2);
                    }

                    m_kRightRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "born_anim", false);
                    m_kRightRoleInfo.m_kSpine.AnimationState.AddAnimation(0, "idle_anim", true, 0);
                });
            }
            else
            {
                // Away: the left spine is hidden with a reverse landing effect, and after 1.5 s
                // the scene change event is broadcast for the left role.
                m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(false);
                if (m_bActiving)
                {
                    EffectManager.Instance.SpawnEffectHere("Fx_luodi_reverse", m_kLeftRoleInfo.m_kSpine.transform, 2);
                    m_kUIFight_Scene.m_kUiFIght.m_kLeftPlayerInfo.SetActive(false);
                }

                var showAnim = FetchOneSequence();
                showAnim.AppendInterval(1.5f);
                showAnim.AppendCallback(delegate
                {
                    if (m_bActiving)
                    {
                        m_kUIFight_Scene.m_kUiFIght.RefreshBattleFightMenu();
                        EventLib.Broadcast(UIFightScene_Event.ChangeScene, m_kLeftRecordRoleItem.m_RoleLogicID, false, true);
                    }
                });
            }
        });
        anim.AppendInterval(4f);
        return anim;
    }

    /// <summary>
    /// Shows the VS banner for 2.3 s and fills both panels from the left and right records. Nothing
    /// happens while stepping, because the effect spawn then returns null.
    /// </summary>
    private void SpawnVsAnim()
    {
        GameObject go = SpawnChildEffect("Fx_UI_VS", m_kUIFight_Scene.GetObject(), 2.3f);
        if (go == null)
            return;
        AudioManager.Instance.PlayAudioEffect("Yinxiao_vs", 0);
            
        var vsReferenceCollector = go.GetComponent<ReferenceCollector>();
        SetVsInfo(vsReferenceCollector.Get("Panel_Left").GetComponent<ReferenceCollector>(), m_kLeftRecordRoleItem);
        SetVsInfo(vsReferenceCollector.Get("Panel_Right").GetComponent<ReferenceCollector>(), m_kRightRecordRoleItem);
    }
    
    /// <summary>
    /// A null head icon or frame path leaves that image unchanged. The rank text comes from the
    /// ScoreRaceRank config entry for the role's rank.
    /// </summary>
    private void SetVsInfo(ReferenceCollector kReferenceCollector, FightRecordRoleItem kRecordRoleItem)
    {
        string iconUrl = kRecordRoleItem.PlayerHeadIcon;
        Sprite sprite;
        if (iconUrl != null)
        {
            sprite = UIManager.Instance.GetImageSprite(iconUrl, "dynui_playerpic");
            Image image = kReferenceCollector.Get("Image_HeadIcon").GetComponent<Image>();
            image.sprite = sprite;
        }

        iconUrl = kRecordRoleItem.PlayerFrame;
        if (iconUrl != null)
        {
            sprite = UIManager.Instance.GetImageSprite(iconUrl, "dynui_playerpic");
            Image image = kReferenceCollector.Get("Image_HeadFrame").GetComponent<Image>();
            image.sprite = sprite;            
        }

        kReferenceCollector.Get("Text_Name").GetComponent<Text>().text = "名字：" + kRecordRoleItem.RoleName;
        Config_ScoreRaceRank_Object kConfigScoreRaceRank = Config_ScoreRaceRank.Instance.Get(kRecordRoleItem.RoleRaceRank);
        kReferenceCollector.Get("Text_Rank").GetComponent<Text>().text = "段位：" + kConfigScoreRaceRank.kSmallName;
    }

    /// <summary>
    /// True when the main role was placed on the left, that is when it is the home-field side (see
    /// GeneratePlayFightAnimation).
    /// </summary>
    public bool CheckIsHomeField()
    {
        return m_kLeftRecordRoleItem.m_RoleLogicID == m_iMainRoleLogicId;
    }
    
    // 增加buff
    private void SpawnAnim_PreBuff()
    {
        List<FightAnimInfo> leftAnimList = GetAllAnimList(m_kLeftRecordRoleItem);
        List<FightAnimInfo> rightAnimList = GetAllAnimList(m_kRightRecordRoleItem);


        bool bCreateIndex = true;
        //left与right动画一起播
        while (leftAnimList.Count > 0 || rightAnimList.Count > 0)
        {
            // A new step is opened only after the previous pass added something, so a pass that
            // finds nothing reuses the step. An empty trailing step is skipped by
            // PlaySequenceList.
            if (bCreateIndex)
            {
                IncreaseSequenceIndex();
            }

            bCreateIndex = false;

            FightAnimInfo animInfoRight = DeleteToFindNextFightAnim(rightAnimList, 0);
            FightAnimInfo animInfoLeft = DeleteToFindNextFightAnim(leftAnimList, 0);

            if (animInfoLeft != null)
            {
                bCreateIndex = true;
                AddSequence(GetSpineAnim_SimgleAttack(animInfoLeft, m_kLeftRoleInfo.m_kSpine, m_kRightRoleInfo.m_kSpine));
                leftAnimList.RemoveAt(0);
            }

            if (animInfoRight != null)
            {
                bCreateIndex = true;
                AddSequence(GetSpineAnim_SimgleAttack(animInfoRight, m_kRightRoleInfo.m_kSpine, m_kLeftRoleInfo.m_kSpine));
                rightAnimList.RemoveAt(0);
            }
        }
    }

    /// <summary>
    /// Adds each record's max and remaining HP to one of two pools: the DanTian pool when its skill
    /// position is DanTian, otherwise ZhouTian. The current HP starts at the max. Example: a
    /// DanTian record with max 1000 and remain 400 adds 1000 to DanTian max and HP, 400 to DanTian
    /// remain, and nothing to ZhouTian.
    /// </summary>
    private void CalBattleRoleHp(List<FightAnimInfo> kAnimList, bool bLeft)
    {

        foreach (var kAnimInfo in kAnimList)
        {
            if(kAnimInfo.m_kFightRecordBaseItem == null)
                continue;
            int tmpMaxDanTianHP = 0;
            int tmpMaxHP = kAnimInfo.m_kFightRecordBaseItem.m_iMaxHP;
            int tmpRemainDanTian = 0;
            int tmpRemainHP = kAnimInfo.m_kFightRecordBaseItem.m_iRemainHP;
            if (kAnimInfo.m_kFightRecordBaseItem.m_kSkillPos == FIGHT_SKILL_POS.DanTian)
            {
                tmpMaxDanTianHP = tmpMaxHP;
                tmpRemainDanTian = tmpRemainHP;
            }
            if (bLeft)
            {
                m_kLeftRoleInfo.m_iMaxHp_DanTian += tmpMaxDanTianHP;
                m_kLeftRoleInfo.m_iMaxHp_ZhouTian += tmpMaxHP - tmpMaxDanTianHP;
                m_kLeftRoleInfo.m_iHp_DanTian += tmpMaxDanTianHP;
                m_kLeftRoleInfo.m_iHp_ZhouTian += tmpMaxHP - tmpMaxDanTianHP;
                m_kLeftRoleInfo.m_iRemainHp_DanTian += tmpRemainDanTian;
                m_kLeftRoleInfo.m_iRemainHp_ZhouTian += tmpRemainHP - tmpRemainDanTian;

                // For type-0 or config-less records, the self-inflicted damage minus self recovery
                // is charged to this side, and the enemy-inflicted part to the other side. These
                // totals are shown at once by AllSimpleSkillAttack at the end of the centre clash.
                if (kAnimInfo.m_kInfo == null || kAnimInfo.m_kInfo.iType == 0)
                {
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_DanTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDanTianDamage;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_DanTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectDanTianRecover;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_ZhouTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDamage -
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDanTianDamage;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_ZhouTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectRecover - kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectDanTianRecover;

                    m_kRightRoleInfo.m_iSimpleSkillCostHp_DanTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDanTianDamage;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_DanTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectDanTianRecover;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_ZhouTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDamage -
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDanTianDamage;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_ZhouTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectRecover - kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectDanTianRecover;
                }
            }
            else
            {
                m_kRightRoleInfo.m_iMaxHp_DanTian += tmpMaxDanTianHP;
                m_kRightRoleInfo.m_iMaxHp_ZhouTian += tmpMaxHP - tmpMaxDanTianHP;
                m_kRightRoleInfo.m_iHp_DanTian += tmpMaxDanTianHP;
                m_kRightRoleInfo.m_iHp_ZhouTian += tmpMaxHP - tmpMaxDanTianHP;
                m_kRightRoleInfo.m_iRemainHp_DanTian += tmpRemainDanTian;
                m_kRightRoleInfo.m_iRemainHp_ZhouTian += tmpRemainHP - tmpRemainDanTian;

                if (kAnimInfo.m_kInfo == null || kAnimInfo.m_kInfo.iType == 0)
                {
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_DanTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDanTianDamage;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_DanTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectDanTianRecover;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_ZhouTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDamage -
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfAttackActionDanTianDamage;
                    m_kRightRoleInfo.m_iSimpleSkillCostHp_ZhouTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectRecover - kAnimInfo.m_kFightRecordBaseItem.m_iSelfEffectDanTianRecover;

                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_DanTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDanTianDamage;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_DanTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectDanTianRecover;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_ZhouTian +=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDamage -
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyAttackActionDanTianDamage;
                    m_kLeftRoleInfo.m_iSimpleSkillCostHp_ZhouTian -=
                        kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectRecover - kAnimInfo.m_kFightRecordBaseItem.m_iEnemyEffectDanTianRecover;
                }
            }
        }
    }

    /// <summary>
    /// Shows or hides each HP bar's parent; a pool whose max is 0 stays hidden even when bEnable is
    /// true.
    /// </summary>
    private void DescImageHp(bool bEnable)
    {
        if(!m_bActiving)
            return;
        m_kLeftRoleInfo.m_kImageHp_DanTian?.transform.parent.gameObject.SetActive(bEnable && m_kLeftRoleInfo.m_iMaxHp_DanTian != 0);
        m_kLeftRoleInfo.m_kImageHp_ZhouTian?.transform.parent.gameObject.SetActive(bEnable && m_kLeftRoleInfo.m_iMaxHp_ZhouTian != 0);

        m_kRightRoleInfo.m_kImageHp_DanTian?.transform.parent.gameObject.SetActive(bEnable && m_kRightRoleInfo.m_iMaxHp_DanTian != 0);
        m_kRightRoleInfo.m_kImageHp_ZhouTian?.transform.parent.gameObject.SetActive(bEnable && m_kRightRoleInfo.m_iMaxHp_ZhouTian != 0);
    }

    /// <summary>
    /// Builds the skill phase from type-2 infos, alternating sides each pass, starting with the
    /// left. A side that has a control effect stuns the opponent: the opponent's stiff animation
    /// plays in the same step as the controller's next skill.
    /// </summary>
    private void SpawnAnim_Skill()
    {
        List<FightAnimInfo> leftAnimList = GetAllAnimList(m_kLeftRecordRoleItem, 2);
        List<FightAnimInfo> rightAnimList = GetAllAnimList(m_kRightRecordRoleItem, 2);


        bool bGenerateNext = true;
        // left与right动画一起播
        bool bChooseLeft = true;
        
        // Control from type-0 infos applies before the first skill. After that, each skill whose
        // config has iControl 1 sets the flag again for the next pass.
        bool bLeftContainsControl = CheckContatinControl(GetAllAnimList(m_kLeftRecordRoleItem, 0));
        bool bRightContainsControl = CheckContatinControl(GetAllAnimList(m_kRightRecordRoleItem, 0));
        while (leftAnimList.Count > 0 || rightAnimList.Count > 0)
        {
            if (bGenerateNext)
            {
                IncreaseSequenceIndex();
            }
            bGenerateNext = false;

            if (bChooseLeft)
            {
                // When the winner's turn comes with only one skill left while the loser still has
                // skills, the turn passes to the loser, so the winning skill is played last.
                if (m_kLeftRecordRoleItem.m_kResultState == FIGHT_RESULT_STATE.Win)
                {
                    // 当胜利者最后一个技能时，播放对方技能
                    if (leftAnimList.Count == 1 && rightAnimList.Count > 0)
                    {
                        bChooseLeft = !bChooseLeft;
                    }
                }
            }
            else
            {
                if (m_kRightRecordRoleItem.m_kResultState == FIGHT_RESULT_STATE.Win)
                {
                    if (rightAnimList.Count == 1 && leftAnimList.Count > 0)
                    {
                        bChooseLeft = !bChooseLeft;
                    }
                }
            }
            FightAnimInfo animInfoLeft = DeleteToFindNextFightAnim(leftAnimList, 2);
            FightAnimInfo animInfoRight = DeleteToFindNextFightAnim(rightAnimList, 2);
            
            // The stunned side's animation is dropped for this pass but stays in its list, and the
            // turn is forced to the controlling side.
            if(bLeftContainsControl )
            {
                bLeftContainsControl = false;
                animInfoRight = null;

                AddSequence(GetSpineAnim_SelfCustom(m_kRightRoleInfo.m_kSpine, "Fx_buff_xuanyun", new Vector3(0, 0, 0),
                    "stiff_anim", 2));
                bGenerateNext = true;
                bChooseLeft = true;
            }

            if (bRightContainsControl)
            {
                bRightContainsControl = false;
                animInfoLeft = null;
                AddSequence(GetSpineAnim_SelfCustom(m_kLeftRoleInfo.m_kSpine, "Fx_buff_xuanyun", new Vector3(0, 0, 0),
                    "stiff_anim", 2));
                bGenerateNext = true;
                bChooseLeft = false;
            }
            
            // A side acts only on its turn; when its list is empty, nothing is added and the turn
            // still flips at the end of the pass.
            if (animInfoLeft != null && bChooseLeft)
            {
                bGenerateNext = true;
                AddSequence(GetSpineAnim_SkillAttack(animInfoLeft, m_kLeftRoleInfo.m_kSpine, m_kRightRoleInfo.m_kSpine));
                leftAnimList.RemoveAt(0);
                bLeftContainsControl = animInfoLeft.m_kInfo.iControl == 1;
            }

            if (animInfoRight != null && !bChooseLeft)
            {
                bGenerateNext = true;
                AddSequence(GetSpineAnim_SkillAttack(animInfoRight, m_kRightRoleInfo.m_kSpine, m_kLeftRoleInfo.m_kSpine));
                rightAnimList.RemoveAt(0);
                bRightContainsControl = animInfoRight.m_kInfo.iControl == 1;
            }
            bChooseLeft = !bChooseLeft;
        }
    }

    /// <summary>
    /// True when any info in the list has config with iControl 1.
    /// </summary>
    private bool CheckContatinControl(List<FightAnimInfo> animInfo)
    {
        foreach (var info in animInfo)
        {
            if (info.m_kInfo != null && info.m_kInfo.iControl == 1)
            {
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// Builds the closing step, or returns null when disabled or when no round was generated. Home
	/// field: the left role walks back to the XiaoZhouTian spot while the right role vanishes, then
	/// after 2.5 s the scene change event is broadcast. Away: the spines are reset at once, at
	/// build time, and the ready animation plays after 2.8 s.
	/// </summary>
	public Sequence GetSpineAnim_Summary(float delay = 0)
	{
        if (!m_bEnable)
            return null;

        if (m_kLeftRecordRoleItem == null)
            return null;
        var se = FetchOneSequence();
		se.Pause();
		se.AppendInterval(delay);
        if (CheckIsHomeField())
        {

            se.AppendCallback(delegate
            {
                var tmpseq = FetchOneSequence();
                AddSpineAnim_AutoMove(tmpseq, FIGHT_SKILL_POS.XiaoZhouTian, m_kLeftRoleInfo.m_kSpine);
                m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(true);
                m_kRightRoleInfo.m_kSpine.gameObject.SetActive(false);
                EffectManager.Instance.SpawnEffectHere("Fx_luodi_reverse", m_kRightRoleInfo.m_kSpine.transform, 2);
                if (m_bActiving)
                {
                    m_kUIFight_Scene.m_kUiFIght.m_kLeftPlayerInfo.SetActive(true);
                    m_kUIFight_Scene.m_kUiFIght.m_kRightPlayerInfo.SetActive(false);
                }
            });
            se.AppendInterval(2.5f);
            se.AppendCallback(delegate
            {
                if (m_bActiving)
                {
                    //UIFight 显示
                    EventLib.Broadcast(UIFightScene_Event.ChangeScene, UIFight.m_iRolelogicID, false, false);
                }
            });
        }
        else
        {
            m_kUIFight_Scene.ResetSpineByReport(FightManager.Instance.m_kFightRecord.CurrentRecordRound, true);
            m_kUIFight_Scene.m_kLeftSpine.gameObject.SetActive(false);
            se.AppendInterval(2.8f);
            se.AppendCallback(delegate
            {
                m_kUIFight_Scene.PlayAnim_Ready(true);
            });
        }

		return se;
	}

    // 开场动画
	public Sequence GetSpineAnim_CenterHedge(float delay = 0)
    {
        var se = FetchOneSequence();
        se.Pause();
        float time = 0;
        se.AppendInterval(delay);
        se.AppendCallback(delegate
		{
			m_kLeftRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "fly_start_anim", false);
			m_kRightRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "fly_start_anim", false);
            time = m_kLeftRoleInfo.m_kSpine.SkeletonData.FindAnimation("fly_start_anim").Duration;
        });
		// The interval length is taken at build time from the left spine's fly_start_anim; the
		// assignment inside the callback does not change intervals already appended.
		time = m_kLeftRoleInfo.m_kSpine.SkeletonData.FindAnimation("fly_start_anim").Duration;
        se.AppendInterval(time);

        se.AppendCallback(delegate
             {
                 m_kLeftRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "fly_loop_anim", true);

                 m_kLeftRoleInfo.m_kSpine.transform.parent.DOLocalMove(new Vector3(-100, -300, 0), 0.1f);
                 m_kRightRoleInfo.m_kSpine.transform.parent.DOLocalMove(new Vector3(100, -300, 0), 0.1f);
             });
        time = 0.1f;   
        se.AppendInterval(time);

        se.AppendCallback(delegate { 
			if (m_kUIFight_Scene.BActiving)
                AudioManager.Instance.PlayAudioEffect("Yinxiao_gogogo", 0);
            SpawnChildEffect("Fx_skill_centerfight", m_kUIFight_Scene.GetObject(), 2);
            m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(false);
            m_kRightRoleInfo.m_kSpine.gameObject.SetActive(false);
        });
        time = 1;
        se.AppendInterval(time);
        
        se.AppendCallback(delegate {
            SpawnChildEffect("Fx_UI_Zhandou", m_kUIFight_Scene.GetObject(), 2);
            m_kLeftRoleInfo.m_kSpine.gameObject.SetActive(true);
            m_kRightRoleInfo.m_kSpine.gameObject.SetActive(true);
            m_kLeftRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "back_anim", true);
            m_kRightRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "back_anim", true);
    
            m_kLeftRoleInfo.m_kSpine.transform.parent.DOLocalMove(m_kLeftRoleInfo.m_kStdPos, 0.5f);
            m_kRightRoleInfo.m_kSpine.transform.parent.DOLocalMove(m_kRightRoleInfo.m_kStdPos, 0.5f);
        });
        time = 0.5f;
        se.AppendInterval(time);
        
        se.AppendCallback(delegate {
            m_kLeftRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "idle_anim", true);
            m_kRightRoleInfo.m_kSpine.AnimationState.SetAnimation(0, "idle_anim", true);
            AllSimpleSkillAttack();
        });
		return se;
	}

    // 强力追击
    private Sequence GetSpineAnim_SimgleAttack(FightAnimInfo info, SkeletonGraphic attackSpine,
        SkeletonGraphic defenceSpine, float delay = 0)
    {
        float time = 0;
        float dur = 0;
        bool hide = false;
        Config_FightAnim_Object fightAnimInfo = info.m_kInfo;
        string anim = fightAnimInfo.kAnim;
        if (anim == null)
            return null;
        int tmpAnim;
        if (int.TryParse(anim, out tmpAnim))
        {
            dur = Math.Abs(tmpAnim) / 1000f;
            if (tmpAnim < 0)
                hide = true;
            anim = null;
        }


        string kAnimAttackEffect = fightAnimInfo.kAnimAttackEffect;
        List<int> kAnimAttackEffect_Offset = fightAnimInfo.kAnimAttackEffect_Offset;
        string kAnimDefendEffect = fightAnimInfo.kAnimDefendEffect;
        List<int> kAnimDefendEffect_Offset = fightAnimInfo.kAnimDefendEffect_Offset;
        string kAnimHurtEffect = fightAnimInfo.kAnimHurtEffect;
        List<int> kAnimHurtEffect_Offset = fightAnimInfo.kAnimHurtEffect_Offset;
        List<int> kAnimHurtEffect_Count = fightAnimInfo.kAnimHurtEffect_Count;
        
        if (attackSpine == defenceSpine)
            Debug.LogError("攻击，被攻击目标相同");
        var se = FetchOneSequence();
        se.Pause();
        se.AppendInterval(delay);
        se.AppendCallback(delegate
        {
            DisplayFloatImage(fightAnimInfo, attackSpine, info.m_iLevel);
            DisplaySkillDes(info.m_kInfo.kBattleDescribe, attackSpine, defenceSpine);
            // Alpha is set on every play, so a hidden attacker from an earlier step becomes
            // visible again.
            attackSpine.color = hide ? new Color(1f, 1f, 1f, 0) : new Color(1f, 1f, 1f, 1f);


            if (anim != null)
            {
                // The played animation's end time only lengthens the effects' lifetime; the step
                // length appended below comes from dur alone.
                time += attackSpine.AnimationState.SetAnimation(0, anim, false).AnimationEnd;
            }

            if (dur != 0)
            {
                time = dur;
            }
            
            if (kAnimAttackEffect != null)
            {
                EventLib.Broadcast(FightEvent.FightRecord_AttackEffect, fightAnimInfo, info.m_kFightRecordBaseItem.m_iRoleLogicID);
                GameObject effect = SpawnEffect(kAnimAttackEffect, attackSpine, time);
                if (effect != null)
                {
                    // Offset lists are read as x, y, z, so each must hold at least three entries.
                    effect.transform.localPosition = new Vector3(kAnimAttackEffect_Offset[0], kAnimAttackEffect_Offset[1],
                        kAnimAttackEffect_Offset[2]);
                    effect.transform.localScale = new Vector3(-1, 1, 1);
                }
            }

            if (kAnimDefendEffect != null)
            {
                GameObject effect = SpawnEffect(kAnimDefendEffect, defenceSpine, time);
                if (effect != null)
                {
                    effect.transform.localPosition = new Vector3(kAnimDefendEffect_Offset[0], kAnimDefendEffect_Offset[1],
                        kAnimDefendEffect_Offset[2]);
                    effect.transform.localScale = new Vector3(-1, 1, 1);
                }
            }

            if (fightAnimInfo.kAnimHurtEffect != null)
            {
                // Each entry of kAnimHurtEffect_Count is one hit, started that many milliseconds
                // after the callback runs.
                foreach (var eff in kAnimHurtEffect_Count)
                {
                    GetSpineAnim_SelfCustom(defenceSpine, fightAnimInfo.kAnimHurtEffect,
                        new Vector3(kAnimHurtEffect_Offset[0], kAnimHurtEffect_Offset[1],
                            kAnimHurtEffect_Offset[2]), fightAnimInfo.kAnimHurt, 1, eff / 1000f).Play();
                }
            }
        });

        if (dur != 0)
        {
            time = dur;
        }

        se.AppendInterval(time);


        return se;
    }

    // 怒气技能释放
    private Sequence GetSpineAnim_SkillAttack(FightAnimInfo info, SkeletonGraphic attackSpine,
        SkeletonGraphic defenceSpine, float delay = 0)
    {
        float time = 0;
        float dur = 0;
        bool hide = false;
        bool bleft = !attackSpine.initialFlipX;
        Config_FightAnim_Object fightAnimInfo = info.m_kInfo;
        string kAnim = fightAnimInfo.kAnim;
        if (kAnim == null)
            return null;
        int tmpAnim;
        if (int.TryParse(kAnim, out tmpAnim))
        {
            dur = Math.Abs(tmpAnim) / 1000f;
            if (tmpAnim < 0)
                hide = true;
            kAnim = null;
        }


        string kAnimAttackEffect = fightAnimInfo.kAnimAttackEffect;
        List<int> kAnimAttackEffect_Offset = fightAnimInfo.kAnimAttackEffect_Offset;
        string kAnimDefendEffect = fightAnimInfo.kAnimDefendEffect;
        List<int> kAnimDefendEffect_Offset = fightAnimInfo.kAnimDefendEffect_Offset;
        float kAnimHurtDelay = fightAnimInfo.kAnimHurtDelay / 1000f;
        var kAnimHurt = fightAnimInfo.kAnimHurt;
        string kAnimHurtEffect = fightAnimInfo.kAnimHurtEffect;
        List<int> kAnimHurtEffect_Offset = fightAnimInfo.kAnimHurtEffect_Offset;
        List<int> kAnimHurtEffect_Count = fightAnimInfo.kAnimHurtEffect_Count;
        
        if (attackSpine == defenceSpine)
            Debug.LogError("攻击，被攻击目标相同");
        FightRecordBaseItem kSkillInfo = info.m_kFightRecordBaseItem;
        
        var se = FetchOneSequence();
        se.Pause();
        AddSpineAnim_AutoMove(se, kSkillInfo.m_kSkillPos, attackSpine, delay);
        se.AppendInterval(delay);
        se.AppendCallback(delegate
            {
                attackSpine.color = hide ? new Color(1f, 1f, 1f, 0) : new Color(1f, 1f, 1f, 1f);
                DisplayFloatImage(fightAnimInfo, attackSpine, info.m_iLevel);
                DisplaySkillDes(info.m_kInfo.kBattleDescribe, attackSpine, defenceSpine);
                if (kAnim != null)
                {
                    attackSpine.AnimationState.SetAnimation(0, kAnim + "_anim", false);
                }

                if (kAnimHurt != null)
                {
                    GetSpineAnim_SelfCustom(defenceSpine, null, new Vector3(0, 0, 0),  kAnimHurt, 2, kAnimHurtDelay).Play();
                }
                if (kAnimAttackEffect != null)
                {
                    EventLib.Broadcast(FightEvent.FightRecord_AttackEffect, fightAnimInfo, info.m_kFightRecordBaseItem.m_iRoleLogicID);
                    GameObject effect = SpawnEffect(kAnimAttackEffect, attackSpine);
                    if (effect != null)
                    {
                        effect.transform.localPosition = new Vector3(kAnimAttackEffect_Offset[0],
                            kAnimAttackEffect_Offset[1], kAnimAttackEffect_Offset[2]);
                        effect.transform.localScale = bleft ? new Vector3(1, 1, 1) : new Vector3(-1, 1, 1);
                    }
                }

                if (kAnimDefendEffect != null)
                {
                    GameObject effect = SpawnEffect(kAnimDefendEffect, defenceSpine);
                    if (effect != null)
                    {
                        effect.transform.localPosition = new Vector3(kAnimDefendEffect_Offset[0], kAnimDefendEffect_Offset[1],
                            kAnimDefendEffect_Offset[2]);
                        effect.transform.localScale = bleft ? new Vector3(1, 1, 1) : new Vector3(-1, 1, 1);
                    }
                }


                // Each hit splits every total evenly with integer division, and the remainder is
                // not shown. Example: enemy damage 1000 with 300 on DanTian over 3 hits shows 100
                // DanTian and 233 ZhouTian per hit. With no hit entries nothing is shown, so there
                // is no division by zero.
                if (kAnimHurtEffect != null)
                {
                    var count = kAnimHurtEffect_Count.Count;
                    foreach (var eff in kAnimHurtEffect_Count)
                    {
                        AddDisplayNumEffect(
                            kSkillInfo.m_iEnemyAttackActionDanTianDamage / count,
                            (kSkillInfo.m_iEnemyAttackActionDamage - kSkillInfo.m_iEnemyAttackActionDanTianDamage) / count, 
                            defenceSpine, true,
                            eff / 1000f);
                        AddDisplayNumEffect(
                            kSkillInfo.m_iSelfAttackActionDanTianDamage / count,
                            (kSkillInfo.m_iSelfAttackActionDamage - kSkillInfo.m_iSelfAttackActionDanTianDamage) / count,
                            attackSpine, true, eff / 1000f
                        );

                        AddDisplayNumEffect(
                            kSkillInfo.m_iEnemyEffectDanTianRecover / count,
                            (kSkillInfo.m_iEnemyEffectRecover - kSkillInfo.m_iEnemyEffectDanTianRecover) / count,
                            defenceSpine, false, eff / 1000f);
                        AddDisplayNumEffect(
                            kSkillInfo.m_iSelfEffectDanTianRecover / count,
                            (kSkillInfo.m_iSelfEffectRecover - kSkillInfo.m_iSelfEffectDanTianRecover) / count,
                            attackSpine, false, eff / 1000f
                        );

                        GetSpineAnim_SelfCustom(defenceSpine, kAnimHurtEffect,
                            new Vector3(kAnimHurtEffect_Offset[0], kAnimHurtEffect_Offset[1],
                                kAnimHurtEffect_Offset[2]), null, 1, eff / 1000f).Play();
                    }
                }
            });


        // The step length is read at build time; a missing animation is only logged and leaves the
        // length at 0 unless dur is set.
        if (kAnim != null)
        {
            
            Spine.Animation tmpAnimation =
                attackSpine.SkeletonData.FindAnimation(kAnim + "_anim");
            if (tmpAnimation == null)
            {
                Debug.LogError("未能找到" + kAnim);
            }
            else
            {
                time = tmpAnimation.Duration;
            }
        }

        if (dur != 0)
        {
            time = dur;
        }

        se.AppendInterval(time);
        se.AppendCallback(delegate { attackSpine.AnimationState.AddAnimation(0, "idle_anim", true, 0); });


        return se;
    }

	/// <summary>
	/// Plays animName once, then queues idle_anim, and spawns effectName at effectOffset on the
	/// spine's parent. Both the effect lifetime and the sequence length are the larger of the
	/// animation's duration and effectDur. Either name may be null to skip that part.
	/// </summary>
	private Sequence GetSpineAnim_SelfCustom(SkeletonGraphic spine,string effectName,Vector3 effectOffset, string animName, float effectDur = 1, float delay = 0)
	{
        float time = 0;
        var se = FetchOneSequence();
        se.Pause();
        se.AppendInterval(delay);
		se.AppendCallback(delegate
		{
            if (animName != null)
            {
                time = spine.AnimationState.SetAnimation(0, animName, false).AnimationEnd;
                spine.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            }

            time = Math.Max(time, effectDur);
            if (effectName != null)
            {
                GameObject effect = SpawnEffect(effectName, spine,time);
                if (effect != null)
                {
                    effect.transform.localPosition = effectOffset;
                }
            }
        });

        if (animName != null)
        {
            if (spine.SkeletonData.FindAnimation(animName) == null)
            {
                LoggerLib.Error("spine.SkeletonData.FindAnimation " + animName + " empty");
            }

            time = spine.SkeletonData.FindAnimation(animName).Duration;
        }

        time = Math.Max(time, effectDur);
        se.AppendInterval(time);
		return se;
	}

    /// <summary>
    /// Appends to se a 0.5 s walk of the spine's parent to the X given by pos, followed by idle.
    /// Example: an unflipped spine at pos value 3 goes to 350, a flipped one to -350. It plays
    /// front_anim or back_anim depending on direction and facing.
    /// </summary>
    private Sequence AddSpineAnim_AutoMove(Sequence se, FIGHT_SKILL_POS pos, SkeletonGraphic spine, float delay = 0)
    {
        float time = 0;
        float dur = 0.5f;
        se.AppendInterval(delay);
        se.AppendCallback(delegate { float poz = !spine.initialFlipX ? mPlayerSkillPos[(int)pos - 2] : -mPlayerSkillPos[(int)pos - 2];
            if (spine.transform.localPosition.x != poz)
            {
                spine.transform.parent.DOLocalMoveX(poz, dur);
                if (spine.transform.parent.localPosition.x > poz)
                    spine.AnimationState.SetAnimation(0, !spine.initialFlipX ? "front_anim" : "back_anim", true);
                else if (spine.transform.parent.localPosition.x < poz)
                    spine.AnimationState.SetAnimation(0, !spine.initialFlipX ? "back_anim" : "front_anim", true);
            } });
        time = dur;
        se.AppendInterval(time);
        se.AppendCallback(delegate { spine.AnimationState.AddAnimation(0, "idle_anim", true, 0); });
        return se;
    }

    /// <summary>
    /// Loser step: lose_anim once, then a lose_idle_anim loop. The AnimEnd events for both role ids
    /// are broadcast only when not stepping. The step lasts lose_anim's duration.
    /// </summary>
    public Sequence GetSpineAnim_Lose(SkeletonGraphic spine, float delay = 0)
    {
        var se = FetchOneSequence();
        se.Pause();
        float time = 0;
        se.AppendInterval(delay);
        se.AppendCallback(delegate
        {
            spine.AnimationState.SetAnimation(0, "lose_anim", false);
        });
        time = spine.SkeletonData.FindAnimation("lose_anim").Duration;
        se.AppendInterval(time);
        se.AppendCallback(delegate
        {
            spine.AnimationState.SetAnimation(0, "lose_idle_anim", true);
            if (!m_bAnimSteping)
            {
                EventLib.Broadcast(FightAnimManager_Event.AnimEnd,m_iMainRoleLogicId);
                EventLib.Broadcast(FightAnimManager_Event.AnimEnd,m_iEnemyRoleLogicId);
            }
        });
        time = spine.SkeletonData.FindAnimation("lose_idle_anim").Duration;
        return se;
    }

    /// <summary>
    /// Shows the skill name banner over the attacker and puts the skill icon in that side's small
    /// icon slot for 2000. Skipped while stepping or inactive.
    /// </summary>
    private void DisplayFloatImage(Config_FightAnim_Object kObject, SkeletonGraphic spine, int level)
    {
        if(!m_bActiving || m_bAnimSteping)
            return;
        string imageName = kObject.kImageName;
        int nameCount = kObject.kName.Length;
        string icon = kObject.kSmallIcon;
        // Icons whose name does not contain "Fate" get a level suffix. Example: "Icon_A" at level
        // 3 becomes "Icon_A_Level3".
        if (!kObject.kSmallIcon.Contains("Fate"))
        {
            icon = $"{icon}_Level{level}";
        }
        FightAnimation_RoleInfo kRoleInfo = spine.initialFlipX ? m_kLeftRoleInfo : m_kRightRoleInfo;
        kRoleInfo.m_kSmallIcon.sprite = UIManager.Instance.GetImageSprite(icon, "dynui_utility");
        kRoleInfo.m_iSmallIconDurTime = 2000;
        
        GameObject kFloatdescribe = SpawnChildEffect("Fx_Skill_FloatImage", m_kUIFight_Scene.m_kUiFIght.m_kUIObject, 1);
        kFloatdescribe.transform.localPosition = new Vector3(spine.transform.parent.localPosition.x, 0, 0);
        ReferenceCollector kRf = kFloatdescribe.GetComponent<ReferenceCollector>();
        kRf.Get("Image_Level").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("Image_"+level, "dynui_utility");
        float offsetMinX = 324, offsetMinY = -183;
        float offsetMaxX = -364, offsetMaxY = 163;
        // The level badge layout depends on the skill name length from 1 to 5; any other length
        // keeps the defaults above. The max offsets are negated when applied. Example: length 2
        // gives offsetMin (123, -57) and offsetMax (121, 40).
        switch (nameCount)
        {
            case 1:
                offsetMinX = 100;
                offsetMinY = -67;
                offsetMaxX = -98;
                offsetMaxY = -30;
                break;
            case 2:
                offsetMinX = 123;
                offsetMinY = -57;
                offsetMaxX = -121;
                offsetMaxY = -40;
                break;
            case 3:
                offsetMinX = 137;
                offsetMinY = -85;
                offsetMaxX = -135;
                offsetMaxY = -12;
                break;
            case 4:
                offsetMinX = 137;
                offsetMinY = -85;
                offsetMaxX = -135;
                offsetMaxY = -12;
                break;
            case 5:
                offsetMinX = 158;
                offsetMinY = -77;
                offsetMaxX = -156;
                offsetMaxY = -19;
                break;
        }
        kRf.Get("Image_Level").GetComponent<RectTransform>().offsetMax = new Vector2(-offsetMaxX, -offsetMaxY);
        kRf.Get("Image_Level").GetComponent<RectTransform>().offsetMin = new Vector2(offsetMinX, offsetMinY);
        kRf.Get("Image_Name").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(imageName, "dynui_utility");
    }

    /// <summary>
    /// Queues one damage or heal number on the target's side. It does nothing when both parts are
    /// 0. This sequence is neither paused nor returned, so it runs on DOTween's own start rather
    /// than through the step queue.
    /// </summary>
    private void AddDisplayNumEffect(int iDanTianNum, int iZhouTianNum, SkeletonGraphic kTarget, bool bDamage, float iDelay)
    {
        if (iDanTianNum == 0 && iZhouTianNum == 0)
            return;
        var se = FetchOneSequence();

        se.AppendInterval(iDelay);

        se.AppendCallback(
            delegate
            {
                // Numbers for one side are chained on that side's queue 0.3 s apart. A new queue
                // is started once the old one has finished and become inactive.
                var se2 = kTarget.initialFlipX ? m_kNumTextSequence0 : m_kNumTextSequence1;
                if (se2 == null || !se2.active)
                {
                    se2 = FetchOneSequence();
                    if (kTarget.initialFlipX)
                    {
                        m_kNumTextSequence0 = se2;
                    }
                    else
                    {
                        m_kNumTextSequence1 = se2;
                    }
                }

                se2.AppendCallback(
                    delegate { DisplayNumEffect(iDanTianNum, iZhouTianNum, kTarget, bDamage); });
                se2.AppendInterval(0.3f);
            });
    }

    /// <summary>
    /// Applies a number to the target's HP counters: damage subtracts and healing adds, and healing
    /// also plays a heal effect. The counters change even while stepping or inactive, so the bars
    /// are correct when they are next synced. The floating text and bar tween only happen when
    /// visible and not stepping.
    /// </summary>
    private void DisplayNumEffect(int iDanTianNum, int iZhouTianNum, SkeletonGraphic kTarget, bool bDamage)
	{
		FightAnimation_RoleInfo kRoleInfo = kTarget.initialFlipX ? m_kLeftRoleInfo : m_kRightRoleInfo;
		if (bDamage)
		{
			kRoleInfo.m_iHp_DanTian -= iDanTianNum;
			kRoleInfo.m_iHp_ZhouTian -= iZhouTianNum;
		}
		else
		{
			kRoleInfo.m_iHp_DanTian += iDanTianNum;
			kRoleInfo.m_iHp_ZhouTian += iZhouTianNum;
            GetSpineAnim_SelfCustom(kTarget, "Fx_buff_zhiliao", new Vector3(0, 0, 0), null, 2, 0).Play();
		}
        if (!m_bAnimSteping && m_bActiving)
        {
            GameObject kFloatdescribe = SpawnChildEffect("Fx_Skill_DamageWord", m_kUIFight_Scene.m_kUiFIght.m_kUIObject, 1);
            kFloatdescribe.transform.localPosition = new Vector3(kTarget.transform.parent.localPosition.x, 0, 0);
            ReferenceCollector kRf = kFloatdescribe.GetComponent<ReferenceCollector>();
            Text kTextGreen = kRf.Get("Text_Green").GetComponent<Text>();
            Text kTextRed = kRf.Get("Text_Red").GetComponent<Text>();
            kTextGreen.text = (iZhouTianNum + iDanTianNum).ToString();
            kTextRed.text = (iZhouTianNum + iDanTianNum).ToString();
            kTextGreen.gameObject.SetActive(!bDamage);
            kTextRed.gameObject.SetActive(bDamage);
            SynHpImage(true);
        }
	}


    /// <summary>
    /// Turns the four HP counters into fill fractions, with 0 when a max is not positive and capped
    /// at 1. It tweens the fills over 0.5 s or sets them at once, and updates each bar's text and
    /// colour.
    /// </summary>
    private void SynHpImage(bool bPlayAnim)
    {
        if(!m_bActiving)
            return;

        float time = 0.5f;
        float kLeftRoleZhouTianHp = m_kLeftRoleInfo.m_iMaxHp_ZhouTian <= 0 ? 0 : ((float)m_kLeftRoleInfo.m_iHp_ZhouTian / m_kLeftRoleInfo.m_iMaxHp_ZhouTian);
        float kLeftRoleDanTianHp = m_kLeftRoleInfo.m_iMaxHp_DanTian <= 0 ? 0 : ((float)m_kLeftRoleInfo.m_iHp_DanTian / m_kLeftRoleInfo.m_iMaxHp_DanTian);
        float kRightRoleZhouTianHp = m_kRightRoleInfo.m_iMaxHp_ZhouTian <= 0 ? 0 : ((float)m_kRightRoleInfo.m_iHp_ZhouTian / m_kRightRoleInfo.m_iMaxHp_ZhouTian);
        float kRightRoleDanTianHp = m_kRightRoleInfo.m_iMaxHp_DanTian <= 0 ? 0 : ((float)m_kRightRoleInfo.m_iHp_DanTian / m_kRightRoleInfo.m_iMaxHp_DanTian);
        
        # region 自编程队来解决img超留的bug
        if (kLeftRoleZhouTianHp > 1) kLeftRoleZhouTianHp = 1;
        if (kLeftRoleDanTianHp > 1) kLeftRoleDanTianHp = 1;
        if (kRightRoleZhouTianHp > 1) kRightRoleZhouTianHp = 1;
        if (kRightRoleDanTianHp > 1) kRightRoleDanTianHp = 1;
        #endregion
        
        if (bPlayAnim)
        {
            m_kOnlyActiveSequnceList.Add(m_kLeftRoleInfo.m_kImageHp_ZhouTian.DOFillAmount(kLeftRoleZhouTianHp, time));
            m_kOnlyActiveSequnceList.Add(m_kLeftRoleInfo.m_kImageHp_DanTian.DOFillAmount(kLeftRoleDanTianHp, time));
            m_kOnlyActiveSequnceList.Add(m_kRightRoleInfo.m_kImageHp_ZhouTian.DOFillAmount(kRightRoleZhouTianHp, time));
            m_kOnlyActiveSequnceList.Add(m_kRightRoleInfo.m_kImageHp_DanTian.DOFillAmount(kRightRoleDanTianHp, time));
        }
        else
        {
            m_kLeftRoleInfo.m_kImageHp_ZhouTian.fillAmount = kLeftRoleZhouTianHp;
            m_kLeftRoleInfo.m_kImageHp_DanTian.fillAmount = kLeftRoleDanTianHp;
            
            m_kRightRoleInfo.m_kImageHp_ZhouTian.fillAmount = kRightRoleZhouTianHp;
            m_kRightRoleInfo.m_kImageHp_DanTian.fillAmount = kRightRoleDanTianHp;
        }

        // Colour thresholds use the whole percent of the capped fraction. Example: 450 of 1000
        // gives 45, which selects the middle colour.
        int iPercent = (int)(kLeftRoleDanTianHp * 100);

        m_kLeftRoleInfo.kRc.Get("Text_DanTianHp").GetComponent<Text>().text =
            GetHpToString(m_kLeftRoleInfo.m_iHp_DanTian) + "/" + GetHpToString(m_kLeftRoleInfo.m_iMaxHp_DanTian);
        m_kLeftRoleInfo.kRc.Get("Image_DanTianHpPer").GetComponent<Image>().color = GetHPColor(iPercent);

        iPercent = (int)(kLeftRoleZhouTianHp * 100);
        m_kLeftRoleInfo.kRc.Get("Text_ZhouTianHp").GetComponent<Text>().text =
            GetHpToString(m_kLeftRoleInfo.m_iHp_ZhouTian) + "/" + GetHpToString(m_kLeftRoleInfo.m_iMaxHp_ZhouTian);
        m_kLeftRoleInfo.kRc.Get("Image_ZhouTianHpPer").GetComponent<Image>().color = GetHPColor(iPercent);

        iPercent = (int)(kRightRoleDanTianHp * 100);
        m_kRightRoleInfo.kRc.Get("Text_DanTianHp").GetComponent<Text>().text =
            GetHpToString(m_kRightRoleInfo.m_iHp_DanTian) + "/" + GetHpToString(m_kRightRoleInfo.m_iMaxHp_DanTian);
        m_kRightRoleInfo.kRc.Get("Image_DanTianHpPer").GetComponent<Image>().color = GetHPColor(iPercent);
        
        iPercent = (int)(kRightRoleZhouTianHp * 100);
        m_kRightRoleInfo.kRc.Get("Text_ZhouTianHp").GetComponent<Text>().text = 
            GetHpToString(m_kRightRoleInfo.m_iHp_ZhouTian) + "/" + GetHpToString(m_kRightRoleInfo.m_iMaxHp_ZhouTian);
        m_kRightRoleInfo.kRc.Get("Image_ZhouTianHpPer").GetComponent<Image>().color = GetHPColor(iPercent);
    }

    /// <summary>
    /// Values at or below 0 read "0", and values above 1000 are divided by 1000 and shown with one
    /// decimal plus the 千 suffix. Example: 12500 reads "12.5千", while 1000 reads "1000".
    /// </summary>
    private String GetHpToString(float ivalue)
    {
        if (ivalue <= 0)
        {
            return "0";
        }
        if (ivalue > 1000)
        {
            return $"{(float) (ivalue / 1000):0.0'千'}";
        }

        return ivalue.ToString();
    }
    /// <summary>
    /// Three bands: above 60, above 30 up to 60, and 30 or below.
    /// </summary>
    private Color GetHPColor(int iPercentHP)
    {
        if (iPercentHP > 60)
            return UILib.HexToColor("58B83F");
        else if (iPercentHP > 30)
            return UILib.HexToColor("D6CF15");
        else
            return UILib.HexToColor("BD0808");
    }
        
	/// <summary>
	/// Shows each side's summed buff-phase cost, collected by CalBattleRoleHp, as one damage number
	/// on that side's own spine.
	/// </summary>
	private void AllSimpleSkillAttack()
	{
		AddDisplayNumEffect(m_kLeftRoleInfo.m_iSimpleSkillCostHp_DanTian, m_kLeftRoleInfo.m_iSimpleSkillCostHp_ZhouTian, m_kLeftRoleInfo.m_kSpine, true, 0);
		AddDisplayNumEffect(m_kRightRoleInfo.m_iSimpleSkillCostHp_DanTian, m_kRightRoleInfo.m_iSimpleSkillCostHp_ZhouTian, m_kRightRoleInfo.m_kSpine, true, 0);
	}

    /// <summary>
    /// Switches the visible mode. Showing re-displays the bars and sets them from the counters at
    /// once; hiding kills running bar tweens without completing them.
    /// </summary>
    public void Active(bool enable)
    {
        m_bActiving = enable;
        if (m_bActiving)
        {
            DescImageHp(true);
            SynHpImage(false);
        }
        else
        {
            foreach (var active in m_kOnlyActiveSequnceList)
            {
                if (active.active)
                {
                    active.Kill(false);
                }
            }
            m_kOnlyActiveSequnceList.Clear();
        }

    }

    /// <summary>
    /// Each '|'-separated item is one floating line. The first character '0' places it on the
    /// attacker and '1' on the defender, and any other leading character is ignored. The second
    /// character '0' selects the first colour, anything else the second. The text starts at index
    /// 2. Example: "10Stunned" shows "Stunned" on the defender in the first colour.
    /// </summary>
    private void DisplaySkillDes(string str, SkeletonGraphic attackSpine, SkeletonGraphic defendSpine)
    {
        if (m_bAnimSteping)
            return;
        if(!m_bActiving)
            return;
        if (str == null || str == "")
        {
            return;
        }
        var stringList = str.Split('|');
        // Lines on one side wait 0.7 s each on that side's queue, and a new queue replaces one
        // that has finished.
        if (m_kSkillDesSequence0 == null || !m_kSkillDesSequence0.active)
            m_kSkillDesSequence0 = FetchOneSequence();
        if (m_kSkillDesSequence1 == null || !m_kSkillDesSequence1.active)
            m_kSkillDesSequence1 = FetchOneSequence();
        
        foreach (var it in stringList)
        {
            if (it[0] == '0')
            {
                m_kSkillDesSequence0.AppendCallback(delegate
                {
                    ClearEffect("Fx_Skill_FloatDescribe", attackSpine);
                    GameObject kFloatdescribe = SpawnEffect("Fx_Skill_FloatDescribe", attackSpine, 1);
                    if (kFloatdescribe != null)
                    {
                        Text textObj = kFloatdescribe.transform.GetChild(0).GetComponent<Text>();
                        textObj.text = it.Substring(2);
                        textObj.color = it[1] == '0' ? UILib.HexToColor("00EE00") : UILib.HexToColor("EE2C2C");
                        textObj.DOFade(0, 0.7f).SetEase(Ease.InCirc);
                        kFloatdescribe.transform.localPosition = new Vector3(0, 220f, 0);
                        kFloatdescribe.transform.DOLocalMoveY(290
                            , 0.7f).SetEase(Ease.OutQuart);
                    }

                });
                m_kSkillDesSequence0.AppendInterval(0.7f);
            }
            else if (it[0] == '1')
            {
                m_kSkillDesSequence1.AppendCallback(delegate
                {
                    ClearEffect("Fx_Skill_FloatDescribe", defendSpine);
                    GameObject kFloatdescribe = SpawnEffect("Fx_Skill_FloatDescribe", defendSpine, 1);
                    if (kFloatdescribe != null)
                    {
                        Text textObj = kFloatdescribe.transform.GetChild(0).GetComponent<Text>();
                        textObj.text = it.Substring(2);
                        textObj.color = it[1] == '0' ? UILib.HexToColor("00EE00") : UILib.HexToColor("EE2C2C");
                        textObj.DOFade(0, 0.7f).SetEase(Ease.InCirc);
                        kFloatdescribe.transform.localPosition = new Vector3(0, 220, 0);
                        kFloatdescribe.transform.DOLocalMoveY(290
                            , 0.7f).SetEase(Ease.OutQuart);
                    }
                });
                m_kSkillDesSequence1.AppendInterval(0.7f);
            }
        }
    }

    /// <summary>
    /// Creates a DOTween sequence and registers it for cleanup; builders call Pause on it
    /// themselves when it must wait for the step queue.
    /// </summary>
    private Sequence FetchOneSequence()
    {
        Sequence m_kSeq =  DOTween.Sequence();
        m_kAliveSequenceList.Add(m_kSeq);
        return m_kSeq;
    }

    /// <summary>
    /// Kills every still-active tracked sequence and bar tween and forgets them; ones that already
    /// finished are only removed from the lists.
    /// </summary>
    private void ClearAllSequence()
    {
        foreach (var tw in m_kAliveSequenceList)
        {
            if (tw.active)
                tw.Kill();
        }
        m_kAliveSequenceList.Clear();
        foreach (var tw in m_kOnlyActiveSequnceList)
        {
            if (tw.active)
                tw.Kill();
        }
        m_kOnlyActiveSequnceList.Clear();
    }

	/// <summary>
	/// Effects are parented to the spine's parent, which is the object that moves, so they follow
	/// the role. Returns null while stepping, so callers must check for null.
	/// </summary>
	private GameObject SpawnEffect(string name, SkeletonGraphic go, float dur = 2f)
	{
        if (m_bAnimSteping)
            return null;
        return EffectManager.Instance.SpawnChildEffect(name, go.transform.parent, dur); 
    }

	/// <summary>
	/// Same as SpawnEffect but under any GameObject's transform; also returns null while stepping.
	/// </summary>
	private GameObject SpawnChildEffect(string name, GameObject go, float dur = 2f)
	{
        if (m_bAnimSteping)
            return null;
        return EffectManager.Instance.SpawnChildEffect(name, go.transform, dur);
    }
    
	/// <summary>
	/// Removes effects with this name under the spine's parent; DisplaySkillDes calls it so an old
	/// description is gone before the next one appears.
	/// </summary>
	private void ClearEffect(string name, SkeletonGraphic go)
    {
        EffectManager.Instance.ClearEffect(name, go.transform.parent);
	}

    private void ClearEffect()
    {
	    EffectManager.Instance.ClearEffect();
    }
 
}
