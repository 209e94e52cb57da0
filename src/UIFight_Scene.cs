/*
 * Runs one fight scene for a single role logic id inside a UIFight: a background skeleton plus
 * left and right character skeletons, backed by a fight animation instance. A ChangeScene event
 * decides whether the scene is the shown one through Active, which moves it into view or 10000
 * units off screen. An attack-effect event plays its audio only for the shown scene and only if
 * the role belongs to this scene's pairing in the current round. Start registers both listeners
 * and creates the animation instance, PlayAnim_ActionFightEntrance swaps in a new one for a round,
 * and End ends it and removes the listeners.
 */
using Common;
using DG.Tweening;
using UnityEngine;
using Spine.Unity;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

public static class UIFightScene_Event
{
    /// <summary>
    /// Event key; its listeners take the player id, a change-select flag and an auto-select flag.
    /// </summary>
    public static string ChangeScene = "ChangeScene";
}


public class UIFight_Scene : UISubBase
{
    public long m_iRoleLogicId = 0;
    public UIFight m_kUiFIght;
    public SkeletonGraphic m_kLeftSpine;
    public SkeletonGraphic m_kRightSpine;
    public SkeletonGraphic m_kBGSpine;
    private FightAnimation_Instance m_kFightAnimation_Instance;
    public bool BActiving => m_bActiving;
    private bool m_bSelecting;
    private bool m_bActiving;//是否激活当前场景

    public UIFight_Scene(UIFight kUiFIght, long iRoleLogicId)
    {
        m_kUiFIght = kUiFIght;
        m_iRoleLogicId = iRoleLogicId;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kLeftSpine = m_kRcScript.Get("Sk_Left_Skeleton").GetComponent<SkeletonGraphic>();
        m_kRightSpine = m_kRcScript.Get("Sk_Right_Skeleton").GetComponent<SkeletonGraphic>();
        m_kBGSpine = m_kRcScript.Get("Sk_Bg").GetComponent<SkeletonGraphic>();
        // An id of 10000001 picks background 1 and 10000000 picks background 2, giving names such
        // as "scenes01_SkeletonData".
        var index = m_iRoleLogicId > 10000000 ? 1 : 2;
        m_kBGSpine.skeletonDataAsset = UILib.GetSkeletonDataAsset($"scenes0{index}_SkeletonData");
        m_kBGSpine.Initialize(true);
        m_kBGSpine.unscaledTime = true;

        // Parented under the fight's scene root with its local transform kept.
        m_kUIObject.transform.SetParent(m_kUiFIght.m_kUIFight_SceneRoot.transform, false);

        m_kFightAnimation_Instance = FightManager.Instance.m_kFightAnimation.AddAnim_Instance(this, m_iRoleLogicId);
        EventLib.AddListener<long, bool, bool>(UIFightScene_Event.ChangeScene, onEventCallbackChangeScene);
        EventLib.AddListener<Config_FightAnim_Object, long>(FightEvent.FightRecord_AttackEffect, onEventCallbackAttackEffect);
    }

    private void onEventCallbackAttackEffect(Config_FightAnim_Object kfightAnimInfo, long iRoleLogicID)
    {
        if (!m_bActiving)
        {
            return; //is not current scene ,not need play effect
        }

        // Rounds are 1-based, so the round must fit the record list: with 3 recorded rounds, round
        // 4 gives 3 > 3, which is false, and the handler returns.
        if (!(FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList.Count > FightManager.Instance.FightCurrentRound - 1))
        {
            return; //FightCurrentRound  > m_kFightRecordRoundItemList'length

        }

        FightRecordRoundItem kFightRecordRoundItem = FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList[FightManager.Instance.FightCurrentRound - 1];
        FightRecordRoleItem kfightRecordRoleItem = kFightRecordRoundItem.GetFightRecordRoleItem(m_iRoleLogicId);

        // kfightRecordRoleItem is null-checked here, as in ResetSpineByReport.
        if (kfightRecordRoleItem == null || (kfightRecordRoleItem.m_RoleLogicID != iRoleLogicID && kfightRecordRoleItem.m_kAgainstRoleID != iRoleLogicID))
        {

            return;//RoleLogicId not is current scene 

        }

        // Reached only for the shown scene when the event's role is this scene's role or its
        // opponent.
        AudioManager.Instance.PlayAudioEffect(kfightAnimInfo.kAudio);
    }

