/*
 * Lets the player change the role name, head picture and head frame. Start wires the tab and Use
 * buttons, subscribes to the three UserHelper change events and opens the tab chosen by p[0]. It
 * then builds both picker lists by calling the event callbacks directly. Picking a toggle only
 * updates the preview and the selected ID; the Use buttons check that ID and send a change request
 * to the game server, and the matching change event later redraws the current head or frame and
 * rebuilds the list. End detaches the listeners and hands the pooled toggles back to the
 * ObjectPool.
 */
using AutoGen;
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIChangeInformation : UIBase
{
    /// <summary>
    /// Tab buttons and the three Use buttons, all looked up by name through m_kRcScript in Start.
    /// </summary>
    private GameObject m_kButtonReturn;
    private GameObject m_kButtonPlayerName;
    private GameObject m_kButtonHeadPic;
    private GameObject m_kButtonHeadFrame;
    private GameObject m_kButtonUseName;
    private GameObject m_kButtonUseFrame;
    private GameObject m_kButtonUseHeadPic;

    /// <summary>
    /// Toggle objects fetched from the ObjectPool for the frame and head-picture pickers; each
    /// rebuild and End strip their listeners, recycle them and clear the list.
    /// </summary>
    private List<GameObject> m_kToggleFramelist = new List<GameObject>();
    private List<GameObject> m_kToggleHeadPicList = new List<GameObject>();

    /// <summary>
    /// Copied from p[0] in Start; 1 opens the head-picture tab, any other value opens the name tab.
    /// </summary>
    private int m_iPlanelNum;
    /// <summary>
    /// ID currently previewed in each picker; SelectFrame and SelectHeadPic set it, and each
    /// toggle-list rebuild resets it to the role's equipped ID.
    /// </summary>
    private int m_iSelectFrameID = 0;
    private int m_iSelectHeadPicID = 0;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a boxed int, or this cast throws.
        m_iPlanelNum = (int)p[0];
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kButtonPlayerName = m_kRcScript.Get("Button_PlayerName");
        // The three tab buttons share one handler and pass their own GameObject name, so
        // onClickButtonSect can match the tab by name.
        m_kButtonPlayerName.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
            onClickButtonSect(m_kButtonPlayerName.name);
        });
        m_kButtonHeadPic = m_kRcScript.Get("Button_HeadPic");
        m_kButtonHeadPic.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
            onClickButtonSect(m_kButtonHeadPic.name);
        });
        m_kButtonHeadFrame = m_kRcScript.Get("Button_HeadFrame");
        m_kButtonHeadFrame.GetComponent<Button>().onClick.AddListener(() =>
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
            onClickButtonSect(m_kButtonHeadFrame.name);
        });
        m_kButtonUseName = m_kRcScript.Get("Button_UseName");
        m_kButtonUseName.GetComponent<Button>().onClick.AddListener(onClickButtonUseName);
        m_kButtonUseFrame = m_kRcScript.Get("Button_UseFrame");
        m_kButtonUseFrame.GetComponent<Button>().onClick.AddListener(onClickButtonUseFrame);
        m_kButtonUseHeadPic = m_kRcScript.Get("Button_UseHeadPicture");
        m_kButtonUseHeadPic.GetComponent<Button>().onClick.AddListener(onClickButtonUseHeadPicture);
        // Each subscription is paired with a RemoveListener call in End that uses the same method
        // reference.
        Common.EventLib.AddListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.AddListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        if (m_iPlanelNum == 1)
        {
            onClickButtonSect(m_kButtonHeadPic.name);
        }
        else
            onClickButtonSect(m_kButtonPlayerName.name);

        // Both pickers start on the role's equipped frame and head picture, so the previews below
        // are called with isUsing true and both Use buttons start disabled.
        m_iSelectFrameID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameID;
        m_iSelectHeadPicID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconID;
        SelectFrame(m_iSelectFrameID, true);
        SelectHeadPic(m_iSelectHeadPicID, true);
        // Calling the change callbacks directly draws the current head and frame and builds both
        // toggle lists for the first time, without waiting for a server event.
        onEventCallBack_ChangeRoleFrameID(m_iSelectFrameID);
        onEventCallBack_ChangeRoleHeadIconID(m_iSelectHeadPicID);
    }

    /// <summary>
    /// Redraws Image_HeadPic from the config asset of iHeadIconID and locks the Use button when
    /// that ID is the previewed one. An ID missing from config skips the redraw, but the toggle
    /// list is still rebuilt, which resets m_iSelectHeadPicID to the role's stored ID.
    /// </summary>
    private void onEventCallBack_ChangeRoleHeadIconID(int iHeadIconID)
    {
        // The ?. yields null for an ID missing from the config, and the null check below catches
        // that case.
        string AssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(iHeadIconID)?.kAssetName;
        if (AssetName != null)
        {
            Sprite ReadySprite = UIManager.Instance.GetImageSprite(AssetName, "dynui_playerpic");
            m_kRcScript.Get("Image_HeadPic").GetComponent<Image>().sprite = ReadySprite;
            if (iHeadIconID == m_iSelectHeadPicID)
            {
                m_kButtonUseHeadPic.GetComponent<Button>().interactable = false;
                m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用中";
            }
        }

        RefshHeadPicToggleGroup();
    }

    /// <summary>
    /// Frame counterpart of onEventCallBack_ChangeRoleHeadIconID: it draws Image_HeadFrame, locks
    /// Use when the ID is the previewed one, then rebuilds the frame toggles.
    /// </summary>
    private void onEventCallBack_ChangeRoleFrameID(int iRoleFrameID)
    {
        string AssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(iRoleFrameID)?.kAssetName;
        if (AssetName != null)
        {
            Sprite ReadySprite = UIManager.Instance.GetImageSprite(AssetName, "dynui_playerpic");
            m_kRcScript.Get("Image_HeadFrame").GetComponent<Image>().sprite = ReadySprite;
            if (iRoleFrameID == m_iSelectFrameID)
            {
                m_kButtonUseFrame.GetComponent<Button>().interactable = false;
                m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用中";
            }
        }
        RefshFrameToggleGroup();
    }

    /// <summary>
    /// A successful rename closes the whole panel instead of refreshing it.
    /// </summary>
    private void onEventCallBack_ChangeRoleName(string kNewRoleName)
    {
        AudioManager.Instance.PlayAudioEffect("Audio_NormalClick");
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Undoes Start: it clears the button and event listeners, then strips the listeners from each
    /// pooled toggle before recycling it, so a reused toggle does not call back into this closed
    /// panel.
    /// </summary>
    public override void End()
    {
        m_kButtonPlayerName.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonHeadPic.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonHeadFrame.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonUseName.GetComponent<Button>().onClick.RemoveListener(onClickButtonUseName);
        m_kButtonUseHeadPic.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonUseFrame.GetComponent<Button>().onClick.RemoveAllListeners();
        Common.EventLib.RemoveListener<string>(UserHelper_Event.ChangeRoleName, onEventCallBack_ChangeRoleName);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleFrameID, onEventCallBack_ChangeRoleFrameID);
        Common.EventLib.RemoveListener<int>(UserHelper_Event.ChangeRoleHeadIconID, onEventCallBack_ChangeRoleHeadIconID);
        foreach (var it in m_kToggleFramelist)
        {
            it.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it);
        }
        m_kToggleFramelist.Clear();
        foreach (var it in m_kToggleHeadPicList)
        {
            it.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it);
        }
        m_kToggleHeadPicList.Clear();

        base.End();
    }

    /// <summary>
    /// Before closing, this refreshes the UIPlayerInformation window if it is open and not
    /// destroyed, so it picks up any change made here.
    /// </summary>
    private void onClickButtonReturn()
    {
        UIPlayerInformation ui = UIManager.Instance.GetUI<UIPlayerInformation>();
        if (ui != null && !ui.m_bDestory)
        {
            ui.RefreshInit();
        }
        End();
    }

    private void onClickButtonUseFrame()
    {
        // Both checks return silently: the ID must exist in the frame config and pass
        // UserHelper.CheckCharacterFrameID before a request is sent. The shown frame changes only
        // when ChangeRoleFrameID arrives.
        if (!Config_PlayerCharacterAsset_Frame.Instance.m_kAllObject.ContainsKey(m_iSelectFrameID))
            return;
        if (!UserHelper.CheckCharacterFrameID(UserManager.Instance.m_kUserAsset, m_iSelectFrameID))
            return;

        Client2GameServer_ReqChangeCharacterFrameID_Sender kSender = new Client2GameServer_ReqChangeCharacterFrameID_Sender();
        kSender.m_kMessage.CharacterFrameID = m_iSelectFrameID;
        kSender.Send(NetHelper.GetGameServerSession);
    }

    private void onClickButtonUseHeadPicture()
    {
        // Same guard as onClickButtonUseFrame, using the head-icon config and
        // UserHelper.CheckCharacterHeadIconID.
        if (!Config_PlayerCharacterAsset_HeadIcon.Instance.m_kAllObject.ContainsKey(m_iSelectHeadPicID))
            return;
        if (!UserHelper.CheckCharacterHeadIconID(UserManager.Instance.m_kUserAsset, m_iSelectHeadPicID))
            return;

        Client2GameServer_ReqChangeCharacterHeadIconID_Sender kSender = new Client2GameServer_ReqChangeCharacterHeadIconID_Sender();
        kSender.m_kMessage.CharacterHeadIconID = m_iSelectHeadPicID;
        kSender.Send(NetHelper.GetGameServerSession);
    }

    private void onClickButtonUseName()
    {
        // The name is taken straight from the InputField text. A rejected name shows a tip and
        // sends nothing, and the panel closes only when ChangeRoleName fires.
        string kNewRoleName = m_kRcScript.Get("InputField").transform.GetComponent<InputField>().text;
        if (!UserHelper.CheckChangeRoleName(UserManager.Instance.m_kUserAsset, kNewRoleName))
        {
            LogTipsManager.Instance.AddTipsContent("只能由4-12个字母、数字或中文字符(一个中文长度为2)组成");
            return;
        }

        Client2GameServer_ReqChangeRoleName_Sender kSender = new Client2GameServer_ReqChangeRoleName_Sender();
        kSender.m_kMessage.RoleName = kNewRoleName;
        kSender.Send(NetHelper.GetGameServerSession);
    }
    
    /// <summary>
    /// Switches tabs by name: each child of Panel_Sect turns its first child on only when its name
    /// equals panelName. The content panel whose button name matches is shown and the other two are
    /// hidden; a name that matches no tab turns all of them off.
    /// </summary>
    private void onClickButtonSect(string panelName)
    {
        GameObject panelMenu = m_kRcScript.Get("Panel_Sect");
        for (int i = 0; i < panelMenu.transform.childCount; i++)
        {
            if (panelMenu.transform.GetChild(i).name == panelName)
            {
                panelMenu.transform.GetChild(i).GetChild(0).gameObject.SetActive(true);
            }
            else
            {
                panelMenu.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        m_kRcScript.Get("Panel_SetHeadPicture").SetActive(panelName == m_kButtonHeadPic.name);
        m_kRcScript.Get("Panel_SetHeadFrame").SetActive(panelName == m_kButtonHeadFrame.name);
        m_kRcScript.Get("Panel_SetPlayerName").SetActive(panelName == m_kButtonPlayerName.name);
    }

    /// <summary>
    /// Rebuilds the frame picker. It resets the selection to the role's equipped frame and recycles
    /// the old toggles, then fetches one pooled toggle per frame config entry, in enumeration
    /// order, under FrameLayoutGroup.
    /// </summary>
    private void RefshFrameToggleGroup()
    {
        m_iSelectFrameID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterFrameID;
        foreach (var it in m_kToggleFramelist)
        {
            it.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it);
        }
        m_kToggleFramelist.Clear();
        GameObject goLayoutGroup = m_kRcScript.Get("FrameLayoutGroup");

        foreach (var it in Config_PlayerCharacterAsset_Frame.Instance.m_kAllObject)
        {
            GameObject goToggleFrame = ObjectPool.Instance.Fetch("UISubChangeInformation_Item_ToggleFrame", "uiprefab");
            goToggleFrame.transform.SetParent(goLayoutGroup.transform, false);
            // bUsing marks the equipped frame and is captured by the listener, so the equipped
            // toggle locks Use and any other toggle unlocks it. Example: with frame 3 equipped,
            // turning on toggle 5 calls SelectFrame(5, false).
            bool bUsing = it.Key == m_iSelectFrameID;
            Toggle toggle = goToggleFrame.GetComponent<Toggle>();
            // isOn is set before the listener is attached, so building the list does not fire
            // SelectFrame.
            toggle.isOn = bUsing;
            goToggleFrame.transform.GetChild(0).GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(it.Value.kAssetName, "dynui_playerpic");
            // Child 1 is shown only on the equipped entry.
            goToggleFrame.transform.GetChild(1).gameObject.SetActive(bUsing);
            // Because the toggles share the layout's ToggleGroup, at most one is on at a time; the
            // listener ignores the off event of the toggle being deselected.
            toggle.group = goLayoutGroup.GetComponent<ToggleGroup>();
            goToggleFrame.GetComponent<Toggle>().onValueChanged.AddListener((bool isOn) =>
            {
                if (!isOn)
                    return;
                SelectFrame(it.Key, bUsing);
            });
            m_kToggleFramelist.Add(goToggleFrame);
        }      

    }

    /// <summary>
    /// Shows the frame's image and name in the preview and sets the Use button: disabled with the
    /// in-use label when isUsing, enabled otherwise. An ID missing from config still becomes
    /// m_iSelectFrameID but leaves the preview unchanged.
    /// </summary>
    private void SelectFrame(int iFrameID, bool isUsing)
    {
        m_iSelectFrameID = iFrameID;

        Config_PlayerCharacterAsset_Frame_Object kConfig = Config_PlayerCharacterAsset_Frame.Instance.Get(m_iSelectFrameID);
        if (kConfig==null)
        {
            return;
        }
        Sprite ReadySprite = UIManager.Instance.GetImageSprite(kConfig.kAssetName, "dynui_playerpic");
        m_kRcScript.Get("Image_Frame").GetComponent<Image>().sprite = ReadySprite;
        m_kRcScript.Get("Text_FrameName").GetComponent<Text>().text = kConfig.kName;
        if (isUsing)
        {
            m_kButtonUseFrame.GetComponent<Button>().interactable = false;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用中";
        }
        else
        {
            m_kButtonUseFrame.GetComponent<Button>().interactable = true;
            m_kButtonUseFrame.transform.GetChild(0).GetComponent<Text>().text = "使用";
        }
    }

    /// <summary>
    /// Head-picture counterpart of RefshFrameToggleGroup; it fills HeadPictureLayoutGroup using the
    /// same toggle prefab.
    /// </summary>
    private void RefshHeadPicToggleGroup()
    {
        m_iSelectHeadPicID = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.CharacterHeadIconID;
        foreach (var it in m_kToggleHeadPicList)
        {
            it.GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
            ObjectPool.Instance.Recycle(it);
        }
        m_kToggleHeadPicList.Clear();
        GameObject goLayoutGroup = m_kRcScript.Get("HeadPictureLayoutGroup");

        foreach (var it in Config_PlayerCharacterAsset_HeadIcon.Instance.m_kAllObject)
        {
            // The loop stops at the first key above 10000, so that entry and every entry after it
            // in enumeration order are left out.
            if (it.Key > 10000)
                break;

            GameObject goToggleFrame = ObjectPool.Instance.Fetch("UISubChangeInformation_Item_ToggleFrame", "uiprefab");
            goToggleFrame.transform.SetParent(goLayoutGroup.transform, false);
            bool bUsing = it.Key == m_iSelectHeadPicID;
            Toggle toggle = goToggleFrame.GetComponent<Toggle>();
            toggle.isOn = bUsing;
            goToggleFrame.transform.GetChild(0).GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(it.Value.kAssetName, "dynui_playerpic");
            goToggleFrame.transform.GetChild(1).gameObject.SetActive(bUsing);
            toggle.group = goLayoutGroup.GetComponent<ToggleGroup>();
            toggle.onValueChanged.AddListener((bool isOn) =>
            {
                if (!isOn)
                    return;
                SelectHeadPic(it.Key, bUsing);
            });
            m_kToggleHeadPicList.Add(goToggleFrame);
        }
    }

    /// <summary>
    /// Head-picture counterpart of SelectFrame; it updates Image_HeadPicture, Text_HeadPicName and
    /// the head Use button.
    /// </summary>
    private void SelectHeadPic(int iHeadPicID, bool isusing)
    {
        m_iSelectHeadPicID = iHeadPicID;
        Config_PlayerCharacterAsset_HeadIcon_Object kConfig = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_iSelectHeadPicID);
        if (kConfig == null)
        {
            return;
        }
        Sprite ReadySprite = UIManager.Instance.GetImageSprite(kConfig.kAssetName, "dynui_playerpic");
        m_kRcScript.Get("Image_HeadPicture").GetComponent<Image>().sprite = ReadySprite;
        m_kRcScript.Get("Text_HeadPicName").GetComponent<Text>().text = kConfig.kName;
        if (isusing)
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = false;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用中";
        }
        else
        {
            m_kButtonUseHeadPic.GetComponent<Button>().interactable = true;
            m_kButtonUseHeadPic.transform.GetChild(0).GetComponent<Text>().text = "使用";
        }
    }
}
