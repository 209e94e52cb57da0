/*
 * Builds a skill-browsing screen from config data: one pooled icon per sect and one way item per
 * way act as filters, and the skills that pass the selected sect and way are sorted by quality and
 * given to a VirtualList as a list of IDs. The VirtualList calls OnActiveItem for each cell it
 * shows, and that binds a UIMainSkill_SkillItem wrapper to the cell. The sect and way buttons on a
 * skill item call back into the screen, which toggles one shared info panel. Clicking a skill icon
 * opens the detail subpanel through DisplayOneSkill. Update fades skill and way items by their
 * scroll position, and End removes listeners, ends every wrapper and returns the sect icons to the
 * pool.
 */
using Spine.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class UIMainSkill : UIBase
{
    /// <summary>
    /// Config ID of the selected sect filter; -1 means no sect filter, and that is also the
    /// starting state.
    /// </summary>
    private int m_iSelectedSet = -1;
    /// <summary>
    /// Config ID of the selected way filter; -1 means no way filter.
    /// </summary>
    private int m_iSelectedway = -1;
    /// <summary>
    /// Pooled sect icon objects keyed by sect ID; End recycles them into ObjectPool.
    /// </summary>
    private Dictionary<int, GameObject> m_kSectDic = new Dictionary<int, GameObject>();
    private Dictionary<int, UIMainSkill_WayItem> m_kWayDic = new Dictionary<int, UIMainSkill_WayItem>();
    UISub_Common_DetailSkill m_kUISub_Common_DetailSkill;
    GameObject m_kButtonReturn;
    RectTransform m_kContent_SkillList;
    RectTransform m_kContent_WayRoot;
    /// <summary>
    /// Wrappers for the cells that are currently bound, keyed by skill ID; emptied and ended on
    /// every Refresh.
    /// </summary>
    Dictionary<int, UIMainSkill_SkillItem> m_kUISubKongFuItemDic = new Dictionary<int, UIMainSkill_SkillItem>();
    /// <summary>
    /// Skill ID to quality for the skills that pass the current filters; rebuilt on each Refresh.
    /// </summary>
    Dictionary<int, int> m_kSkillIDDic = new Dictionary<int, int>();
    /// <summary>
    /// Skill ID to the cell GameObject it is bound to; OnActiveItem uses it to notice when the list
    /// reuses a cell.
    /// </summary>
    Dictionary<int, GameObject> m_kSkillCellDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// The sect or way button whose info panel is open, or null when the panel is closed; its child
    /// 0 is the highlight.
    /// </summary>
    GameObject m_kButtonSectOrWay;
    /// <summary>
    /// Filtered and sorted skill IDs; a VirtualList index is an index into this list.
    /// </summary>
    List<int> m_kSkillList;
    VirtualList m_kVirtualList;
    /// <summary>
    /// The detail subpanel and the VirtualList listener are set up before the filters are built and
    /// the first Refresh runs. OnClickSectMenu(-1) matches the initial -1, so it takes the toggle
    /// branch without sound, leaves every icon white and builds the unfiltered list.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);
        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kContent_SkillList = m_kRcScript.Get("Content_SkillList").GetComponent<RectTransform>();
        m_kContent_WayRoot = m_kRcScript.Get("Content_WayRoot").GetComponent<RectTransform>();
        m_kVirtualList = m_kContent_SkillList.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        DisplaySectList();
        DisplayWayList();
        OnClickSectMenu(-1);
    }
    /// <summary>
    /// Hands over the whole current filtered list and the skill's position in it, so the detail
    /// view is keyed by an index into the same order the VirtualList shows.
    /// </summary>
    public void DisplayOneSkill(int configId, int level)
    {
        m_kUISub_Common_DetailSkill.SetSkillInfos(m_kSkillList);
        m_kUISub_Common_DetailSkill.DisplaySkillDetail_ByConfigIndex(m_kSkillList.IndexOf(configId), level);
    }

    void DisplaySectList()
    {
        // One pooled icon per sect config entry. The foreach variable is fresh on each pass, so
        // each button's lambda reports its own sect ID.
        foreach (Config_Sects_Object kVars in Config_Sects.Instance.m_kAllObject.Values)
        {
            GameObject kItem = ObjectPool.Instance.Fetch("UISubHeroSectIconDis", "uiprefab");
            kItem.transform.SetParent(m_kRcScript.Get("Panel_Sect").transform, false);
            ReferenceCollector kItemCtrptComponent = kItem.GetComponent<ReferenceCollector>();
            kItemCtrptComponent.Get("Text_Name").GetComponent<Text>().text = kVars.kName;
            kItemCtrptComponent.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kVars.kFateIcon,"dynui_utility");
            Button.ButtonClickedEvent buttonClcikEvent = kItemCtrptComponent.Get("Button_Icon").GetComponent<Button>().onClick;
            buttonClcikEvent.AddListener(()=> {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
                OnClickSectMenu(kVars.iID); 
            });
            m_kSectDic.Add(kVars.iID, kItem);
        }
        // In ScrollRect, a normalized vertical position of 1 is the top, so the sect list starts
        // scrolled to the top.
        m_kRcScript.Get("ScrollView_Sect").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
    }

    void DisplayWayList()
    {
        foreach (Config_Ways_Object kVars in Config_Ways.Instance.m_kAllObject.Values)
        {
            // Each way item gets OnClickWayMenu as its click callback; Creator must run before
            // Start, because Start reparents the created object.
            UIMainSkill_WayItem kWayUI = new UIMainSkill_WayItem(m_kContent_WayRoot.gameObject, kVars, OnClickWayMenu);
            kWayUI.Creator("UIMainSkill_WayItem");
            kWayUI.Start();
            m_kWayDic.Add(kVars.iID, kWayUI);
        }
        m_kRcScript.Get("ScrollView_Way").GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;
    }
    /// <summary>
    /// Clicking the sect that is already selected clears the filter: with 3 selected, clicking 3
    /// plays the "_1" sound and sets the filter to -1, so every icon turns white. With 3 selected,
    /// clicking 5 leaves 5 white and grays the rest. The normal click sound comes from the icon's
    /// own listener.
    /// </summary>
    void OnClickSectMenu(int configId)
    {
        if (m_iSelectedSet == configId)
        {
            if (configId != -1)
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
            }
            configId = -1;
        }
        m_iSelectedSet = configId;
        foreach (KeyValuePair<int, GameObject> kVars in m_kSectDic)
        {
            ReferenceCollector kItemCtrptComponent = kVars.Value.transform.GetComponent<ReferenceCollector>();
            // An icon stays white when it is the selected sect or when no sect filter is active.
            kItemCtrptComponent.Get("Button_Icon").GetComponent<Image>().color = kVars.Key == m_iSelectedSet || m_iSelectedSet == -1 ? Color.white : Color.gray;
            kItemCtrptComponent.Get("Text_Name").GetComponent<Text>().color = kVars.Key == m_iSelectedSet || m_iSelectedSet == -1 ? Color.white : Color.gray;
        }
        Refresh();
    }
    /// <summary>
    /// Same toggle rule as the sect menu, but this method plays both sounds, because the way item
    /// only forwards its ID.
    /// </summary>
    void OnClickWayMenu(int id)
    {
        if (m_iSelectedway == id)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1");
            id = -1;
        }
        else AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        m_iSelectedway = id;
        foreach (var kVars in m_kWayDic)
        {
            kVars.Value.Select(kVars.Key == m_iSelectedway || m_iSelectedway == -1);
        }
        Refresh();
    }
    /// <summary>
    /// Closes the open sect/way info panel first, since its button may belong to a wrapper that is
    /// torn down below. It then re-filters the skill config, ends every wrapper and gives the
    /// freshly sorted IDs to the VirtualList.
    /// </summary>
    void Refresh()
    {
        if(m_kButtonSectOrWay!=null)
        {
           m_kButtonSectOrWay.transform.GetChild(0).gameObject.SetActive(false);
        }
        m_kRcScript.Get("Image_SkillInfo").SetActive(false);
        m_kButtonSectOrWay = null;
        m_kSkillIDDic.Clear();
        foreach (Config_Skill_Object kVars in Config_Skill.Instance.m_kAllObject.Values)
        {
            // Entries with an ID of 1000000 or more, or with quality 0, never appear; a filter of
            // -1 accepts any sect or way.
            if (kVars.iID >= 1000000) continue;
            if (kVars.iQuality == 0) continue;
            if (kVars.iSect != m_iSelectedSet && m_iSelectedSet != -1) continue;
            if (kVars.iWay != m_iSelectedway && m_iSelectedway != -1) continue;
            //所有武功的图标都要按照白黄绿蓝红来排序，使得品质好的武功能都拍在前面；
            m_kSkillIDDic.Add(kVars.iID, Config_Skill.Instance.Get(kVars.iID).iQuality);
        }
        ///单位置空
        foreach (var kVars in m_kUISubKongFuItemDic)
        {
            // Ending a wrapper only strips its listeners; the cell GameObject stays with the
            // VirtualList.
            kVars.Value.End();
        }
        m_kUISubKongFuItemDic.Clear();
        // Cleared together with the wrappers, so OnActiveItem builds a new wrapper for every cell
        // after a refresh.
        m_kSkillCellDic.Clear();
        // OrderBy sorts by ascending quality value and keeps config order for equal quality;
        // m_kSkillList is then built from these keys.
        m_kSkillIDDic = m_kSkillIDDic.OrderBy(p=>p.Value).ToDictionary(p => p.Key, o => o.Value);
        m_kSkillList = m_kSkillIDDic.Keys.ToList();
        m_kVirtualList.InitData(m_kSkillList);

    }
    /// <summary>
    /// Called by the VirtualList with a cell and a data index. The Where test is an exclusive-or:
    /// if cell A held skill 7 and now shows skill 9, entry (7,A) matches only the cell and is
    /// dropped. If skill 9 sat on cell B, entry (9,B) matches only the ID and is dropped too. An
    /// entry (9,A) matches both and is kept.
    /// </summary>
    void OnActiveItem(GameObject go, int index)
    {
        int iID = m_kSkillList[index];
        UIMainSkill_SkillItem kUISubKongFu = null;
        Config_Skill_Object kVars;
        Config_Skill.Instance.m_kAllObject.TryGetValue(iID, out kVars);
        // Wrappers bound to this cell for another skill, or to another cell for this skill, are dropped.
        foreach (int iOldID in m_kSkillCellDic.Where(p => (p.Value == go) != (p.Key == iID)).Select(p => p.Key).ToList())
        {
            UIMainSkill_SkillItem kOld;
            if (m_kUISubKongFuItemDic.TryGetValue(iOldID, out kOld))
            {
                kOld.End();
                m_kUISubKongFuItemDic.Remove(iOldID);
            }
            m_kSkillCellDic.Remove(iOldID);
        }
        // No wrapper for this ID is left, so a new one is built on the cell and both maps record
        // the binding.
        if (!m_kUISubKongFuItemDic.TryGetValue(iID, out kUISubKongFu))
        {
            kUISubKongFu = new UIMainSkill_SkillItem(OnclikSectOrWay);
            kUISubKongFu.Creator(go);
            kUISubKongFu.Start(m_kContent_SkillList.gameObject, kVars, this);
            m_kUISubKongFuItemDic.Add(iID, kUISubKongFu);
            m_kSkillCellDic[iID] = go;
        }
        else kUISubKongFu.Start(m_kContent_SkillList.gameObject, kVars, this);
    }
    /// <summary>
    /// Skill items fade by their x position relative to the view, f = item x + content x. From -300
    /// to 600 they are fully opaque; above 600 alpha falls linearly, so f = 900 gives 0.5 and 1200
    /// gives 0. Items below -300 or above 1600 are not updated.
    /// </summary>
    public override void Update(float dt)
    {
        if (m_kUISubKongFuItemDic.Count > 0)
        {
            foreach (var kVars in m_kUISubKongFuItemDic)
            {
                float f = kVars.Value.AnchorPos.x + m_kContent_SkillList.anchoredPosition.x;
                float offset = 1f;
                if (f < -300f) continue;
                if (f > 1600f) continue;
                if (f > 600)
                {
                    offset -= ((f - 600f) / 600f);
                }
                kVars.Value.SetKongFuItemTransparent(offset);
            }
        }
        // Way items fade by their y position. Between -670 and -280 they are skipped. Above -280,
        // alpha drops by 1 per 70 units, so f = -245 gives 0.5 and -210 gives 0. Below -670 the
        // drop mirrors this and reaches 0 at -740.
        if (m_kWayDic.Count > 0)
        {
            foreach (var kVars in m_kWayDic)
            {
                float f = kVars.Value.AnchorPos.y + m_kContent_WayRoot.anchoredPosition.y;
                float offset = 1f;
                float up = -280f;
                float down = -670f;
                if (f < up && f > down) continue;
                if (f > up)
                {
                    offset -= (f - up)/70f; 
                }
                if (f < down)
                {
                    offset -= (-f + down)/70f; 
                }
                kVars.Value.SetKongFuItemTransparent(offset);
            }
        }
        base.Update(dt);
    }
    /// <summary>
    /// Each sect icon's click listeners are removed before it goes back to the pool, so the next
    /// Fetch does not get an object that still calls into this screen.
    /// </summary>
    public override void End()
    {
        m_kUISub_Common_DetailSkill.End();
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        foreach (var temp in m_kUISubKongFuItemDic)
        {
            temp.Value.End();
        }
        m_kUISubKongFuItemDic.Clear();
        foreach (var kVars in m_kSectDic)
        {
            ReferenceCollector kItemCtrptComponent = kVars.Value.transform.GetComponent<ReferenceCollector>();
            kItemCtrptComponent.Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(kVars.Value);
        }
        m_kSectDic.Clear();
        foreach (var kWayUI in m_kWayDic)
        {
            kWayUI.Value.End();
        }
        m_kWayDic.Clear();
        base.End();
    }

    void onClickButtonReturn()
    {
        End();
    }
    /// <summary>
    /// One info panel serves every sect and way button. Clicking the open button again closes it;
    /// clicking another one moves the child-0 highlight there and rewrites the text, with bIsSect
    /// choosing sect or way config.
    /// </summary>
    public void OnclikSectOrWay(GameObject go,Config_Skill_Object kSkillInfo,bool bIsSect)
    {
        if (m_kButtonSectOrWay != null)
        {
            m_kButtonSectOrWay.transform.GetChild(0).gameObject.SetActive(false);
        }
        if (m_kButtonSectOrWay == go)
        {
            m_kRcScript.Get("Image_SkillInfo").SetActive(false);
            m_kButtonSectOrWay = null;
        }
        else
        {
            m_kButtonSectOrWay = go;
            m_kButtonSectOrWay.transform.GetChild(0).gameObject.SetActive(true);
            m_kRcScript.Get("Image_SkillInfo").SetActive(true);
            m_kRcScript.Get("Text_SkillInfo").GetComponent<Text>().text = GetStr(kSkillInfo, bIsSect);
        }
    }

    /// <summary>
    /// Builds rich text: a size-80 title, an activation line with the colored name, then up to
    /// three description lines, each skipped when null. If the config is missing it logs an error
    /// and returns null, and that null becomes the panel text.
    /// </summary>
    string GetStr(Config_Skill_Object kSkillInfo, bool bSect)
    {
        string str;
        if (bSect)
        {
            Config_Sects_Object kVars = Config_Sects.Instance.Get(kSkillInfo.iSect);
            if (kVars == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", kSkillInfo.iSect));
                return null;
            }
            str = "<size=80>" + kVars.kName + "</size>";
            str += "\n当我方气场激活<Color=#9b3912>" + kVars.kName + "</Color>时";
            if (kVars.kSkillDis1 != null) str += "\n"+kVars.kSkillDis1;
            if (kVars.kSkillDis2 != null) str += "\n" + kVars.kSkillDis2;
            if (kVars.kSkillDis3 != null) str += "\n" + kVars.kSkillDis3;
        }
        else
        {
            Config_Ways_Object kVars = Config_Ways.Instance.Get(kSkillInfo.iWay);
            if (kVars == null)
            {
                Common.LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", kSkillInfo.iWay));
                return null;
            }
            str = "<size=80>" + kVars.kName + "</size>";
            str += "\n当我方气场激活<Color=#9b3912>" + kVars.kName + "</Color>时";
            if (kVars.kWayDis1 != null) str += "\n" + kVars.kWayDis1;
            if (kVars.kWayDis2 != null) str += "\n" + kVars.kWayDis2;
            if (kVars.kWayDis3 != null) str += "\n" + kVars.kWayDis3;
        }
        return str;
    }

}