    private void onEventCallbackChangeScene(long playerLogicId, bool bChangeSelect, bool bAutoSelectFight)
    {
        if (bChangeSelect)
        {
            // Only a change-select event updates this flag; others leave it as it was.
            m_bSelecting = playerLogicId == m_kFightAnimation_Instance.m_iMainRoleLogicId;
        }

        // With auto-select during a playing fight, the scene is shown only if it is the home field
        // and the player is its main or enemy role; otherwise it is shown only when the player is
        // its main role.
        if (bAutoSelectFight && m_kFightAnimation_Instance.m_bFightAnimPlaying)
        {
            if (m_kFightAnimation_Instance.CheckIsHomeField())
            {
                if (playerLogicId == m_kFightAnimation_Instance.m_iMainRoleLogicId || playerLogicId == m_kFightAnimation_Instance.m_iEnemyRoleLogicId)
                {
                    Active(true);
                }
                else
                {
                    Active(false);
                }
            }
            else
            {
                Active(false);
            }
        }
        else
        {
            Active(m_kFightAnimation_Instance.m_iMainRoleLogicId == playerLogicId);
        }
    }

    public void ResetSpineByReport(int iRound, bool ForcePlayerLeft = false)
    {
        // iRound is 1-based and is used as an index without a range check.
        FightRecordRoundItem kfightRecordRoundItem = FightManager.Instance.m_kFightRecord.m_kFightRecordRoundItemList[iRound - 1];
        FightRecordRoleItem kfightRecordRoleItem = kfightRecordRoundItem.GetFightRecordRoleItem(m_iRoleLogicId);

        if (kfightRecordRoleItem != null)
        {
            // A home-field role, or a forced one, goes on the left with its opponent on the right;
            // otherwise the two swap sides.
            if (kfightRecordRoleItem.m_bHomeFiled || ForcePlayerLeft)
            {
                ResetSpine(true, kfightRecordRoleItem.PlayerCharacterkModel, kfightRecordRoleItem.PlayerAgainstCharacterkModel);
            }
            else
            {
                ResetSpine(true, kfightRecordRoleItem.PlayerAgainstCharacterkModel, kfightRecordRoleItem.PlayerCharacterkModel);
            }
        }
    }

    /// <summary>
    /// Skeleton assets are loaded only when bResetSpine is true, and a null right model keeps the
    /// right skeleton's old asset. Positions and scale are reset on every call.
    /// </summary>
    private void ResetSpine(bool bResetSpine, string leftCharacterkkModel, string rightCharacterkkModel)
    {
        if (bResetSpine)
        {
            m_kLeftSpine.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(leftCharacterkkModel, "spineassets");
            m_kLeftSpine.Initialize(true);
            m_kLeftSpine.initialSkinName = "default";
            if (rightCharacterkkModel != null)
            {
                m_kRightSpine.skeletonDataAsset = UIManager.Instance.GetSkeletonDataAsset(rightCharacterkkModel, "spineassets");
                m_kRightSpine.Initialize(true);
                m_kRightSpine.initialSkinName = "default";
            }
        }

        //spine 相关初始化
        m_kLeftSpine.gameObject.transform.parent.localPosition = new Vector3(-350f, -300f);
        m_kLeftSpine.gameObject.transform.localScale = new Vector3(0.36f, 0.36f, 1f);

        m_kRightSpine.gameObject.transform.parent.localPosition = new Vector3(350.0f, -300f);
        m_kRightSpine.gameObject.transform.localScale = new Vector3(0.36f, 0.36f, 1f);
    }

