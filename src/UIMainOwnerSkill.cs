/*
 * Shows a scrollable list of skill cards and a small help box. UIMainOwnerSkill uses either the
 * user's own skill items (when Start gets no arguments) or a list passed in as the first argument.
 * SpawnAllSkillItem sorts that list, filters it by quality, sect and way toggles into a list of
 * indices, and hands the indices to a VirtualList. The VirtualList calls OnActiveItem to bind a
 * card to each visible row object. Sort, filter and skill-change events rebuild the list, and the
 * sort choice is saved to LocalSave. UISub_Common_ExplainBox fills fixed title and explanation
 * texts chosen by the ExplainBoxType passed to its Start.
 */
using System;
using System.Collections.Generic;
using Common;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Panel that lists skill cards. m_kCurrentDisSkillList holds the sorted data, and
/// m_kCurrentDisSkillIndexList holds the positions in it that pass the filters. Cards are keyed by
/// sorted position in m_kSkillList and by row object in m_kActivedUiDic.
/// </summary>
public class UIMainOwnerSkill : UIBase
{
    /// 滚动条当前位置
    private float m_kVerticalNormalizedPosition = 1;
    /// 滚动条
    private ScrollRect m_kScrollView_Skill;
    private UISub_Common_DetailSkill m_kUISub_Common_DetailSkill;
    private UISub_Common_SkillPieces m_kUISub_Common_SkillPieces;
    private GameObject m_kContent_Skills;
    /// <summary>
    /// Receives the filtered index list and raises m_kActiveItem with a row object and its position
    /// in that list, which OnActiveItem turns into a bound card.
    /// </summary>
    private VirtualList m_kVirtualList;
    private Button m_kButtonReturn;
    private Button m_kButton_OpenPanel;
    private GameObject m_kPanel_SortAndScreen;
    private ReferenceCollector m_kSortAndScreenRc;

    /// 排序方式 1按阶 2按等级 3按品质
    private int m_iSortByType;

    /// 参数列表
    private List<ST_ROLE_SKILL_ITEM> m_kParaDisSkillList;
    /// 当前显示的武学背包列表
    private List<ST_ROLE_SKILL_ITEM> m_kCurrentDisSkillList;
    /// 当前显示的武学背包 下标列表
    private List<int> m_kCurrentDisSkillIndexList = new List<int>();
    /// 等级按钮列表
    private List<GameObject> m_kLevelButtonList = new List<GameObject>();
    /// 存储所有生成的武学
    private Dictionary<int, UISub_Common_SkillCard> m_kSkillList = new Dictionary<int, UISub_Common_SkillCard>();
    /// 筛选品质选择的Toggle
    private Dictionary<int, Toggle> m_kScreenByQualityDic = new Dictionary<int, Toggle>();
    /// <summary>
    /// Keyed by way value; InitAllToggle maps a child at index i to key i - 1, so child 2 is way 1.
    /// </summary>
    private Dictionary<int, Toggle> m_kScreenByWayDic = new Dictionary<int, Toggle>();
    /// <summary>
    /// Keyed by sect value, mapped like the way toggles: child at index i is sect i - 1.
    /// </summary>
    private Dictionary<int, Toggle> m_kScreenBySectDic = new Dictionary<int, Toggle>();
    /// 存储当前显示的UI组件
    private Dictionary<GameObject, UISub_Common_SkillCard> m_kActivedUiDic = new Dictionary<GameObject, UISub_Common_SkillCard>();
    /// 当前显示的是背包武学 true用户武学 false英雄武学
    private bool m_bIsOwnerSkill;
    /// 当前显示的等级
    private int m_ilevel;
    /// <summary>
    /// Shows the count of filtered skills, plus "/max" only in the owner view when no filter hides
    /// anything.
    /// </summary>
    private Text m_kText_Ownerskill;
    /// 重置滚动条位置为最顶端
    private bool m_bResetPosTop;