/// <summary>
/// Wrapper bound to one VirtualList cell through Creator(go). Start(parent, skill config, screen)
/// wires its buttons and calls Refresh, which fills in the visuals. Its sect and way clicks go to
/// the screen through m_kOnclikSectOrWay.
/// </summary>
public class UIMainSkill_SkillItem:UISubBase
{
    GameObject m_kPar;
    /// <summary>
    /// Cached in Start; while it is still zero, AnchorPos reads the live RectTransform instead.
    /// </summary>
    Vector2 m_kAnchorPos= Vector2.zero;
    Config_Skill_Object m_kSkillInfo;
    int m_iLevel = 1;
    UIMainSkill m_kParui;

    GameObject m_kButtonSect;
    GameObject m_kButtonWay;
    List<GameObject> m_kLevelButtonList = new List<GameObject>();
    /// <summary>
    /// Called with the clicked button, the skill config and true for the sect button or false for
    /// the way button.
    /// </summary>
    public Action<GameObject, Config_Skill_Object, bool> m_kOnclikSectOrWay;
    public UIMainSkill_SkillItem(Action<GameObject,Config_Skill_Object, bool> onclikSectOrWay)
    {
         m_kOnclikSectOrWay = onclikSectOrWay;
    }

    public Vector2 AnchorPos
    {
        get 
        {
            return m_kAnchorPos == Vector2.zero?m_kUIObject.GetComponent<RectTransform>().anchoredPosition:m_kAnchorPos;
        }
    }
    /// <summary>
    /// End runs first to strip listeners and empty the level button list, so calling Start again on
    /// a reused wrapper does not register handlers twice or grow the list past three.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        End();
        // These lambdas read fields at click time, so they see the skill info and level that
        // Refresh and onClickLevel set later.
        m_kRcScript.Get("Button_KongFuIcon").GetComponent<Button>().onClick.AddListener(() => {m_kParui.DisplayOneSkill(m_kSkillInfo.iID, m_iLevel);});

