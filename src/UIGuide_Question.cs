/*
 * Runs the first-time question flow on the main menu and decides whether the player is sent into
 * the fight guide. Start wires the answer buttons and the two choice buttons. It then shows
 * question 1, or ends at once with the fight guide requested when the main menu guide is done but
 * the first fight guide is not. Each answer click colours the buttons, blocks input for a second
 * and loads the next config index until one is missing. End reports guide progress, opens either
 * the dialogue leading to UIGuide_MainMenu_EnterGame or the rename flow, and releases every button
 * listener.
 */
using UnityEngine;
using Common;
using AutoGen;
using System.Collections.Generic;
using Protocol;
using UnityEngine.UI;

public class UIGuide_Question : UIBase
{
    private Text m_kText_Des;
    private Transform m_kPanel_SelectTrans;
    private Button m_kButton_DaShen;

    /// <summary>
    /// Filled in Panel_Select child order; Init addresses entries 0 to 3 directly, so that panel
    /// needs at least four button children.
    /// </summary>
    List<Button> m_kButtonList = new List<Button>();

    private int m_iCurrentQusIndex;

    private int m_iCurrentSelectToggleIndex = -1;
    private Config_GuideQuestion_Object m_kCurrentObject;

    /// <summary>
    /// Set by the MengXin button, by any wrong answer or by Start; nothing resets it, so one wrong
    /// answer decides End's branch.
    /// </summary>
    private bool m_bNeedFightGuide = false;
    private Button m_kButton_MengXin;
    private GameObject m_kPanel_QuestionSelect;
    private GameObject m_kPanel_Question;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kGraphicRaycaster.enabled = true;
        m_kPanel_QuestionSelect = m_kRcScript.Get("Panel_QuestionSelect");
        m_kPanel_QuestionSelect.SetActive(true);
        m_kPanel_Question = m_kRcScript.Get("Panel_Question");
        m_kPanel_Question.SetActive(false);
        m_kText_Des = m_kRcScript.Get("Text_Des").GetComponent<Text>();
        m_kPanel_SelectTrans = m_kRcScript.Get("Panel_Select").transform;
        for (int i = 0; i < m_kPanel_SelectTrans.childCount; i++)
        {
            // A per-iteration copy, so each listener keeps its own index rather than the shared
            // loop variable's final value.
            int iIndex = i;
            Button _button = m_kPanel_SelectTrans.GetChild(i).GetComponent<Button>();
            _button.image.color = Color.white;
            _button.onClick.AddListener(() => { onClickButton_Ques(iIndex); });
            m_kButtonList.Add(_button);
        }
        m_kButton_DaShen = m_kRcScript.Get("Button_DaShen").GetComponent<Button>();
        m_kButton_DaShen.onClick.AddListener(onClickButton_Button_DaShen);
        m_kButton_MengXin = m_kRcScript.Get("Button_MengXin").GetComponent<Button>();
        m_kButton_MengXin.onClick.AddListener(onClickButton_Button_MengXin);
        if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu))
        {
            Init(1);
        }
        else
        {
            if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstFight))
            {
                m_bNeedFightGuide = true;
                // Start reaches End here before any question is shown; every field End touches is
                // already assigned above.
                End();
            }
            else
            {
                Init(1);
            }
        }
    }

    private void onClickButton_Button_MengXin()
    {
        m_bNeedFightGuide = true;
        End();
    }

    private void onClickButton_Button_DaShen()
    {
        m_kPanel_QuestionSelect.SetActive(false);
        m_kPanel_Question.SetActive(true);
    }

    void Next()
    {
        m_kGraphicRaycaster.enabled = true;
        Init(m_iCurrentQusIndex + 1);
    }

    private void onClickButton_Ques(int iIndex)
    {
        m_iCurrentSelectToggleIndex = iIndex;

        for (int i = 0; i < m_kButtonList.Count; i++)
        {
            if (m_iCurrentSelectToggleIndex == i)
            {
                // iAnswerIndex is 1-based: with iAnswerIndex 2 and a click on button 0, button 0
                // turns red, the flag is set and button 1 turns green.
                if (m_iCurrentSelectToggleIndex == m_kCurrentObject.iAnswerIndex - 1)
                {
                    m_kButtonList[i].image.color = Color.green;
                }
                else
                {
                    //答错了
                    m_bNeedFightGuide = true;
                    m_kButtonList[i].image.color = Color.red;
                }
            }
            if (i == m_kCurrentObject.iAnswerIndex - 1)
            {
                m_kButtonList[i].image.color = Color.green;
            }
        }
        // Blocks further clicks until Next re-enables the raycaster one second later, so a
        // question can't be answered twice.
        m_kGraphicRaycaster.enabled = false;
        UtilsLib.InvokeDelay(Next, new WaitForSeconds(1));
    }

    void Init(int iIndex)
    {
        m_iCurrentSelectToggleIndex = -1;
        for (int i = 0; i < m_kButtonList.Count; i++)
        {
            m_kButtonList[i].image.color = Color.white;
        }
        m_iCurrentQusIndex = iIndex;

        // A missing key, such as the index after the last question, ends the quiz.
        if (!Config_GuideQuestion.Instance.m_kAllObject.TryGetValue(m_iCurrentQusIndex, out m_kCurrentObject))
        {
            End();
            return;
        }
        else
        {
            m_kText_Des.text = m_kCurrentObject.kQuestion;

            // The literal text "null" in a config answer hides that button; its label is still
            // assigned.
            m_kButtonList[0].gameObject.SetActive(m_kCurrentObject.kAnswer1 != "null");
            m_kButtonList[0].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer1;

            m_kButtonList[1].gameObject.SetActive(m_kCurrentObject.kAnswer2 != "null");
            m_kButtonList[1].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer2;

            m_kButtonList[2].gameObject.SetActive(m_kCurrentObject.kAnswer3 != "null");
            m_kButtonList[2].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer3;

            m_kButtonList[3].gameObject.SetActive(m_kCurrentObject.kAnswer4 != "null");
            m_kButtonList[3].transform.GetChild(0).GetComponent<Text>().text = m_kCurrentObject.kAnswer4;
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        // Runs on every path, including the early End from Start and the MengXin button.
        if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstEnterMainmenu))
        {
            Client2GameServer_ReqCompleteGuide_Sender _req = new Client2GameServer_ReqCompleteGuide_Sender();
            _req.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstEnterMainmenu;
            _req.Send(NetHelper.GetGameServerSession());
        }

        if (m_bNeedFightGuide)
        {
            UIDialogue _uiUIDialogue = UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200124, DIALOGUE_TYPE.EndQuestion_FirstEnterGame);
            _uiUIDialogue.Action_DialogueEnd = () =>
            {
                UIManager.Instance.CreateUI<UIGuide_MainMenu_EnterGame>(UI_LAYOUT.Top);
            };
        }
        else
        {
            if (!GuideHelper.CheckIsCompleteGuide(UserManager.Instance.m_kUserAsset, USER_GUIDE_TYPE.UgtFirstChangename))
            {
                UIManager.Instance.CreateUI<UiMainRename>(UI_LAYOUT.Normal);
                UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, 200125, DIALOGUE_TYPE.EndQuestion_ChangeName);
            }
            // Completion of the first fight guide is reported only when no fight guide is needed.
            Client2GameServer_ReqCompleteGuide_Sender _req = new Client2GameServer_ReqCompleteGuide_Sender();
            _req.m_kMessage.GuideType = USER_GUIDE_TYPE.UgtFirstFight;
            _req.Send(NetHelper.GetGameServerSession());
        }
        // The answer listeners are lambdas with no stored reference, so RemoveAllListeners is how
        // they are detached.
        foreach (var item in m_kButtonList)
        {
            item.onClick.RemoveAllListeners();
        }
        m_kButtonList.Clear();
        m_kButton_DaShen.onClick.RemoveListener(onClickButton_Button_DaShen);
        m_kButton_MengXin.onClick.RemoveListener(onClickButton_Button_MengXin);
        base.End();
    }
}
