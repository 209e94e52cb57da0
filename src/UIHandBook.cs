/*
 * Builds a two-tab skill handbook: a filterable skill list and a panel that groups skills by sect
 * or way. Start fetches the widgets, fills both dropdowns from the sect and way config tables,
 * wires the buttons, and copies every skill config into m_kSkillList, which all listing methods
 * read. The sect dropdown, type dropdown and quality buttons each store an int in a shared field
 * and call RefreshSkillList, which rebuilds the rows from scratch. The window closes on the return
 * button, when its parent's child count changes, or on a fight action event while the player's
 * role has HP, and End releases everything it created.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using AutoGen;

public class UIHandBook : UIBase
{
    // 按钮.
    private GameObject m_kButtonSkillList;
    /// <summary>
    /// Tab buttons; each is also stored in m_kButtonMenuList at the index OnClickSelectMenu uses, 0
    /// for the skill list and 1 for this one.
    /// </summary>
    private GameObject m_kButtonLianXIe;
    // 界面.
    private GameObject m_kScrollViewSkill;
    private GameObject m_kContentSKill;
    private GameObject m_kButtonReturn;
    private Dropdown m_kDropdownSect;
    private Dropdown m_kDropdownSkillType;
    private GameObject m_kButtonReset;
    private GameObject m_kPanelLianXie;
    private GameObject m_kPanelSkillType;
    private GameObject m_kPanelSect;
    private GameObject m_kPanelSkillList;

    // 菜单.
    private List<GameObject> m_kButtonMenuList = new List<GameObject>();
    /// <summary>
    /// Tab content roots, kept at the same indices as m_kButtonMenuList: the skill scroll view at 0
    /// and the LianXie panel at 1.
    /// </summary>
    private List<GameObject> m_kMenuRootList = new List<GameObject>();

    // Quilty按钮.
    private List<GameObject> m_kButtonQuilityList = new List<GameObject>();

    /// <summary>
    /// Every skill config row, filled once in Start; the list, sect and way views all filter this
    /// copy and skip IDs of 1000000 or more.
    /// </summary>
    private List<Config_Skill_Object> m_kSkillList = new List<Config_Skill_Object>();
    /// <summary>
    /// Row widgets of the skill list, each holding up to three skills; rebuilt by RefreshSkillList
    /// and ended in End.
    /// </summary>
    private List<UISubHandbookSkillList> m_kHandBookList = new List<UISubHandbookSkillList>();
    /// <summary>
    /// Filter state: dropdown indices for sect and type and the quality button index, where 0 means
    /// no filter.
    /// </summary>
    private int m_iSelectedSect = 0;
    private int m_iSelectedType = 0;
    private int m_iSelectedQuality = 0;
    List<Config_Sects_Object> m_kSectList = new List<Config_Sects_Object>();
    List<Config_Ways_Object> m_kWayList = new List<Config_Ways_Object>();
    /// <summary>
    /// Sub-UIs owned by this window; End ends and clears each list.
    /// </summary>
    List<UISubSectIconDis> m_kFateIconList = new List<UISubSectIconDis>();
    List<UISubSkillTypeIconDIs> m_kSkillTypeIconList = new List<UISubSkillTypeIconDIs>();
    List<UISubSkillIcon> m_kSkillIconList = new List<UISubSkillIcon>();

    /// <summary>
    /// Child count of this window's parent at Start; Update closes the window once the count
    /// differs.
    /// </summary>
    private int m_iUiSettingCount = 0;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";

        base.Start(p);

        // Removed again in End, so the callback does not outlive the window.
        Common.EventLib.AddListener(FightEvent.ActionState, onEventCallbackActionState);

        m_iUiSettingCount = m_kUIObject.transform.parent.childCount;

        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kButtonSkillList = m_kRcScript.Get("Button_SkillList");
        m_kButtonMenuList.Add(m_kButtonSkillList);
        m_kButtonSkillList.GetComponent<Button>().onClick.AddListener(() => { OnClickSelectMenu(0); });
        m_kButtonLianXIe = m_kRcScript.Get("Button_LianXIe");
        m_kButtonMenuList.Add(m_kButtonLianXIe);
        m_kButtonLianXIe.GetComponent<Button>().onClick.AddListener(() => { OnClickSelectMenu(1); });
        m_kButtonReset = m_kRcScript.Get("Button_Reset");
        m_kButtonReset.GetComponent<Button>().onClick.AddListener(onClickButtonReset);

        m_kDropdownSect = m_kRcScript.Get("Dropdown_Sect").GetComponent<Dropdown>();
        // The first option is the prefab's own entry; its image is reused for every added option,
        // and index 0 stays the entry RefreshSkillList treats as no filter.
        Sprite kFateImage = m_kDropdownSect.options[0].image;
        // Options are appended only while the dropdown still holds just that one entry, so a
        // dropdown that already has entries is not filled a second time.
        if (m_kDropdownSect.options.Count == 1)
        {
            foreach (KeyValuePair<int, Config_Sects_Object> it in Config_Sects.Instance.m_kAllObject)
            {
                Dropdown.OptionData kOption = new Dropdown.OptionData();
                kOption.image = kFateImage;
                kOption.text = it.Value.kName;
                m_kDropdownSect.options.Add(kOption);
            }
        }
        // Sizes the third child at 60 units per option; one original entry plus four sects gives 5
        // × 60 = 300.
        m_kDropdownSect.transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 60 * m_kDropdownSect.options.Count);
        m_kDropdownSect.onValueChanged.AddListener((v) => OnSelectSect(v));

        m_kDropdownSkillType = m_kRcScript.Get("Dropdown_SkillType").GetComponent<Dropdown>();
        kFateImage = m_kDropdownSkillType.options[0].image;
        if (m_kDropdownSkillType.options.Count == 1)
        {
            foreach (KeyValuePair<int, Config_Ways_Object> it in Config_Ways.Instance.m_kAllObject)
            {
                Dropdown.OptionData kOption = new Dropdown.OptionData();
                kOption.image = kFateImage;
                kOption.text = it.Value.kName;
                m_kDropdownSkillType.options.Add(kOption);
            }
        }
        m_kDropdownSkillType.transform.GetChild(2).GetComponent<RectTransform>().sizeDelta = new Vector2(0, 60 * m_kDropdownSkillType.options.Count);
        m_kRcScript.Get("Dropdown_SkillType").GetComponent<Dropdown>().onValueChanged.AddListener((v) => OnSelectSkillType(v));

        m_kScrollViewSkill = m_kRcScript.Get("ScrollView_Skill");
        m_kMenuRootList.Add(m_kScrollViewSkill);

        m_kContentSKill = m_kRcScript.Get("Content_SKill");

        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelectAll"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect1"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect2"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect3"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect4"));
        m_kButtonQuilityList.Add(m_kRcScript.Get("Button_QuilitySelect5"));
        // num copies i per iteration, so each lambda passes its own button index 0–5 instead of
        // the loop's final value.
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            int num = i;
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.AddListener(() => onClickButtonSelectQuility(num));
        }
        
        // Skills are loaded before onClickButtonReset because resetting the filters ends in
        // RefreshSkillList, which reads m_kSkillList.
        m_kSkillList = Config_Skill.Instance.m_kAllObject.Values.ToList();
        onClickButtonReset();
        
        m_kPanelLianXie = m_kRcScript.Get("Panel_LianXie");
        m_kMenuRootList.Add(m_kPanelLianXie);
        m_kPanelSkillType = m_kRcScript.Get("Panel_SkillType");
        m_kPanelSect = m_kRcScript.Get("Panel_Sect");
        m_kPanelSkillList = m_kRcScript.Get("Panel_SkillList");
        // Both lists must be filled before DispLianXieInfo and DispWayInfo, which iterate them.
        m_kSectList = Config_Sects.Instance.m_kAllObject.Values.ToList();
        m_kWayList = Config_Ways.Instance.m_kAllObject.Values.ToList();
        DispLianXieInfo();
        DispWayInfo();

        // Called last because m_kMenuRootList only holds both roots once Panel_LianXie has been
        // added above.
        OnClickSelectMenu(0);
    }

    /// <summary>
    /// Shows the tab at index and hides the other; children 0 and 2 of each tab button form its
    /// selected look, and the matching root in m_kMenuRootList is shown, so both lists must have
    /// the same order and length.
    /// </summary>
    private void OnClickSelectMenu(int index)
    {
        GameObject kButtonItem = null;
        for (int i = 0; i < m_kButtonMenuList.Count; i++)
        {
            kButtonItem = m_kButtonMenuList[i];

            kButtonItem.transform.GetChild(0).gameObject.SetActive(i == index);
            kButtonItem.transform.GetChild(2).gameObject.SetActive(i == index);
            m_kMenuRootList[i].SetActive(i == index);
        }
    }

    /// <summary>
    /// Rebuilds the skill rows from m_kSkillList using the three filter fields.
    /// </summary>
    private void RefreshSkillList()
    {
        List<Config_Skill_Object> kResultList = new List<Config_Skill_Object>();
        foreach (Config_Skill_Object kDataConfigItem in m_kSkillList) // 剔除掉系统专用技能.
        {
            // IDs of 1000000 and above are left out of every listing.
            if (kDataConfigItem.iID >= 1000000)
                continue;

            // A filter of 0 lets every value through; otherwise the stored dropdown index must
            // equal the skill's iSect, and the type index its iWay below.
            if (m_iSelectedSect != kDataConfigItem.iSect && m_iSelectedSect != 0)
                continue;
            if (m_iSelectedType != kDataConfigItem.iWay && m_iSelectedType != 0)
                continue;
            // Quality buttons 1–5 map to iQuality 11–15: selecting button 3 keeps only skills with
            // iQuality 13.
            if ((m_iSelectedQuality + 10) != kDataConfigItem.iQuality && m_iSelectedQuality != 0)
                continue;

            kResultList.Add(kDataConfigItem);
        }

        // Old rows are ended before new ones are made, so each refresh starts from an empty
        // content object.
        foreach (UISubHandbookSkillList it in m_kHandBookList)
        {
            it.End();
        }
        m_kHandBookList.Clear();
        UISubHandbookSkillList uiItem = null;
        // Sorted by ascending iQuality; List.Sort is not stable, so the order among equal
        // qualities is not fixed.
        kResultList.Sort(delegate (Config_Skill_Object x, Config_Skill_Object y) { return x.iQuality.CompareTo(y.iQuality); });
        for (int i = 0; i < kResultList.Count; i++)
        {
            // A new row starts at every third result and is filled in slots 0–2; 7 results give
            // rows holding 0–2, 3–5 and 6, the last with one skill.
            if (i % 3 == 0)
            {
                uiItem = new UISubHandbookSkillList();
                uiItem.Creator("UISubHandbookSkillList");
                uiItem.Start(m_kContentSKill);
                m_kHandBookList.Add(uiItem);
            }
            uiItem.AddSkillItem(i % 3, kResultList[i]);
        }
    }

    /// <summary>
    /// Creates one sect icon per sect config under Panel_Sect, then shows the skills of sect key 1
    /// as the initial selection.
    /// </summary>
    private void DispLianXieInfo()
    {
        foreach (Config_Sects_Object it in m_kSectList)
        {
            UISubSectIconDis kFate = new UISubSectIconDis();
            kFate.Creator("UISubSectIconDis");
            kFate.Start(m_kPanelSect, it);
            m_kFateIconList.Add(kFate);
        }

        OnLianXieSelectSect(1);
    }

    /// <summary>
    /// Creates one way icon per way config under Panel_SkillType; no way is selected here.
    /// </summary>
    private void DispWayInfo()
    {
        foreach (Config_Ways_Object it in m_kWayList)
        {
            UISubSkillTypeIconDIs kFate = new UISubSkillTypeIconDIs();
            kFate.Creator("UISubSkillTypeIconDIs");
            kFate.Start(m_kPanelSkillType, it);
            m_kSkillTypeIconList.Add(kFate);
        }
    }

    /// <summary>
    /// Looks up index as a key in Config_Ways, ends the previous skill icons, and makes one icon
    /// for each skill whose iWay equals that config's iID.
    /// </summary>
    public void OnLianXieSelectWay(int index)
    {
        Config_Ways_Object kConfigItem = Config_Ways.Instance.Get(index);

        foreach (UISubSkillIcon it in m_kSkillIconList)
        {
            it.End();
        }
        m_kSkillIconList.Clear();
        foreach (Config_Skill_Object kDataConfigItem in m_kSkillList) // 剔除掉系统专用技能.
        {
            if (kDataConfigItem.iID >= 1000000)
                continue;

            if (kDataConfigItem.iWay == kConfigItem.iID)
            {
                UISubSkillIcon uiItem = new UISubSkillIcon();
                uiItem.Creator("UISubSkillIcon");
                uiItem.Start(m_kPanelSkillList, kDataConfigItem);
                m_kSkillIconList.Add(uiItem);
            }
        }

        // Image_Sect, Text_SectName and Text_SectDisplay are shared with OnLianXieSelectSect, so
        // whichever of the two ran last decides what is shown.
        m_kRcScript.Get("Image_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kConfigItem.kFateIcon, "dynui_utility");
        m_kRcScript.Get("Text_SectName").GetComponent<Text>().text = kConfigItem.kName.ToString();
        // Builds a rich-text header with the name inside a color tag, followed by the three way
        // description lines, each on its own line.
        string kDis = "当我方气场激活<Color=#f8e9b2>" + kConfigItem.kName + "</Color>时";
        kDis = kDis + "\n" + kConfigItem.kWayDis1.ToString();
        kDis = kDis + "\n" + kConfigItem.kWayDis2.ToString();
        kDis = kDis + "\n" + kConfigItem.kWayDis3.ToString();
        m_kRcScript.Get("Text_SectDisplay").GetComponent<Text>().text = kDis;
    }

    /// <summary>
    /// Same flow as OnLianXieSelectWay, but matches skills on iSect and takes the text from
    /// kSkillDis1 to kSkillDis3 of the sect config.
    /// </summary>
    public void OnLianXieSelectSect(int index)
    {
        Config_Sects_Object kConfigItem = Config_Sects.Instance.Get(index);

        foreach (UISubSkillIcon it in m_kSkillIconList)
        {
            it.End();
        }
        m_kSkillIconList.Clear();
        foreach (Config_Skill_Object kDataConfigItem in m_kSkillList) // 剔除掉系统专用技能.
        {
            if (kDataConfigItem.iID >= 1000000)
                continue;

            if (kDataConfigItem.iSect == kConfigItem.iID)
            {
                UISubSkillIcon uiItem = new UISubSkillIcon();
                uiItem.Creator("UISubSkillIcon");
                uiItem.Start(m_kPanelSkillList, kDataConfigItem);
                m_kSkillIconList.Add(uiItem);
            }
        }

        m_kRcScript.Get("Image_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kConfigItem.kFateIcon, "dynui_utility");
        m_kRcScript.Get("Text_SectName").GetComponent<Text>().text = kConfigItem.kName.ToString();
        string kDis = "当我方气场激活<Color=#f8e9b2>" + kConfigItem.kName + "</Color>时";
        kDis = kDis + "\n" + kConfigItem.kSkillDis1.ToString();
        kDis = kDis + "\n" + kConfigItem.kSkillDis2.ToString();
        kDis = kDis + "\n" + kConfigItem.kSkillDis3.ToString();
        m_kRcScript.Get("Text_SectDisplay").GetComponent<Text>().text = kDis;
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        // Any sibling added to or removed from the parent closes this window, for example another
        // UI opening under the same parent.
        if (m_iUiSettingCount != m_kUIObject.transform.parent.childCount)
        {
            End();
        }
    }

    /// <summary>
    /// Closes the handbook on a fight action-state event while the player's fight role, found by
    /// RoleLogicID, has HP above 0.
    /// </summary>
    private void onEventCallbackActionState()
    {
        if (FightManager.Instance.GetFightRoleItem(UserManager.Instance.RoleLogicID).m_iCurrentHP > 0)
        {
            End();
        }
    }

    /// <summary>
    /// Detaches the event and widget listeners and ends every sub-UI this window created before
    /// handing off to base.End.
    /// </summary>
    public override void End()
    {
        Common.EventLib.RemoveListener(FightEvent.ActionState, onEventCallbackActionState);
        m_kButtonSkillList.GetComponent<Button>().onClick.RemoveAllListeners();
        m_kButtonLianXIe.GetComponent<Button>().onClick.RemoveAllListeners();

        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kButtonReset.GetComponent<Button>().onClick.RemoveListener(onClickButtonReset);
        m_kDropdownSect.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();
        m_kDropdownSkillType.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();
        for (int i = 0; i < m_kButtonQuilityList.Count; i++)
        {
            m_kButtonQuilityList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }

        foreach (UISubHandbookSkillList it in m_kHandBookList)
        {
            it.End();
        }
        m_kHandBookList.Clear();

        foreach (UISubSectIconDis it in m_kFateIconList)
        {
            it.End();
        }
        m_kFateIconList.Clear();
        foreach (UISubSkillIcon it in m_kSkillIconList)
        {
            it.End();
        }
        m_kSkillIconList.Clear();
        foreach (UISubSkillTypeIconDIs it in m_kSkillTypeIconList)
        {
            it.End();
        }
        m_kSkillTypeIconList.Clear();

        base.End();
    }

    private void onClickButtonReturn()
    {
        End();
    }

    /// <summary>
    /// Resets both dropdowns and selects quality button 0; assigning a dropdown value that differs
    /// from the current one also raises onValueChanged, which runs OnSelectSect or
    /// OnSelectSkillType and refreshes the list.
    /// </summary>
    private void onClickButtonReset()
    {
        m_iSelectedSect = 0;
        m_iSelectedType = 0;
        m_kDropdownSect.GetComponent<Dropdown>().value = 0;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = 0;
        onClickButtonSelectQuility(0);
    }

    /// <summary>
    /// Stores the chosen index and refreshes; writing the same value back to the dropdown does not
    /// raise its event again.
    /// </summary>
    public void OnSelectSect(int i)
    {
        m_iSelectedSect = i;
        m_kDropdownSect.GetComponent<Dropdown>().value = m_iSelectedSect;
        RefreshSkillList();
    }

    public void OnSelectSkillType(int i)
    {
        m_iSelectedType = i;
        m_kDropdownSkillType.GetComponent<Dropdown>().value = m_iSelectedType;
        RefreshSkillList();
    }

    /// <summary>
    /// Marks the chosen quality button through its first child and refreshes the list; the loop
    /// covers buttons 0–5, the six added in Start.
    /// </summary>
    private void onClickButtonSelectQuility(int quality)
    {
        m_iSelectedQuality = quality;
        for (int i = 0; i <= 5; i++)
        {
            m_kButtonQuilityList[i].transform.GetChild(0).gameObject.SetActive(i == m_iSelectedQuality);
        }
        RefreshSkillList();
    }
}