        m_kButtonSect = m_kRcScript.Get("Button_Sect");
        m_kButtonSect.GetComponent<Button>().onClick.AddListener(() =>{m_kOnclikSectOrWay?.Invoke(m_kButtonSect, m_kSkillInfo, true);});//门派点击
        m_kButtonWay = m_kRcScript.Get("Button_Way");
        m_kButtonWay.GetComponent<Button>().onClick.AddListener(() =>{m_kOnclikSectOrWay?.Invoke(m_kButtonWay, m_kSkillInfo, false);});//秘籍点击

        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));
        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            // A copy of i is taken so each closure keeps its own level from 1 to 3; a for-loop
            // variable is shared across passes.
            int iLevel = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(() => { onClickLevel(iLevel);});
        }
        m_kAnchorPos = m_kUIObject.GetComponent<RectTransform>().anchoredPosition;
        Refresh(p);
    }
    /// <summary>
    /// p holds the parent object, the Config_Skill_Object and the owning UIMainSkill, in that
    /// order. Each refresh resets the level to 1 and the item to full opacity.
    /// </summary>
    public void Refresh(params object[] p)
    {
        m_kPar = (GameObject)p[0];
        m_kSkillInfo = (Config_Skill_Object)p[1];
        m_kParui = (UIMainSkill)p[2];
        m_kUIObject.transform.SetParent(m_kPar.transform,false);
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kSkillInfo.kName;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kSkillInfo.iQuality);
        Config_Sects_Object kSect = Config_Sects.Instance.Get(m_kSkillInfo.iSect);
        m_kRcScript.Get("Button_Sect").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSect.kFateIcon, "dynui_utility");//当前门派图标
        Config_Ways_Object kWay = Config_Ways.Instance.Get(m_kSkillInfo.iWay);
        m_kRcScript.Get("Button_Way").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kWay.kFateIcon, "dynui_utility");//当前秘籍图标

        onClickLevel(1);
        SetKongFuItemTransparent(1f);
    }
    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Button i shows its child 0 when level &gt; i, so level 2 lights the first two buttons. A
    /// level other than 1 to 3 keeps the previous skin. Initialize(true) rebuilds the skeleton so
    /// the new skin takes effect. The small icon name ends in "_Level" plus the level, so level 3
    /// gives "_Level3".
    /// </summary>
    void onClickLevel(int level)
    {
        m_iLevel = level;
        //武功
        // 1级为木，2级为铁，3级为金
        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            m_kLevelButtonList[i].transform.GetChild(0).gameObject.SetActive(level > i);
        }
        SkeletonGraphic m_kSpine_KongFu = m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();
        switch (level)
        {
            case 1:
                m_kSpine_KongFu.initialSkinName = "wood";
                break;
            case 2:
                m_kSpine_KongFu.initialSkinName = "iron";
                break;
            case 3:
                m_kSpine_KongFu.initialSkinName = "gold";
                break;
        }
        m_kSpine_KongFu.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kSkillInfo.kModel + "_z" + "_SkeletonData");
        m_kSpine_KongFu.Initialize(true);
        m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kSkillInfo.kSmallModel+"_Level"+level.ToString(), "dynui_utility");

    }
    /// <summary>
    /// Alpha is clamped to 0..1. The name keeps its quality color with the new alpha, and every
    /// other graphic is set to white at that alpha, replacing any tint it had.
    /// </summary>
    public void SetKongFuItemTransparent(float offset)
    {
        offset = Mathf.Clamp(offset, 0, 1);
        Text text = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        Color color = UILib.GetCorlorById(m_kSkillInfo.iQuality);
        color.a = offset;
        text.color = color;

        SkeletonGraphic spine_book = m_kRcScript.Get("Spine_Book").GetComponent<SkeletonGraphic>();
        spine_book.color = new Color(1, 1, 1, offset);

        SkeletonGraphic spine_kongFu = m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();
        spine_kongFu.color = new Color(1, 1, 1, offset);

        Image smallicon = m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>();
        smallicon.color = new Color(1, 1, 1, offset);

        Image sect = m_kRcScript.Get("Button_Sect").GetComponent<Image>();
        sect.color = new Color(1, 1, 1, offset);

        Image way = m_kRcScript.Get("Button_Way").GetComponent<Image>();
        way.color = new Color(1, 1, 1, offset);

        Image line = m_kRcScript.Get("Image_Line").GetComponent<Image>();
        line.color = new Color(1, 1, 1, offset);

        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            m_kLevelButtonList[i].GetComponent<Image>().color = new Color(1, 1, 1, offset);
            m_kLevelButtonList[i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, offset);
        }
    }

    /// <summary>
    /// Removes listeners and empties the level button list only; the cell and its visuals stay in
    /// place.
    /// </summary>
    public override void End()
    {
        for (int i = 0; i < m_kLevelButtonList.Count; ++i)
        {
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();
        m_kRcScript.Get("Button_KongFuIcon").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Sect").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Way").GetComponent<Button>().onClick.RemoveAllListeners();
    }

}