    /// <summary>
    /// With no arguments this shows the user's own skills; otherwise p[0] must be a
    /// List&lt;ST_ROLE_SKILL_ITEM&gt;. m_kParaDisSkillList stays null in the first case, and
    /// SpawnAllSkillItem relies on that to reload user data after skill changes.
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        if (p.Length < 1)
        {
            // A copy, so the in-place sorting in SpawnAllSkillItem never reorders the user data
            // list itself.
            m_kCurrentDisSkillList = new List<ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList);
            m_bIsOwnerSkill = true;
        }
        else
        {
            // The caller's list reference is kept, so each sort in SpawnAllSkillItem reorders the
            // caller's list too.
            m_kParaDisSkillList = (List<ST_ROLE_SKILL_ITEM>)p[0];
            m_kCurrentDisSkillList = m_kParaDisSkillList;
            m_bIsOwnerSkill = false;
        }
        m_kRcScript.Get("Image_Name1").SetActive(m_bIsOwnerSkill);
        m_kRcScript.Get("Image_Name2").SetActive(!m_bIsOwnerSkill);
        m_kScrollView_Skill = m_kRcScript.Get("ScrollView_Skill").GetComponent<ScrollRect>();
        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);

        m_kButtonReturn = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        m_kContent_Skills = m_kRcScript.Get("Content_Skills");
        m_kVirtualList = m_kContent_Skills.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);
        m_kText_Ownerskill = m_kRcScript.Get("Text_Ownerskill").GetComponent<Text>();
        // For example, 12 owned skills and a cap of 50 give "12/50"; a passed-in list of 12 shows
        // just "12".
        m_kText_Ownerskill.text = m_kCurrentDisSkillList.Count + (m_bIsOwnerSkill ? string.Format("/{0}",SkillItemsHelper.m_iMaxSkillList) : "");
        
        // Resolve, stage-up and level-up all trigger a rebuild; End removes these same handlers.
        EventLib.AddListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        EventLib.AddListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        EventLib.AddListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);

        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));

        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // Copied per iteration because the lambda would otherwise capture the shared loop
            // variable. With the copy, the three buttons set levels 1, 2 and 3.
            int iButtonIndex = i+1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(() =>
            {
                m_ilevel = iButtonIndex;
                for (int j = 0; j < m_kLevelButtonList.Count; j++)
                {
                    // Lights child 0 of every button up to the chosen level. Level 2 turns on
                    // buttons 0 and 1 (2 > 0, 2 > 1) and turns off button 2.
                    m_kLevelButtonList[j].transform.GetChild(0).gameObject.SetActive(m_ilevel > j);
                }
                // Only restyles cards already on screen; the list is not rebuilt.
                RefreshAllSkillItem_Style();
            });
        }
        // Starts at level 3, so all three buttons are lit.
        m_ilevel = 3;
        for (int j = 0; j < m_kLevelButtonList.Count; j++)
        {
            m_kLevelButtonList[j].transform.GetChild(0).gameObject.SetActive(m_ilevel > j);
        }
        
        // InitSortAndScreen must run before SpawnAllSkillItem. The filter dictionaries it fills
        // are read by indexer there, and an empty dictionary would throw KeyNotFoundException.
        InitTop();
        InitSortAndScreen();
        SpawnAllSkillItem();
    }

    /// 初始化筛选界面
    private void InitSortAndScreen()
    {
        // The panel starts hidden; this button opens it and Button_ClosePanel hides it again.
        m_kButton_OpenPanel = m_kRcScript.Get("Button_OpenPanel").GetComponent<Button>();
        m_kButton_OpenPanel.onClick.AddListener(() => OnClickButton_OpenOrClosePanel(true));
        m_kPanel_SortAndScreen = m_kRcScript.Get("Panel_SortAndScreen");
        m_kPanel_SortAndScreen.SetActive(false);
        m_kSortAndScreenRc = m_kPanel_SortAndScreen.GetComponent<ReferenceCollector>();

        // Restores the sort type the user last chose; OnClickButton_SortType writes it back.
        m_iSortByType = LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort;
        m_kSortAndScreenRc.Get("Button_ClosePanel").GetComponent<Button>().onClick.AddListener(() => OnClickButton_OpenOrClosePanel(false));
        m_kSortAndScreenRc.Get("Button_SortByStage").GetComponent<Button>().onClick.AddListener(() => OnClickButton_SortType(1));
        m_kSortAndScreenRc.Get("Button_SortByLevel").GetComponent<Button>().onClick.AddListener(() => OnClickButton_SortType(2));
        m_kSortAndScreenRc.Get("Button_SortByQuality").GetComponent<Button>().onClick.AddListener(() => OnClickButton_SortType(3));

        GameObject kSubPanel_Quality = m_kSortAndScreenRc.Get("SubPanel_Quality");
        // Child 1 of each subpanel is a master toggle that switches every individual toggle; the
        // individual toggles start at child 2.
        Toggle kToggle = kSubPanel_Quality.transform.GetChild(1).GetComponent<Toggle>();
        // isOn is set before the listener is added, so no RestAllSubToggle call fires during
        // setup.
        kToggle.isOn = true;
        kToggle.onValueChanged.AddListener((isOn) => RestAllSubToggle(m_kScreenByQualityDic, isOn));

        GameObject kSubPanel_Ways = m_kSortAndScreenRc.Get("SubPanel_Ways");
        kToggle = kSubPanel_Ways.transform.GetChild(1).GetComponent<Toggle>();
        kToggle.isOn = true;
        kToggle.onValueChanged.AddListener((isOn) => RestAllSubToggle(m_kScreenByWayDic, isOn));

        GameObject kSubSects = m_kSortAndScreenRc.Get("SubPanel_Sects");
        kToggle = kSubSects.transform.GetChild(1).GetComponent<Toggle>();
        kToggle.isOn = true;
        kToggle.onValueChanged.AddListener((isOn) => RestAllSubToggle(m_kScreenBySectDic, isOn));

        // Every individual filter starts on, so nothing is hidden at first.
        InitAllToggle(1,kSubPanel_Quality.transform,true);
        InitAllToggle(2,kSubPanel_Ways.transform,true);
        InitAllToggle(3,kSubSects.transform,true);
    }

    /// 打开或关闭筛选界面
    private void OnClickButton_OpenOrClosePanel(bool bOpen)
    {
        // Opening and closing use different sound effects.
        AudioManager.Instance.PlayAudioEffect(bOpen ? "Yinxiao_ui04" : "Yinxiao_ui04_1");
        m_kPanel_SortAndScreen.SetActive(bOpen);
    }

    /// 根据类型更新武学
    private void OnClickButton_SortType(int iType)
    {
        // Saves the choice in the background before rebuilding, so the same order comes back next
        // time.
        m_iSortByType = iType;
        LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iDefaultOwnerSkillSort = m_iSortByType;
        LocalSave.Instance.DoThreadSave();
        SpawnAllSkillItem();
    }

    /// <summary>
    /// Registers the children from index 2 on as filter toggles. Quality keys are 17 - i (child 2 →
    /// 15, child 3 → 14); way and sect keys are i - 1. Calling it twice without EndSortAndScreen
    /// clearing the dictionaries would make Dictionary.Add throw on a duplicate key.
    /// </summary>
    private void InitAllToggle(int iScreenType, Transform transRoot,bool bisOn)
    {
        for (int i = 2; i < transRoot.childCount; i++)
        {
            Toggle kToggle = transRoot.GetChild(i).GetComponent<Toggle>();
            if (iScreenType == 1)
            {
                m_kScreenByQualityDic.Add(17-i, kToggle);
            }
            else if (iScreenType == 2)
            {
                m_kScreenByWayDic.Add(i - 1, kToggle);
            }
            else if (iScreenType == 3)
            {
                m_kScreenBySectDic.Add(i - 1, kToggle);
            }
            // isOn is set before the listener is attached, so setup does not trigger any rebuild.
            kToggle.isOn = bisOn;
            kToggle.onValueChanged.AddListener((ison) =>
            {
                // A filter change jumps the scroll view to the top instead of restoring the old
                // position.
                m_bResetPosTop = true;
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui04_1");
                SpawnAllSkillItem();
            });
        }
    }

    /// 刷新子筛选项 都选中或者都不选中
    private void RestAllSubToggle(Dictionary<int,Toggle> kScreenTypeDic,bool bisOn)
    {
        // Called when a master toggle changes; the sound depends on the new state.
        AudioManager.Instance.PlayAudioEffect(bisOn ? "Yinxiao_ui04" : "Yinxiao_ui04_1");
        foreach (var _toggle in kScreenTypeDic)
        {
            // Setting isOn raises each toggle's own listener when its value actually changes. Each
            // changed toggle therefore runs its own SpawnAllSkillItem.
            _toggle.Value.isOn = bisOn;
        }
    }
    
    /// 结束筛选界面
    private void EndSortAndScreen()
    {
        // Removes every listener added by InitSortAndScreen and InitAllToggle. It clears the
        // dictionaries so the toggles could be registered again.
        m_kButton_OpenPanel.onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_ClosePanel").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByStage").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByLevel").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("Button_SortByQuality").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Quality").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Ways").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        m_kSortAndScreenRc.Get("SubPanel_Sects").transform.GetChild(1).GetComponent<Toggle>().onValueChanged.RemoveAllListeners();
        
        foreach (var _toggle in m_kScreenByQualityDic)
        {
            _toggle.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenByQualityDic.Clear();
        foreach (var _toggle in m_kScreenByWayDic)
        {
            _toggle.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenByWayDic.Clear();
        foreach (var _toggle in m_kScreenBySectDic)
        {
            _toggle.Value.onValueChanged.RemoveAllListeners();
        }
        m_kScreenBySectDic.Clear();
    }

    /// 初始化武学技能页面
    private void InitTop()
    {
        // Creates the skill-pieces sub view on its prefab node; End ends it.
        m_kUISub_Common_SkillPieces = new UISub_Common_SkillPieces();
        m_kUISub_Common_SkillPieces.Creator(m_kRcScript.Get("UISub_Common_SkillPieces"));
        m_kUISub_Common_SkillPieces.Start(this);
    }

    /// 武学分解 刷新数据
    private void onEventCallBack_RltResolveSkills(MG_CG_RLT_RESOLVE_SKILL kMessage)
    {
        m_kText_Ownerskill.text = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList.Count + "/" + SkillItemsHelper.m_iMaxSkillList;
        // Passing true reloads the owner list from user data, because resolving changes how many
        // skills there are.
        SpawnAllSkillItem(true);
    }
    /// 武学进阶 刷新数据
    private void onEventCallBack_SkillStageUp(long iLogicID, int iStage)
    {
        // Stage changes affect sort keys and card display, so the list is reloaded and rebuilt.
        SpawnAllSkillItem(true);
    }
    /// 武学升级（吃卡） 刷新数据
    private void onEventCallBack_SkillLevelUp(long iLogicID, int iLevel, int iExp)
    {
        SpawnAllSkillItem(true);
    }
    /// 生成武学图标
    private void SpawnAllSkillItem(bool bSkillCountChange = false)
    {
        // Reloads from user data only in the owner view; a passed-in list is reused as it is.
        if (bSkillCountChange)
        {
            if (m_kParaDisSkillList == null)
            {
                m_kCurrentDisSkillList = new List<ST_ROLE_SKILL_ITEM>(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SkillItemList);
            }
        }
        // Sorts in place with a weighted sum of comparisons. Each int CompareTo gives -1, 0 or 1,
        // so a weight-1000 term outweighs the 100, 10 and 1 terms below it (at most 111 together).
        // If either config is missing, the pair counts as equal.
        m_kCurrentDisSkillList.Sort((left, right) =>
        {
            Config_Skill_Object kConfig_Skill_Object_Left = Config_Skill.Instance.Get(left.ConfigID);
            Config_Skill_Object kConfig_Skill_Object_Right = Config_Skill.Instance.Get(right.ConfigID);
            if (kConfig_Skill_Object_Left == null || kConfig_Skill_Object_Right == null)
            {
                LoggerLib.Error($"{left.ConfigID} {right.ConfigID} is null");
                return 0;
            }
            // 主角武学放最前
            var iReturn = 0;
            if (m_iSortByType == 1)
            {
                // iID.CompareTo(1000000) is -1 below 1000000 and 1 above. For left ID 500 and
                // right ID 2000000, right-vs-left gives 1, times 10000, and the negation at the
                // end makes it negative, so left comes first. IDs below 1000000 therefore lead.
                iReturn = (kConfig_Skill_Object_Right.iID.CompareTo(1000000).CompareTo(kConfig_Skill_Object_Left.iID.CompareTo(1000000)) * 10000)
                          
                          //阶 1-5
                          + (left.Stage.CompareTo(right.Stage) * 1000)
                          //等级 1-5
                          + (left.Level.CompareTo(right.Level) * 100)
                          // 品质
                          + (kConfig_Skill_Object_Left.iQuality.CompareTo(kConfig_Skill_Object_Right.iQuality) * 10)
                          //ID按照名字排序
                          + (kConfig_Skill_Object_Left.kName.CompareTo(kConfig_Skill_Object_Right.kName) * 1);
            }

            // Sort by level: after the ID group, level counts before quality, then stage, then
            // name.
            if (m_iSortByType == 2)
            {
                iReturn = (kConfig_Skill_Object_Right.iID.CompareTo(1000000).CompareTo(kConfig_Skill_Object_Left.iID.CompareTo(1000000)) * 10000)
                
                          // 等级 1-5
                          + left.Level.CompareTo(right.Level) * 1000
                          + kConfig_Skill_Object_Left.iQuality.CompareTo(kConfig_Skill_Object_Right.iQuality) * 100
                          // 阶 1-5 
                          + left.Stage.CompareTo(right.Stage) * 10
                          //ID按照名字排序
                          + (kConfig_Skill_Object_Left.kName.CompareTo(kConfig_Skill_Object_Right.kName) * 1);
            }
            
            // Sort by quality: after the ID group, quality counts before level, then stage, then
            // name.
            if (m_iSortByType == 3)
            {
                iReturn = (kConfig_Skill_Object_Right.iID.CompareTo(1000000).CompareTo(kConfig_Skill_Object_Left.iID.CompareTo(1000000)) * 10000)
                          + kConfig_Skill_Object_Left.iQuality.CompareTo(kConfig_Skill_Object_Right.iQuality) * 1000
                          // 等级 1-5
                          +  left.Level.CompareTo(right.Level) * 100
                          // 阶 1-5 
                          + (left.Stage.CompareTo(right.Stage)) * 10
                          //ID按照名字排序
                          + (kConfig_Skill_Object_Left.kName.CompareTo(kConfig_Skill_Object_Right.kName) * 1);
            }

            // Negated so higher values come first. In stage sort, stage 3 against stage 2 adds
            // +1000 and becomes -1000, putting stage 3 earlier.
            return iReturn * -1;
        });
        // Old cards are ended because positions in the sorted list may now hold different skills.
        // Cards are created again lazily in OnActiveItem.
        foreach (var _ui in m_kSkillList)
        {
            _ui.Value.End();
        }
        m_kSkillList.Clear();
        m_kCurrentDisSkillIndexList.Clear();
        // Stores positions in the sorted list rather than items, so rows map back into
        // m_kCurrentDisSkillList.
        for (int i = 0; i < m_kCurrentDisSkillList.Count; i++)
        {
            // Each config's quality, sect and way must have a toggle key; the dictionary indexers
            // below throw KeyNotFoundException for any value without one.
            Config_Skill_Object kConfig_Skill_Object = Config_Skill.Instance.Get(m_kCurrentDisSkillList[i].ConfigID);
            // 筛选不符合品质的
            if (! m_kScreenByQualityDic[kConfig_Skill_Object.iQuality].isOn)
                continue;
            // 筛选不同门派的
            if (! m_kScreenBySectDic[kConfig_Skill_Object.iSect].isOn)
                continue;
            // 筛选不同类型的
            if (! m_kScreenByWayDic[kConfig_Skill_Object.iWay].isOn)
                continue;
            m_kCurrentDisSkillIndexList.Add(i);
        }
        // Cleared before the virtual list gets the new data, so level restyling reaches only cards
        // bound after this rebuild.
        m_kActivedUiDic.Clear();
        m_kVirtualList.InitData(m_kCurrentDisSkillIndexList);
        // The detail view gets the same list and index list, so a position sent from a card means
        // the same skill there.
        m_kUISub_Common_DetailSkill.SetSkillInfos(m_kCurrentDisSkillList,m_kCurrentDisSkillIndexList);
        
        // Goes to the top after a filter change; otherwise restores the position Update last
        // recorded.
        m_kScrollView_Skill.verticalNormalizedPosition = m_bResetPosTop ? 1 : m_kVerticalNormalizedPosition;
        m_bResetPosTop = false;
        // 如果筛选后显示的武学数量和数据总长度不同，不显示上限
        string str = m_bIsOwnerSkill ? string.Format("/{0}",SkillItemsHelper.m_iMaxSkillList) : "";
        // For example, with 20 skills and 15 passing the filters the text is "15"; if all 20 pass
        // in the owner view it becomes "20/" plus the cap.
        if (m_kCurrentDisSkillIndexList.Count != m_kCurrentDisSkillList.Count)
        {
            str = "";
        }
        m_kText_Ownerskill.text = m_kCurrentDisSkillIndexList.Count + str;
    }
    
    /// 刷新展示的武学
    private void RefreshAllSkillItem_Style()
    {
        // Applies the current level to every card bound since the last rebuild.
        foreach (var _item in m_kActivedUiDic)
        {
            _item.Value.InitSpine(m_ilevel);
        }
    }

    /// <summary>
    /// kiGoIndex is a position in the filtered list, mapped here to a position in the sorted list.
    /// One card object is created per sorted position and reused when its row scrolls back into
    /// view, then bound to the recycled row object.
    /// </summary>
    private void OnActiveItem(GameObject go, int kiGoIndex)
    {
        int iSkillIndex = m_kCurrentDisSkillIndexList[kiGoIndex];
        UISub_Common_SkillCard kUISub_Common_SkillCard = null;
        if (!m_kSkillList.TryGetValue(iSkillIndex, out kUISub_Common_SkillCard))
        {
            kUISub_Common_SkillCard = new UISub_Common_SkillCard();
            kUISub_Common_SkillCard.Start();
            m_kSkillList.Add(iSkillIndex, kUISub_Common_SkillCard);
        }
        ST_ROLE_SKILL_ITEM kST_ROLE_SKILL_ITEM = m_kCurrentDisSkillList[iSkillIndex];
        kUISub_Common_SkillCard.Creator(go);
        kUISub_Common_SkillCard.SetBaseInfo(kST_ROLE_SKILL_ITEM, kiGoIndex, OpenUISub_Common_DetailSkill, m_ilevel);
        // Row objects are recycled, so a reused object is pointed at its newest card instead of
        // being added twice.
        if (m_kActivedUiDic.ContainsKey(go))
        {
            m_kActivedUiDic[go] = kUISub_Common_SkillCard;
        }
        else
        {
            m_kActivedUiDic.Add(go, kUISub_Common_SkillCard);
        }
    }

    /// 打开单个武学信息
    private void OpenUISub_Common_DetailSkill(int iGoIndex)
    {
        // iGoIndex is the position in the filtered list that the card was given in SetBaseInfo.
        m_kUISub_Common_DetailSkill.DisplaySkillDetail(iGoIndex, m_ilevel);
    }

    private void onClickButtonReturn()
    {
        this.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Recorded every frame so a rebuild can put the scroll view back where the user left it.
        m_kVerticalNormalizedPosition = m_kScrollView_Skill.verticalNormalizedPosition;
    }

    /// <summary>
    /// Undoes everything Start registered: sub views, event handlers, the virtual list callback,
    /// buttons, filters and cards. base.End runs last.
    /// </summary>
    public override void End()
    {
        m_kUISub_Common_DetailSkill.End();
        m_kUISub_Common_SkillPieces.End();
        EventLib.RemoveListener<MG_CG_RLT_RESOLVE_SKILL>(UserHelper_Event.RltResolveSkills, onEventCallBack_RltResolveSkills);
        EventLib.RemoveListener<long, int>(SkillItemsHelper_Event.SkillStageUp, onEventCallBack_SkillStageUp);
        EventLib.RemoveListener<long, int, int>(SkillItemsHelper_Event.SkillLevelUp, onEventCallBack_SkillLevelUp);
        m_kVirtualList.m_kActiveItem.RemoveListener(OnActiveItem);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        EndSortAndScreen();
        foreach (var _ui in m_kSkillList)
        {
            _ui.Value.End();
        }
        m_kSkillList.Clear();
        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();
        base.End();
    }
}

