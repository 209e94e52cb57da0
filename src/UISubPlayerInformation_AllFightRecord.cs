/*
 * Lists the player's score race fight records in a VirtualList, filtered by the ranking dropdown.
 * Start copies the records from the user asset, hooks up the dropdowns and the list's
 * item-activation event, and then applies the filter. Each row object the list activates gets one
 * reusable row script. End detaches the listeners, ends the row scripts and clears UserManager's
 * fight record cache.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UISubPlayerInformation_AllFightRecord : UISubBase
{
    GameObject m_kPanel_InfoContent;
    VirtualList m_kVirtualList;
    GameObject m_kDropdownMode;
    GameObject m_kDropdownRanking;
    int m_iSelectedMode;
    int m_iSelectedRanking;
    List<ST_ROLE_FIGHT_RECORD_ITEM> m_kAllFightBaseRecordList;
    private GameObject root;
    Dictionary<int, UISubPlayerInformation_Item_FightRecord> m_kFightRecordList = new Dictionary<int, UISubPlayerInformation_Item_FightRecord>();
    /// <summary>
    /// Holds indexes into m_kAllFightBaseRecordList for the records that pass the current filter,
    /// kept in list order.
    /// </summary>
    List<int> m_kCurrentDisRecordList = new List<int>(); //索引
    public override void Start(params object[] p)
    {
        base.Start(p);

        this.root = (GameObject)p[0];
        this.m_kUIObject.transform.SetParent(this.root.transform, false);


        this.m_kPanel_InfoContent = this.m_kRcScript.Get("Content_MatchupsInfo");

        this.m_kVirtualList = this.m_kPanel_InfoContent.GetComponent<VirtualList>();
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        this.m_kDropdownMode = this.m_kRcScript.Get("Dropdown_Mode");
        this.m_kDropdownMode.GetComponent<Dropdown>().onValueChanged.AddListener(v => OnSelectMode(v));

        this.m_kDropdownRanking = this.m_kRcScript.Get("Dropdown_Ranking");
        this.m_kDropdownRanking.GetComponent<Dropdown>().onValueChanged.AddListener(v => OnSelectRanking(v));

        // The list is copied once at Start, and SetUIActive does not reload it, so records added
        // to the user data later are not shown here.
        m_kAllFightBaseRecordList = new List<ST_ROLE_FIGHT_RECORD_ITEM>(
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.ScoreRaceRecordItemList);

        RefreshAll();

    }




    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }
        this.m_kUIObject.SetActive(bActive);
    }



    private void RefreshAll()
    {
        int n = 0;
        // The selection fields are set before the dropdown values because changing Dropdown.value
        // fires onValueChanged. That event re-enters OnSelectRanking or OnSelectMode and rebuilds
        // the list with the new value, so this method can rebuild the list up to three times.
        this.m_iSelectedRanking = n;
        this.m_kDropdownRanking.GetComponent<Dropdown>().value = n;

        this.m_iSelectedMode = n;
        this.m_kDropdownMode.GetComponent<Dropdown>().value = n;

        RefreshFightRecordList();
    }

    void OnSelectRanking(int v)
    {
        this.m_iSelectedRanking = v;
        this.m_kDropdownRanking.GetComponent<Dropdown>().value = v;


        RefreshFightRecordList();
    }

    void OnSelectMode(int v)
    {
        this.m_iSelectedMode = v;
        this.m_kDropdownMode.GetComponent<Dropdown>().value = v;

        RefreshFightRecordList();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kDropdownRanking.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();
        m_kDropdownMode.GetComponent<Dropdown>().onValueChanged.RemoveAllListeners();

        m_kVirtualList.m_kActiveItem.RemoveAllListeners();
        // This also empties the fight record cache held by UserManager, which reaches beyond this
        // panel.
        UserManager.Instance.m_kFightRecordCacheDic.Clear();


        foreach (var item in m_kFightRecordList)
        {
            item.Value.End();
        }
        m_kFightRecordList.Clear();
        base.End();
    }

    private void RefreshFightRecordList()
    {
        m_kCurrentDisRecordList.Clear();

        for (int i = 0; i < m_kAllFightBaseRecordList.Count; i++)
        {
            ST_ROLE_FIGHT_RECORD_ITEM kRecordItem = m_kAllFightBaseRecordList[i];
            // Ranking 0 keeps every record, and any other value keeps only records whose Rank
            // matches. With ranks [1, 3, 1], selecting 1 gives indexes [0, 2], and selecting 0
            // gives [0, 1, 2].
            if ((m_iSelectedRanking != kRecordItem.Rank && m_iSelectedRanking != 0))
            {
                continue;
            }
            m_kCurrentDisRecordList.Add(i);
        }

        // Row scripts are keyed by row object, and they are ended and dropped before the list is
        // rebuilt for a new filter.
        foreach (var item in m_kFightRecordList)
        {
            item.Value.End();
        }
        m_kFightRecordList.Clear();

        m_kVirtualList.InitData(m_kCurrentDisRecordList);
    }


    private void OnActiveItem(GameObject go, int index)
    {
        // Row positions are read from the end of the filtered list. With [0, 2, 5], position 0
        // shows record 5 and position 2 shows record 0, so index must stay below the filtered
        // count.
        int i = m_kCurrentDisRecordList[m_kCurrentDisRecordList.Count - index - 1];
        UISubPlayerInformation_Item_FightRecord script = null;
        // One script per row object, created the first time that row becomes active and then
        // refilled on later activations.
        if (!m_kFightRecordList.TryGetValue(go.GetInstanceID(), out script))
        {
            script = new UISubPlayerInformation_Item_FightRecord();
            script.Creator(go);
            script.Start();
            m_kFightRecordList.Add(go.GetInstanceID(), script);
        }
        ST_ROLE_FIGHT_RECORD_ITEM kRecordItem = m_kAllFightBaseRecordList[i];
        script.SetBaseInfo(kRecordItem);
    }

}
