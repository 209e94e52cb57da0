/*
 * Runs a hero-selection screen: a row of sect icons filters a scrollable grid of character frames,
 * and the chosen character's texts, images and Spine model fill the middle panel. Start builds the
 * sect row once, then calls OnClickSectMenu(-1), which rebuilds the grid from config and picks a
 * selection through RefreshPlayerMenu and RefreshDetail. Two shared fields, the selected sect and
 * the selected character (each -1 for none), steer every refresh. The use button only sends a
 * change request; the label and voice update when the ChangeRoleCharacterID event arrives. End
 * unsubscribes and returns the sect icons and listed frames to the object pool.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Spine.Unity;
using Common;
using AutoGen;

public class UIMainHero : UIBase
{
    /// <summary>
    /// Sect filter in effect; -1 lists characters of every sect and draws every sect icon in white.
    /// </summary>
    int m_iSelectedSet = -1;
    /// <summary>
    /// Character highlighted in the grid and shown in the middle panel; it stays -1 only when the
    /// grid is empty.
    /// </summary>
    int m_iSelectedPlayer = -1;
    /// <summary>
    /// Sect icons built once by DisplaySectList, keyed by sect ID, kept until End.
    /// </summary>
    Dictionary<int, GameObject> m_kSectDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Frames currently in the grid, keyed by character ID; emptied and refilled on every
    /// OnClickSectMenu call.
    /// </summary>
    Dictionary<int, GameObject> m_kPlayerDic = new Dictionary<int, GameObject>();

    GameObject m_kButtonReturn;
    UnityEngine.UI.Button m_kButtonUseHero;
    SkeletonGraphic m_kSpine_HeroPic;
    

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(onClickButtonReturn);

        m_kButtonUseHero = m_kRcScript.Get("Button_UseHero").GetComponent<UnityEngine.UI.Button>();
        m_kButtonUseHero.onClick.AddListener(onClickButtonUseHero);

        // The use button only sends a request, so the label and voice refresh here once the change
        // event is raised; End removes this listener.
        EventLib.AddListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);
        m_kSpine_HeroPic = m_kRcScript.Get("Spine_HeroPic").GetComponent<SkeletonGraphic>();
        DisplaySectList();
        // m_iSelectedSet starts at -1, so this call leaves the filter off, lists every character
        // and selects the user's current character.
        OnClickSectMenu(-1);
    }

    void onEventCallBack_ChangeRoleCharacterID(int iCharacterID)
    {
        RefreshCharacterIcon();
    }

    /// <summary>  使用此英雄  </summary>
    void onClickButtonUseHero()
    {
        // Ignores the click when the selection is not a frame in the current grid, such as -1.
        if (!m_kPlayerDic.ContainsKey(m_iSelectedPlayer)) return;
        if (!UserHelper.CheckChangeCharacterID(UserManager.Instance.m_kUserAsset, m_iSelectedPlayer)) return;
        var kSendMessage = new Client2GameServer_ReqChangeCharacterID_Sender();
        kSendMessage.m_kMessage.CharacterID = m_iSelectedPlayer;
        // Nothing on screen changes here; the update follows from
        // onEventCallBack_ChangeRoleCharacterID.
        kSendMessage.Send(NetHelper.GetGameServerSession);
    }

    void DisplaySectList()
    {
        foreach (var kPair in Config_Sects.Instance.m_kAllObject.Values)
        {
            var key = kPair.iID;
            var kVars = kPair;
            var kSectPrefab = ObjectPool.Instance.Fetch("UISubHeroSectIconDis", "uiprefab");
            // worldPositionStays false keeps the prefab's local layout values under the panel.
            kSectPrefab.transform.SetParent(m_kRcScript.Get("Panel_Sect").transform, worldPositionStays: false);
            ReferenceCollector rcSect = kSectPrefab.transform.GetComponent<ReferenceCollector>();
            
            rcSect.Get("Text_Name").GetComponent<Text>().text = kVars.kName;

            //** 宗门图标，点击选择宗门
            rcSect.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kVars.kFateIcon, "dynui_utility");

            // kVars is declared inside the loop, so each lambda captures its own sect and a click
            // passes that sect's ID.
            UnityEngine.UI.Button.ButtonClickedEvent kClickEvent = rcSect.Get("Button_Icon").GetComponent<Button>().onClick;
            kClickEvent.AddListener(
                () => { AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0); OnClickSectMenu(kVars.iID); }
			);

            // Add throws if two sect configs share an ID.
            m_kSectDic.Add(key, kSectPrefab);
        }//for
    }//Function

    void OnClickSectMenu(int configId)
    {
        // Clicking the selected sect again turns the filter off: with sect 3 selected,
        // OnClickSectMenu(3) plays the deselect sound and carries on as -1.
        if (m_iSelectedSet == configId)
        {
            if (configId != -1) AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1", 0);
            configId = -1;
        }
        m_iSelectedSet = configId;


        //** 设置宗门图片的色彩
        foreach (var kPair in m_kSectDic)
        {
            ReferenceCollector rcSect = kPair.Value.transform.GetComponent<ReferenceCollector>();
            // An icon stays white when it is the selected sect or no filter is on; with sect 3
            // selected, sect 5 turns gray.
            rcSect.Get("Button_Icon").GetComponent<Image>().color = (kPair.Key == m_iSelectedSet || m_iSelectedSet == -1) ? Color.white : Color.gray;
            rcSect.Get("Text_Name").GetComponent<Text>().color = (kPair.Key == m_iSelectedSet || m_iSelectedSet == -1) ? Color.white : Color.gray;
        }//for


        //** 清空演员列表
        foreach (var kPair in m_kPlayerDic)
        {
            ObjectPool.Instance.Recycle(kPair.Value);
            UnityEngine.UI.Button.ButtonClickedEvent kClickEvent = kPair.Value.GetComponent<Button>().onClick;
            // Frames come back from the pool on later fetches, so their old handlers must go or a
            // reused frame would also fire the previous handlers.
            kClickEvent.RemoveAllListeners();
        }
        m_kPlayerDic.Clear();



        //** 显示符合条件的演员列表
        foreach (var kPair in Config_PlayerCharacter.Instance.m_kAllObject)
        {
            var kPlayerInfo = kPair.Value;
            //** 编辑器的NPC跳过
            if (kPair.Key > 100000 || (m_iSelectedSet != kPlayerInfo.iSect && m_iSelectedSet != -1)) continue;
            //** 实现需求的演员
            GameObject kPlayerPrefab = ObjectPool.Instance.Fetch("Button_HeroPlayerFrame", "uiprefab");
            kPlayerPrefab.transform.SetParent(m_kRcScript.Get("Content_HeadPicRoot").transform, worldPositionStays: false);


            //** 图标
            var kIcon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(kPlayerInfo.iDefaultIcon);
            if (kIcon == null)
            {
                Debugger.LogError(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon: {0}", kPlayerInfo.iDefaultIcon));
                continue;
            }
            // Child 1 of the frame holds the portrait; child 0 is the selection highlight toggled
            // in RefreshPlayerMenu.
            kPlayerPrefab.transform.GetChild(1).GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kIcon.kAssetName, "dynui_playerpic");

            UnityEngine.UI.Button.ButtonClickedEvent kClickEvent = kPlayerPrefab.GetComponent<Button>().onClick;
            // kPlayerInfo is declared per iteration, so each frame's handler selects its own
            // character.
            kClickEvent.AddListener(() => { OnClickPlayerMenu(kPlayerInfo.iID); });

            m_kPlayerDic.Add(kPlayerInfo.iID, kPlayerPrefab);
        }//for


        //** 从第一个开始
        m_kRcScript.Get("Scroll View_HeadPicRoot").GetComponent<ScrollRect>().normalizedPosition = new Vector2(0f, 1f);

        // configId is -1 here both on the first call and after a toggle-off, so the user's current
        // character is selected. After a sect is chosen, -1 is passed instead, so
        // RefreshPlayerMenu falls back to the first listed frame.
        if (configId == -1)
        {
            configId = UserManager.Instance.CharacterID;
        }
        else
        {
            configId = -1;
        }
        RefreshPlayerMenu(configId);
        // false keeps the hero voice silent while the list is rebuilt.
        RefreshCharacterIcon(false);
    }//Function

    void OnClickPlayerMenu(int id)
    {
        RefreshPlayerMenu(id);
        RefreshCharacterIcon(false);
    }

    void RefreshPlayerMenu(int id)
    {
        // Re-clicking the selected frame does nothing; -1 always passes because it asks for a
        // fallback.
        if (m_iSelectedPlayer == id && id != -1) return;
        if (id != -1) AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        m_iSelectedPlayer = id;

        //** 如果没有选中玩家就强制选中第一个
        foreach (var kPair in m_kPlayerDic)
        {
            if (m_iSelectedPlayer == -1)
            {
                // Takes the first key the dictionary enumerates; later frames in the loop are then
                // unhighlighted.
                m_iSelectedPlayer = kPair.Key;

            }
            // If the ID is not in the grid, no frame is highlighted, yet RefreshDetail still shows
            // that character.
            kPair.Value.transform.GetChild(0).gameObject.SetActive(kPair.Key == m_iSelectedPlayer);
        }//for

        // Still -1 only when the grid is empty, for example a sect with no listable characters, so
        // the details and the grid are hidden.
        if (m_iSelectedPlayer == -1)
        {
            m_kRcScript.Get("Panel_Middle").SetActive(false);
            m_kRcScript.Get("Spine_HeroPic").SetActive(false);
            m_kRcScript.Get("Image_HeadPic").SetActive(false);
            m_kRcScript.Get("Scroll View_HeadPicRoot").SetActive(false);
        }
        else RefreshDetail();
    }

    void RefreshDetail()
    {
        // Undoes the hiding RefreshPlayerMenu does when a previous filter listed nothing.
        m_kRcScript.Get("Panel_Middle").SetActive(true);
        m_kRcScript.Get("Spine_HeroPic").SetActive(true);
        m_kRcScript.Get("Image_HeadPic").SetActive(true);
        m_kRcScript.Get("Scroll View_HeadPicRoot").SetActive(true);

        //** Desc
        var e = Config_PlayerCharacter.Instance.Get(m_iSelectedPlayer);
        m_kRcScript.Get("Text_HeroName").GetComponent<Text>().text = e.kName;
        m_kRcScript.Get("Text_SkillDisc").GetComponent<Text>().text = e.kHeroSkillDesc;
        m_kRcScript.Get("Text_HeroBK").GetComponent<Text>().text = e.kHeroBKDisc;
        m_kRcScript.Get("Image_HeroSkillPic").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(e.kHeroSkillIcon, "dynui_playerpic");
        m_kRcScript.Get("Image_HeroComment").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(e.kModelHeroBK, "dynui_playerpic");

        // Initialize(true) rebuilds the skeleton so the new asset replaces the previous hero's
        // model.
        m_kSpine_HeroPic.skeletonDataAsset = UILib.GetSkeletonDataAsset(e.kModel);
        m_kSpine_HeroPic.Initialize(true);
    }//Function

    void RefreshCharacterIcon(bool bPlayAudio = true)
    {
        // Despite its name, true means the selection differs from the user's current character:
        // the button is then clickable and shows the use label, otherwise it is disabled and shows
        // the in-use label.
        bool bUserCharacter = m_iSelectedPlayer != UserManager.Instance.CharacterID;
        m_kButtonUseHero.interactable = bUserCharacter;
        string kText = bUserCharacter ? "使用" : "使用中";
        m_kButtonUseHero.transform.GetChild(0).GetComponent<Text>().text = kText;

        //** 播放英雄语音
        Config_PlayerCharacter_Object kConfig = Config_PlayerCharacter.Instance.Get(m_iSelectedPlayer);
        // Only the event callback uses the default true, so the voice plays after a change is
        // confirmed.
        if(bPlayAudio) AudioManager.Instance.PlayAudioEffect(kConfig.kAudio, 0);
    }



    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleCharacterID, onEventCallBack_ChangeRoleCharacterID);
        m_kButtonUseHero.onClick.RemoveListener(onClickButtonUseHero);

        //** 清理 Sect
        foreach (var kPair in m_kSectDic)
        {
            ReferenceCollector rcSect = kPair.Value.transform.GetComponent<ReferenceCollector>();
            // Handlers are stripped before pooling so reused icons carry no callbacks into later
            // screens.
            rcSect.Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(kPair.Value);
        }
        m_kSectDic.Clear();


        //** 清理 Player
        foreach (var kPair in m_kPlayerDic)
        {
            ObjectPool.Instance.Recycle(kPair.Value);
            kPair.Value.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kPlayerDic.Clear();
        base.End();
    }

    void onClickButtonReturn()
    {
        End();
    }
}//Class