/// <summary>
/// Help popup whose texts depend on the ExplainBoxType passed as the first Start argument.
/// </summary>
public class UISub_Common_ExplainBox : UIBase
{
    ExplainBoxType m_iExplainBoxType;
    
    private Button m_kButton_Return;
    private Text m_kText_Title0;
    private Text m_kText_Title1;
    private Text m_kText_Title2;
    private Text m_kText_Explain1;
    private Text m_kText_Explain2;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must be a boxed ExplainBoxType. A missing argument throws IndexOutOfRangeException,
        // and any other type throws InvalidCastException.
        m_iExplainBoxType = (ExplainBoxType)p[0];
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        // The return button closes the popup directly; End removes this same listener.
        m_kButton_Return.onClick.AddListener(End);
        m_kText_Title0 = m_kRcScript.Get("Text_Title0").GetComponent<Text>();
        m_kText_Title1 = m_kRcScript.Get("Text_Title1").GetComponent<Text>();
        m_kText_Title2 = m_kRcScript.Get("Text_Title2").GetComponent<Text>();
        m_kText_Explain1 = m_kRcScript.Get("Text_Explain1").GetComponent<Text>();
        m_kText_Explain2 = m_kRcScript.Get("Text_Explain2").GetComponent<Text>();
        // A type not listed here leaves the texts as the prefab has them.
        switch (m_iExplainBoxType)
        {
            case ExplainBoxType.SKILL_RESOLVE_EXPLAIN:
                SkillResolveExplain();
                break;
            case ExplainBoxType.SKILL_QUALITY_EXPLAIN:
                SkillResolveQualityExplain();
                break;
            case ExplainBoxType.SKILL_STAGEUP_EXPLAIN:
                SkillStageUpExplain();
                break;
        }
    }

    private void SkillStageUpExplain()
    {
        m_kText_Title0.text = "武学进阶说明";
        m_kText_Title1.text = "【武学进阶】";
        m_kText_Title2.text = "【消耗说明】";
        m_kText_Explain1.text = "•消耗相同武学卡可进阶一次获得对应的属性成长\n•武学卡最多进阶到五阶";
        m_kText_Explain2.text = "•消耗已经升级的武学卡返回80%武学经验\n•消耗的已进阶武学卡会获得对应数量的进阶数";
    }

    private void SkillResolveQualityExplain()
    {
        m_kText_Title0.text = "武学经验转化品质说明";
        m_kText_Title1.text = "【标题1】";
        m_kText_Title2.text = "【标题2】";
        m_kText_Explain1.text = "没说";
        m_kText_Explain2.text = "不知道";
    }

    private void SkillResolveExplain()
    {
        m_kText_Title0.text = "武学经验转化说明";
        m_kText_Title1.text = "【武学经验转化】";
        m_kText_Title2.text = "【消耗说明】";
        m_kText_Explain1.text = "•武学卡转为武学经验后将永久失去该武学卡\n•不同品质的武学卡转化后获取不同数量的武学经验\n•已进阶的武学卡消耗时获取对应数量的武学卡的战法经验\n•转化有一定几率暴击获取双倍武学经验";
        m_kText_Explain2.text = "•消耗已经升级的武学卡时可返还80%的武学经验";
    }

    /// <summary>
    /// Overridden with an empty body, so base.Update is not called for this popup.
    /// </summary>
    public override void Update(float dt)
    {
        
    }

    /// <summary>
    /// Removes the return listener added in Start before the base teardown.
    /// </summary>
    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(End);
        base.End();
    }
}
