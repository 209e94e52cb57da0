/*
 * Guides the player from the fight report into a skill's details and back, then hands over to the
 * enemy-selection guide. Init hides the guide object behind a dialogue. At end of frame it finds a
 * skill entry and its details button and points the hand at the entry's icon. Each onDragUp acts
 * on m_iStep: step 0 opens the details and queues a second dialogue, and step 1 returns, unpauses
 * and hides. A ReadlyState listener, held from Init until End, ends this guide and starts
 * UIGuide_Fight_8_SelecEnemy.
 */
using DG.Tweening;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Timers;
using Timer = System.Timers.Timer;

public class UIGuide_Fight_7_FightReport : UIGuide_FightCommon
{
    private string m_kDesImage = null;
    private UIFightReport m_kUIFightReport;
    private Button m_kButton_Details;

    /// <summary>
    /// Advanced only from the second dialogue's end callback, so it stays 0 until that dialogue
    /// finishes.
    /// </summary>
    private int m_iStep = 0;

    protected override void Init()
    {
        InitGuideInfo("点击查看武学", m_kDesImage);
        m_kUIFightReport = UIManager.Instance.GetUI<UIFightReport>();
        if (m_kUIFightReport == null)
        {
            LoggerLib.Error("找不到UI资源UIFight");
            return;
        }
        // Deferred to end of frame, so the skill list is read after the current frame rather than
        // during Init.
        UtilsLib.InvokeDelay(() =>
        {
            // Child index 1 is used, so the left list needs at least two entries; otherwise the
            // right list is used and the hand is set with false instead of true.
            if (m_kUIFightReport.m_kPanel_PlayerInfo_LeftRc.Get("Panel_DanTianSkillList").transform.childCount >= 2)
            {
                Transform _trans = m_kUIFightReport.m_kPanel_PlayerInfo_LeftRc.Get("Panel_DanTianSkillList").transform.GetChild(1);
                ReferenceCollector _collector = _trans.GetComponent<ReferenceCollector>();
                m_kButton_Details = _collector.Get("Button_Details").GetComponent<Button>();
                SetHandPos(_collector.Get("Button_SkillIcon").transform.position, true);
            }
            else
            {
                Transform _trans = m_kUIFightReport.m_kPanel_PlayerInfo_RightRc.Get("Panel_DanTianSkillList").transform.GetChild(1);
                ReferenceCollector _collector = _trans.GetComponent<ReferenceCollector>();
                m_kButton_Details = _collector.Get("Button_Details").GetComponent<Button>();
                SetHandPos(_collector.Get("Button_SkillIcon").transform.position, false);
            }
        }, new WaitForEndOfFrame());
        m_kUIObject.SetActive(false);
        UIDialogue _uiUIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200107, DIALOGUE_TYPE.Guide, "");
        _uiUIDialogue.Action_DialogueEnd = () =>
        {
            m_kUIObject.SetActive(true);
        };
        EventLib.AddListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
    }

    public override void End()
    {
        base.End();
        EventLib.RemoveListener<int>(FightEvent.ReadlyState, onEventCallback_ReadlyState);
    }
    protected override void onDragUp(Vector2 pos)
    {
        if (m_iStep == 0)
        {
            m_kButton_Details.onClick.Invoke();
            Transform _trans = m_kUIFightReport.m_kButton_ReturnAura.transform;
            SetHandPos(_trans.position, true);
            InitGuideInfo("点击返回己方气场", m_kDesImage);
            m_kUIObject.SetActive(false);
            UIDialogue _uiUIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200108, DIALOGUE_TYPE.Guide, "");
            _uiUIDialogue.Action_DialogueEnd = () =>
            {
                m_kUIObject.SetActive(true);
                m_iStep++;
            };
        }
        else if (m_iStep == 1)
        {
            m_kUIFightReport.onClickReturnAurae();
            ReqPause(false);
            Hide();
        }

    }
    private void onEventCallback_ReadlyState(int iRound)
    {
        // Waits until UIAuraField exists, because the next guide reads that UI as soon as it is
        // created; a pause is requested before it starts.
        UtilsLib.InvokeDelay(() =>
        {
            End();
            ReqPause(true);
            UIManager.Instance.CreateUI<UIGuide_Fight_8_SelecEnemy>(UI_LAYOUT.Top);
        }, new WaitWhile(() => UIManager.Instance.GetUI<UIAuraField>() == null));
    }
}