    /// <summary>
    /// 显示场景会自动定义home装备，这里手动调整
    /// </summary>
    /// <param name="bResetSpine"></param>
    /// <param name="ForcePlayerLeft"></param>
    public void ResetSpine(bool bResetSpine = false, bool ForcePlayerLeft = false)
    {
        // Uses live fight role data instead of the round record. If the role is missing nothing
        // changes; if the left side is missing the call returns, and a missing right side only
        // skips loading the right skeleton.
        FightRoleItem kFightRoleItem = FightManager.Instance.GetFightRoleItem(m_iRoleLogicId);
        if (kFightRoleItem == null) return;

        FightRoleItem kFightRoleItem1;
        FightRoleItem kFightRoleItem2;
        if (kFightRoleItem.m_bHomeFiled || ForcePlayerLeft)
        {
            kFightRoleItem1 = kFightRoleItem;
            kFightRoleItem2 = FightManager.Instance.GetFightRoleItem(kFightRoleItem.m_iAgainstRoleID);
        }
        else
        {
            kFightRoleItem1 = FightManager.Instance.GetFightRoleItem(kFightRoleItem.m_iAgainstRoleID);
            kFightRoleItem2 = kFightRoleItem;
        }
        if (kFightRoleItem1 == null) return; //this FightScene is not action

        ResetSpine(bResetSpine, kFightRoleItem1.PlayerCharacterkModel, kFightRoleItem2?.PlayerCharacterkModel);
    }

    /// <summary>
    /// Shows only the left character. The born animation, queued idle and landing effect play only
    /// when asked and only for the shown scene; otherwise idle is set and moved ahead 100 so it
    /// starts settled.
    /// </summary>
    public void PlayAnim_Ready(bool bPlayAnim = false)
    {
        m_kLeftSpine.gameObject.SetActive(true);
        if (bPlayAnim && m_bActiving)
        {
            m_kLeftSpine.AnimationState.SetAnimation(0, "born_anim", false);
            m_kLeftSpine.AnimationState.AddAnimation(0, "idle_anim", true, 0);
            m_kLeftSpine.Update();
            EffectManager.Instance.SpawnEffectHere("Fx_luodi", m_kLeftSpine.transform, 2.0f);
        }
        else
        {
            m_kLeftSpine.AnimationState.SetAnimation(0, "idle_anim", true);
            m_kLeftSpine.Update(100);
        }

        m_kRightSpine.gameObject.SetActive(false);

        // Player info panels are shared with the other scenes through UIFight, so only the shown
        // scene sets them.
        if (m_bActiving)
        {
            m_kUiFIght.m_kLeftPlayerInfo.SetActive(true);
            m_kUiFIght.m_kRightPlayerInfo.SetActive(false);
        }
    }

    public void PlayAnim_Summary()
    {
        // A null sequence means there is no summary animation to play.
        Sequence seq = m_kFightAnimation_Instance.GetSpineAnim_Summary();
        if (seq == null)
        {
            return;
        }
        seq.Play();
    }

    public void PlayAnim_ActionFightEntrance(FightRecordRoundItem kFightRecordRoundItem)
    {
        // Later calls such as Active, PlayAnim_ActionFight and End use this refreshed instance.
        m_kFightAnimation_Instance = FightManager.Instance.m_kFightAnimation.RefreshAnim_Instance(kFightRecordRoundItem, m_iRoleLogicId);
        m_kFightAnimation_Instance.StartPlayEntrance();
    }

    public void PlayAnim_ActionFight()
    {
        m_kFightAnimation_Instance.StartPlayFight();
        // Passes on the current shown state, so a hidden scene's fight animation starts inactive.
        m_kFightAnimation_Instance.Active(m_bActiving);
    }

    private void Active(bool enable)
    {
        // The flag is stored before the null check, so PlayAnim_ActionFight still applies it once
        // an instance exists.
        m_bActiving = enable;
        if (m_kFightAnimation_Instance == null) return;
        m_kFightAnimation_Instance.Active(m_bActiving);
        // A hidden scene is moved out of view rather than deactivated, so its object stays active.
        m_kUIObject.transform.localPosition = m_bActiving ? Vector3.zero : new Vector3(0, 10000f);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        base.End();
        // The animation instance is ended after the base teardown and before the listeners are
        // removed.
        m_kFightAnimation_Instance.End();
        EventLib.RemoveListener<long, bool, bool>(UIFightScene_Event.ChangeScene, onEventCallbackChangeScene);
        EventLib.RemoveListener<Config_FightAnim_Object, long>(FightEvent.FightRecord_AttackEffect, onEventCallbackAttackEffect);
    }
}
