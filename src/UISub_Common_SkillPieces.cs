/*
 * Shows the skill-pieces count. Reduce events refresh the count at once, while add events for
 * skill pieces only build up m_iAddCount. PlayAnim_Gaher later spawns a gather effect labelled
 * with the gain, punches the text scale and refreshes. The add button opens the resolve screen for
 * the owning detail panel's current skill.
 */
using Common;
using Protocol;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UISub_Common_SkillPieces : UISubBase
{
    private Text m_kTextSkillPieces;
    private Vector3 m_kTextSkillPiecesStdScale;

    private Button m_kButton_AddSkillPieces;

    /// <summary>
    /// Skill pieces gained but not yet shown; PlayAnim_Gaher displays the amount and resets it to
    /// 0.
    /// </summary>
    private int m_iAddCount;

    private UISub_Common_DetailSkill m_kUISubDetailSkill;

    public UISub_Common_SkillPieces()
    {

    }

    public UISub_Common_SkillPieces(UISub_Common_DetailSkill ui)
    {
        m_kUISubDetailSkill = ui;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        EventLib.AddListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);

        m_kTextSkillPieces = m_kRcScript.Get("Text_SkillPieces").GetComponent<Text>();
        // The resting scale is saved so that each punch starts from the same size.
        m_kTextSkillPiecesStdScale = m_kTextSkillPieces.transform.localScale;

        m_kButton_AddSkillPieces = m_kRcScript.Get("Button_AddSkillPieces").GetComponent<Button>();
        m_kButton_AddSkillPieces.onClick.AddListener(onClickButton_AddSkillPieces);


        RefreshAsset();
    }

    public void PlayAnim_Gaher()
    {
        // With nothing gained since the last call, no effect plays and the count is not refreshed.
        if (m_iAddCount == 0)
        {
            return;
        }

        var go = EffectManager.Instance.SpawnChildEffect("Fx_ui_AssetGather", m_kUIObject.transform, 2f);
        go.GetComponent<ReferenceCollector>().Get("Text").GetComponent<Text>().text = string.Format("+{0}", m_iAddCount);
        m_iAddCount = 0;

        // Resetting the scale before punching keeps repeated or interrupted tweens from shifting
        // the text's size.
        m_kTextSkillPieces.transform.localScale = m_kTextSkillPiecesStdScale;
        m_kTextSkillPieces.transform.DOPunchScale(m_kTextSkillPiecesStdScale * 1.1f, 0.3f, 0, 1f);

        RefreshAsset();
    }

    private void onClickButton_AddSkillPieces()
    {
        // Stays 0 when there is no owning detail panel or it shows a preview without a skill item.
        long iSkillLogicId = 0;
        if (m_kUISubDetailSkill != null && m_kUISubDetailSkill.m_kSkillInfo != null)
        {
            iSkillLogicId = m_kUISubDetailSkill.m_kSkillInfo.LogicID;
        }
        UIManager.Instance.CreateUI<UIMainResolveSkill>(UI_LAYOUT.Normal, iSkillLogicId);
    }

    private void onEventCallBack_ReduceAssetItem(int iCondigId, int iReduceCount)
    {
        RefreshAsset();
    }

    /// <summary>
    /// Only adds the gain for skill pieces and does not refresh, so the shown count lags behind
    /// until PlayAnim_Gaher or a reduce event runs.
    /// </summary>
    private void onEventCallBack_AddAssetItem(int iCondigId, int iAddCount)
    {
        if (iCondigId == AssetItemsHelper.m_iSkillPieces)
        {
            m_iAddCount += iAddCount;
        }
    }

    private void RefreshAsset()
    {
        ST_ROLE_ASSET_ITEM info;
        if (!AssetItemsHelper.TryGetRoleAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iSkillPieces, out info))
        {
            m_kTextSkillPieces.text = "0";
            return;
        }
        m_kTextSkillPieces.text = info.ItemCount.ToString();
    }

    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Removes the two asset listeners and the button listener added in Start.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, int>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, int>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        m_kButton_AddSkillPieces.onClick.RemoveListener(onClickButton_AddSkillPieces);
    }
}
