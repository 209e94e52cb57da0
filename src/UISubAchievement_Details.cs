/*
 * Opens the details window for one achievement config. Start builds one pooled row for each child
 * condition ID, showing its reward pairs, its progress or completion time, a medal sprite chosen
 * by row position, and its description. A condition missing from the manager's dictionary gets a
 * placeholder item with zero reached count and the condition's config. End returns the rows to the
 * pool.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_Details : UIBase
{
    private Config_Achievement_Object m_kAchievementInfo;
    private List<int> m_kChildList;

    List<GameObject> m_kDetailsItemlist = new List<GameObject>();

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kAchievementInfo = (Config_Achievement_Object)p[0];
        m_kChildList = m_kAchievementInfo.kAchieveChild;
        GameObject contentPanel = m_kRcScript.Get("Panel_Content");
        
        int _iIndex = 0;
        foreach (var childConditionID in m_kChildList)
        {
            var _kChilConditionInfo = (Config_AchievementCondition_Object)Config_AchievementCondition.Instance.Get(childConditionID);

            GameObject uiSubAchievement_DetailsItem = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details", "uiprefab");
            uiSubAchievement_DetailsItem.transform.SetParent(contentPanel.transform, false);
            var dres = uiSubAchievement_DetailsItem.GetComponent<ReferenceCollector>();

            Achievement_Child_Item Value;
            // A condition not yet tracked by the manager still gets a row, through this
            // placeholder built from its config.
            if (!AchievementManager.Instance.m_kAchiItemDict.TryGetValue(childConditionID, out Value))
            {
                Value = new Achievement_Child_Item();
                Value.iReachCount = 0;
                Value.kObject = _kChilConditionInfo;
            }

            // The light reward image shows while the condition is incomplete and the dim one once
            // it is complete.
            dres.Get("Reward_Light").SetActive(!Value.CheckComplete);
            dres.Get("Reward_Dim").SetActive(Value.CheckComplete);

            GameObject assetContent = dres.Get("Content_Asset");
            // Empties the reward container so a reused pooled row starts without earlier items.
            UIManager.ClearChildren(assetContent, 0);
            // kReachReward is a flat list of pairs, with the item at even indexes and the count
            // after it. [101, 5, 202, 1] yields two items, 101 ×5 and 202 ×1. An odd length would
            // index past the end.
            for (int i = 0; i < Value.kObject.kReachReward.Count; i += 2)
            {
                GameObject uiAssetItem = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details_AssetItem", "uiprefab", 1f);
                uiAssetItem.transform.SetParent(assetContent.transform, false);
                var res = uiAssetItem.GetComponent<ReferenceCollector>();

                Sprite _icon = UIManager.GetAssetItemIcon(Value.kObject.kReachReward[i]);
                res.Get("Image_Icon").GetComponent<Image>().sprite = _icon;
                res.Get("Text_Num").GetComponent<Text>().text = Value.kObject.kReachReward[i + 1].ToString();
            }
            // Complete rows show the gather time converted from its tick value. Incomplete rows
            // show reached over required, such as "3 / 10".
            if (Value.CheckComplete)
            {
                var time = Common.TimerManager.TickToDataTime(Value.iGatherTickTime);
                dres.Get("Text_ObtainRecords").GetComponent<Text>().text = time.ToString();
            }
            else
            {
                dres.Get("Text_Condition").GetComponent<Text>().text = string.Format("{0} / {1}", Value.iReachCount, Value.kObject.iReachCount);
            }


            // The index is raised before use, so the first row uses sprite "pjc_dengji1", the
            // second "pjc_dengji2", and so on.
            _iIndex++;
            var _kSpriteIcon=UIManager.Instance.GetImageSprite("pjc_dengji"+_iIndex, "dynui_achievement");
            dres.Get("Image_Medal").GetComponent<Image>().sprite = _kSpriteIcon;
            dres.Get("Text_MedalDetails").GetComponent<Text>().text = Value.kObject.kDesc;

            m_kDetailsItemlist.Add(uiSubAchievement_DetailsItem);
        }

        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(OnClickButtonClose);
        
        m_kRcScript.Get("Text_AchievementName").GetComponent<Text>().text = m_kAchievementInfo.kName;
    }

    public override void Update(float dt){
        base.Update(dt);
    }

    public override void End(){
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(OnClickButtonClose);

        // Only the rows are recycled here; their reward children are cleared when the row is next
        // reused.
        foreach (var it in m_kDetailsItemlist)
        {
            ObjectPool.Instance.Recycle(it);
        }
        m_kDetailsItemlist.Clear();
        
        base.End();
    }

    private void OnClickButtonClose()
    {
        End();
    }
}