/// <summary>
/// One filter button per way config. The parent, config and callback come from the constructor;
/// Creator then Start build it, and a click forwards the way's iID.
/// </summary>
public class UIMainSkill_WayItem:UISubBase
{

    Action<int> m_kAction;
    Config_Ways_Object m_kObject;
    GameObject m_kPar;
    Button m_kButton;
    Image m_kImage_Way;
    Vector2 m_kAnchorPos = Vector2.zero;
    Text m_kText_Name;
    public UIMainSkill_WayItem(GameObject kPar, Config_Ways_Object kVars, Action<int> kAction)
    {
        m_kPar = kPar;
        m_kObject = kVars;
        m_kAction = kAction;
    }
    public Vector2 AnchorPos
    {
        get 
        {
            return m_kAnchorPos == Vector2.zero?m_kUIObject.GetComponent<RectTransform>().anchoredPosition:m_kAnchorPos;
        }
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kPar.transform,false);
        m_kImage_Way = m_kRcScript.Get("Image_Way").GetComponent<Image>();
        m_kImage_Way.sprite = UIManager.Instance.GetImageSprite(m_kObject.kFateIcon, "dynui_utility");
        m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        m_kText_Name.text = m_kObject.kName;
        m_kButton = m_kUIObject.GetComponent<Button>();
        m_kButton.onClick.AddListener(OnClickButton);
    }
    /// <summary>
    /// Sets opaque white or gray, which resets any fade alpha until the next Update applies it
    /// again.
    /// </summary>
    public void Select(bool bEnable)
    {
        m_kImage_Way.color = bEnable ? Color.white : Color.gray;
        m_kText_Name.color = bEnable ? Color.white : Color.gray;
    }
    void OnClickButton()
    {
        if (m_kAction != null)
        {
            m_kAction(m_kObject.iID);
        }
    }
    public override void Update(float dt)
    {
    }

    /// <summary>
    /// Keeps the white or gray from Select and changes only the alpha.
    /// </summary>
    public void SetKongFuItemTransparent(float offset)
    {
        offset = Mathf.Clamp(offset, 0, 1);
        m_kImage_Way.color = new Color(m_kImage_Way.color.r, m_kImage_Way.color.g, m_kImage_Way.color.b, offset);
        m_kText_Name.color = new Color(m_kText_Name.color.r, m_kText_Name.color.g, m_kText_Name.color.b, offset);
    }
    public override void End()
    {
        m_kButton.onClick.RemoveListener(OnClickButton);
        base.End();
    }
}
