/*
 * Shows a configured dialogue one line at a time, with the main player's lines on the right panel
 * and every other speaker's lines on the left. Start reads a dialogue id, a DIALOGUE_TYPE and an
 * optional background sprite name from its parameters and binds the panel widgets. initDialogue
 * then expands the config into a list of detail ids and draws the first one. Each later
 * Close_TipUI event calls playNextDialogueItemContent, which advances the shared index and either
 * redraws through updateDialogueContent or, past the last id, raises Action_DialogueEnd and closes
 * the UI. End unhooks that listener before the base teardown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Common;
using UnityEngine.UI;

public class UIDialogue : UIBase
{
    /// <summary>
    /// Position in m_kDialogueItemList of the item on screen. initDialogue resets it to 0, and only
    /// playNextDialogueItemContent advances it.
    /// </summary>
    private int m_iCurrrntIndex = 0;
    /// <summary>
    /// Sibling index given to the speaking panel. It grows by one for each shown item, so the
    /// latest speaker's panel sorts after the earlier ones.
    /// </summary>
    private int m_iZIndex = 10;

    /// <summary>
    /// Invoked once the last item has been passed, just before End closes the dialogue.
    /// </summary>
    public Action Action_DialogueEnd;

    private GameObject m_kGameObjectLeft;
    private Image m_kContentLeft;
    private Text m_kTextLeft;
    private Image m_kRoleLeft;
    private Image m_kImageBubbleLeft;
    private Text m_kTextBubbleLeft;

    private GameObject m_kGameObjectRight;
    private Image m_kContentRight;
    private Text m_kTextRight;
    private Image m_kRoleRight;
    private Image m_kImageBubbleRight;
    private Text m_kTextBubbleRight;

    private DIALOGUE_TYPE m_kType;
    /// <summary>
    /// Detail config ids in play order, built by initDialogue from a single id or an inclusive
    /// range.
    /// </summary>
    private List<int> m_kDialogueItemList;

    public override void Start(params object[] p)
    {
        base.m_kOpenAudioName = "";
        base.Start(p);

        // p[0] and p[1] are required and cast directly; p[2] is an optional background sprite
        // name.
        int iDialogueID = (int)p[0];
        m_kType = (DIALOGUE_TYPE)p[1];
        string strBackgroundImageName = "Dialogue_bg_duihuabeijing";
        if (p.Length >= 3)
        {
            strBackgroundImageName = (string)p[2];
        }


        var imgBk = m_kRcScript.Get("Image_BK").GetComponent<Image>();
        RectTransform rectBk = imgBk.GetComponent<RectTransform>();
        Sprite spriteNew = UIManager.Instance.GetImageSprite(strBackgroundImageName, "dynui_common");
        if (spriteNew == null)
        {
            // Without a sprite the background is hidden rather than shown as an empty image.
            imgBk.gameObject.SetActive(false);
        }
        else
        {
            // A sprite with nine-slice borders is sliced and stretched to the parent through
            // SetRectTransformStretch with -133 on two sides. A borderless sprite is centred at a
            // fixed 1600 by 750.
            if (spriteNew.border != Vector4.zero)
            {
                imgBk.type = Image.Type.Sliced;
                rectBk.anchorMax = Vector2.one;
                rectBk.anchorMin = Vector2.zero;
                UIManager.SetRectTransformStretch(rectBk, -133, 0, -133, 0);
            }
            else
            {
                imgBk.type = Image.Type.Simple;
                rectBk.anchorMax = new Vector2(0.5f, 0.5f);
                rectBk.anchorMin = new Vector2(0.5f, 0.5f);
                UIManager.SetRectTransformSize(rectBk, new Vector2(1600f, 750f));
            }
            imgBk.gameObject.SetActive(true);
            imgBk.sprite = spriteNew;
        }

        m_kGameObjectLeft = m_kRcScript.Get("GameObject_Left");
        // Both side panels stay hidden until a speaker on that side is drawn.
        m_kGameObjectLeft.SetActive(false);
        m_kContentLeft = m_kRcScript.Get("Content_Left").GetComponent<Image>();
        m_kTextLeft = m_kRcScript.Get("Text_Left").GetComponent<Text>();
        m_kRoleLeft = m_kRcScript.Get("Role_Left").GetComponent<Image>();
        m_kImageBubbleLeft = m_kRcScript.Get("Image_BubbleLeft").GetComponent<Image>();
        m_kTextBubbleLeft = m_kRcScript.Get("Text_BubbleLeft").GetComponent<Text>();

        m_kGameObjectRight = m_kRcScript.Get("GameObject_Right");
        m_kGameObjectRight.SetActive(false);
        m_kContentRight = m_kRcScript.Get("Content_Right").GetComponent<Image>();
        m_kTextRight = m_kRcScript.Get("Text_Right").GetComponent<Text>();
        m_kRoleRight = m_kRcScript.Get("Role_Right").GetComponent<Image>();
        m_kImageBubbleRight = m_kRcScript.Get("Image_BubbleRight").GetComponent<Image>();
        m_kTextBubbleRight = m_kRcScript.Get("Text_BubbleRight").GetComponent<Text>();

        // Reset before initDialogue so that the first drawn panel gets sibling index 10.
        m_iZIndex = 10;
        initDialogue(iDialogueID);

        // Registered after the first item is drawn. Every tip-close event, whatever its list,
        // advances the dialogue by one item.
        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
    }

    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        playNextDialogueItemContent();
    }

    private void playNextDialogueItemContent()
    {
        // Example: with items [101, 102, 103], the third call moves the index to 3, which equals
        // Count and ends the dialogue.
        m_iCurrrntIndex++;
        bool bIsEnd = m_iCurrrntIndex >= m_kDialogueItemList.Count;
        if (bIsEnd)
        {
            switch (m_kType)
            {
                case DIALOGUE_TYPE.EnterGame:
                    break;
                case DIALOGUE_TYPE.EndQuestion_FirstEnterGame:
                    break;
                case DIALOGUE_TYPE.FirstBattleEnd:
                    break;
                case DIALOGUE_TYPE.BattleWin:
                    break;
                case DIALOGUE_TYPE.BattleFaild:
                    break;
                case DIALOGUE_TYPE.FirstBattleStart:
                    break;
            }
            if (Action_DialogueEnd != null)
            {
                Action_DialogueEnd();
            }
            // End also removes the Close_TipUI listener, so no later event advances this dialogue.
            End();
        }
        else
        {
            updateDialogueContent();
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }

    private void initDialogue(int dialogueID)
    {
        m_kGameObjectLeft.SetActive(false);
        m_kGameObjectRight.SetActive(false);
        m_iCurrrntIndex = 0;
        // A fresh list is made before the config checks. On a missing or malformed config it stays
        // empty, and the next Close_TipUI event then ends the dialogue at once.
        m_kDialogueItemList = new List<int>();
        Config_Dialogue_Object kDialogueConfig = Config_Dialogue.Instance.Get(dialogueID);
        if (kDialogueConfig == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_Dialogue_Object: {0}", dialogueID));
            return;
        }
        // kContent is either one id or "start|end". For example, "101|104" gives 101, 102, 103 and
        // 104, and a start above the end gives an empty list. Convert.ToInt32 throws on a
        // non-numeric part.
        string[] arrIDArry = kDialogueConfig.kContent.Split('|');
        if (arrIDArry.Length != 1 && arrIDArry.Length != 2)
        {
            LoggerLib.Error(string.Format("配置错误 kContent 长度大于2 Config_Dialogue_Object: {0}", dialogueID));
            return;
        }
        if (arrIDArry.Length == 1)
        {
            m_kDialogueItemList.Add(Convert.ToInt32(arrIDArry[0]));
        }
        else
        {
            int iStart = Convert.ToInt32(arrIDArry[0]);
            int iEnd = Convert.ToInt32(arrIDArry[1]);
            for (int i = iStart; i <= iEnd; i++)
            {
                m_kDialogueItemList.Add(i);
            }
        }
        // An empty range draws nothing and leaves both panels hidden.
        if (m_kDialogueItemList.Count == 0)
        {
            return;
        }
        updateDialogueContent();
    }

    private void updateDialogueContent()
    {
        m_kImageBubbleLeft.gameObject.SetActive(false);
        m_kImageBubbleRight.gameObject.SetActive(false);
        int id = m_kDialogueItemList[m_iCurrrntIndex];
        Config_DialogueDetail_Object kDialogueDetailConfig = Config_DialogueDetail.Instance.Get(id);
        // A missing detail config is skipped by advancing straight to the next item, which may end
        // the dialogue.
        if (kDialogueDetailConfig == null)
        {
            playNextDialogueItemContent();
            return;
        }
        string strContent = kDialogueDetailConfig.kContent;
        if (kDialogueDetailConfig.kContent1 != null)
        {
            // Range(0, 100) yields 0 to 99, so when kContent1 is set, values 51 to 99 (49 of 100)
            // pick it instead of kContent.
            int iRandom = UnityEngine.Random.Range(0, 100);
            if (iRandom > 50)
            {
                strContent = kDialogueDetailConfig.kContent1;
            }
        }
        // The main player's portrait comes from the user's TalkBodyIcon and goes on the right.
        // Other speakers use the config's kBodyIcon on the left.
        if (kDialogueDetailConfig.bIsMainPlayer)
        {
            m_kRoleRight.sprite = UIManager.Instance.GetImageSprite(UserManager.Instance.TalkBodyIcon, "dynui_playerpic");
            m_kRoleRight.SetNativeSize();
            m_kGameObjectRight.SetActive(true);
            m_kGameObjectRight.transform.SetSiblingIndex(m_iZIndex);

            // The idle side is drawn at alpha 0.39 and the speaking side fully opaque. The text
            // tint is the same on both sides and differs only in alpha.
            m_kContentLeft.color = new Color(1f, 1f, 1f, 0.39f);
            m_kTextLeft.color = new Color(1f, 0.91f, 0.77f, 0.39f);
            m_kRoleLeft.color = new Color(1f, 1f, 1f, 0.39f);
            m_kContentRight.color = new Color(1f, 1f, 1f, 1f);
            m_kTextRight.color = new Color(1f, 0.91f, 0.77f, 1f);
            m_kRoleRight.color = new Color(1f, 1f, 1f, 1f);

            // Bubble lines go into the bubble text, which shows only for this item because both
            // bubbles are hidden at the top. Other lines replace the side's main text.
            if (kDialogueDetailConfig.bIsBubble)
            {
                m_kImageBubbleRight.gameObject.SetActive(true);
                m_kTextBubbleRight.text = strContent;
            }
            else
            {
                m_kTextRight.text = strContent;
            }
        }
        else
        {
            m_kRoleLeft.sprite = UIManager.Instance.GetImageSprite(kDialogueDetailConfig.kBodyIcon, "dynui_playerpic");
            m_kRoleLeft.SetNativeSize();
            m_kGameObjectLeft.SetActive(true);
            m_kGameObjectLeft.transform.SetSiblingIndex(m_iZIndex);

            m_kContentLeft.color = new Color(1f, 1f, 1f, 1f);
            m_kTextLeft.color = new Color(1f, 0.91f, 0.77f, 1f);
            m_kRoleLeft.color = new Color(1f, 1f, 1f, 1f);
            m_kContentRight.color = new Color(1f, 1f, 1f, 0.39f);
            m_kTextRight.color = new Color(1f, 0.91f, 0.77f, 0.39f);
            m_kRoleRight.color = new Color(1f, 1f, 1f, 0.39f);

            if (kDialogueDetailConfig.bIsBubble)
            {
                m_kImageBubbleLeft.gameObject.SetActive(true);
                m_kTextBubbleLeft.text = strContent;
            }
            else
            {
                m_kTextLeft.text = strContent;
            }
        }
        // Incremented after drawing, so the next speaker's panel gets a higher sibling index.
        m_iZIndex++;
    }
}
