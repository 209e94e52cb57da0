/*
 * Shows a reveal screen for the report's highlighted cards, one at a time. Start reads the card
 * list and the report screen from its parameters, fast-forwards and hides the report, and shows
 * the first card. Each click on the background advances m_iIndex and rebuilds a single display
 * card from the next skill's config id. After the last card, the report is shown again,
 * PlayAnim_Resolve() runs the resolves cached during the reveal, every original card plays its
 * hint animation, and this screen ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Protocol;
using AutoGen;
using UnityEngine;
using UnityEngine.UI;
using Common;
using DG.Tweening;

public class UIMainLotterySkill_Report_Hint : UIBase
{
    Button m_kButton_BK;
    int m_iIndex = 0;
    UISub_Common_SkillCard m_kUISub_Common_SkillCard ;
    List<UISub_Common_SkillCard> kUISub_Common_SkillCardList;

    UIMainLotterySkill_Report m_kUIMainLotterySkill_Report;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        // The report creates this screen only when the list is non-empty, so index 0 exists for
        // the first PlayAnim.
        kUISub_Common_SkillCardList = (List<UISub_Common_SkillCard>)p[0];
        m_kUIMainLotterySkill_Report = (UIMainLotterySkill_Report)p[1];
        // Advances the report's animator by ten seconds so its opening animation is finished by
        // the time the report is shown again.
        m_kUIMainLotterySkill_Report.m_kAnimator.Update(10f);
        m_kUIMainLotterySkill_Report.m_kUIObject.SetActive(false);
        
        
        
        
        m_kButton_BK = m_kUIObject.GetComponent<Button>();
        m_kButton_BK.onClick.AddListener(onClickButton_Return);

        PlayAnim();
    }

    private void PlayAnim()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju3");
        // The previous display card is ended before a new one is built, so only one exists at a
        // time.
        m_kUISub_Common_SkillCard?.End();
        m_kUISub_Common_SkillCard = new UISub_Common_SkillCard();
        m_kUISub_Common_SkillCard.Creator(m_kRcScript.Get("UISub_Common_SkillCard"));
        m_kUISub_Common_SkillCard.Start();
        ST_ROLE_SKILL_ITEM kST_ROLE_SKILL_ITEM = new ST_ROLE_SKILL_ITEM();
        // Only the config id is copied into a fresh skill item, which is all the display card is
        // given.
        kST_ROLE_SKILL_ITEM.ConfigID = kUISub_Common_SkillCardList[m_iIndex].m_kConfig_Skill.iID;
        m_kUISub_Common_SkillCard.SetBaseInfo(kST_ROLE_SKILL_ITEM,3);
        m_kUISub_Common_SkillCard.PlayAnim_Hint2();
        m_kUISub_Common_SkillCard.PlayFx_KaiPai();
        // Clears any existing instance before spawning, so repeated clicks keep a single effect.
        EffectManager.Instance.ClearEffect("FX_UI_Chouka2");
        EffectManager.Instance.SpawnChildEffect("FX_UI_Chouka2", m_kUIObject.transform, -1f); 
        
    }
    private void onClickButton_Return()
    {
        m_iIndex += 1;
        if (m_iIndex < kUISub_Common_SkillCardList.Count)
        {
            PlayAnim();
        }
        else
        {
            m_kUIMainLotterySkill_Report.m_kUIObject.SetActive(true);
            m_kUIMainLotterySkill_Report.PlayAnim_Resolve();
            foreach (var VARIABLE in kUISub_Common_SkillCardList)
            {
                VARIABLE.PlayAnim_Hint();
            }
            End();
        }
        
    }
    
    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        EffectManager.Instance.ClearEffect("FX_UI_Chouka2");
        m_kButton_BK.onClick.RemoveListener(onClickButton_Return);
        // A display card always exists here, because Start calls PlayAnim before any click can
        // reach End.
        m_kUISub_Common_SkillCard.ClearFx_KaiPai();
        base.End();
    }
}
