/*
 * Opens a popup for one accepted achievement condition, showing its name and its reward items. The
 * Enter button closes it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_ReceiveAward : UIBase
{

    Config_AchievementCondition_Object m_kObject;



    public override void Start(params object[] p)
    {
        base.Start(p);

        // The caller passes the condition's config from Config_AchievementCondition as the only
        // argument.
        m_kObject = (Config_AchievementCondition_Object)p[0];



        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.AddListener(OnClickButtonEnter);

        m_kRcScript.Get("Text_AchievementName").GetComponent<Text>().text = m_kObject.kName;

        GameObject assetContent = m_kRcScript.Get("Content_Asset");
        UIManager.ClearChildren(assetContent, 0);
        // Reads the same flat item/count pair layout as the details window; each pair becomes one
        // pooled reward item.
        for (int i = 0; i < m_kObject.kReachReward.Count; i += 2)
        {
            GameObject uiAssetItem = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details_AssetItem", "uiprefab", 1f);
            uiAssetItem.transform.SetParent(assetContent.transform, false);
            var res = uiAssetItem.GetComponent<ReferenceCollector>();

            Sprite _icon = UIManager.GetAssetItemIcon(m_kObject.kReachReward[i]);
            res.Get("Image_Icon").GetComponent<Image>().sprite = _icon;
            res.Get("Text_Num").GetComponent<Text>().text = m_kObject.kReachReward[i + 1].ToString();
        }
    }



    private void OnClickButtonEnter()
    {
        End();
    }

    public override void Update(float dt){
        base.Update(dt);
    }

    public override void End(){
        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.RemoveListener(OnClickButtonEnter);

        
        base.End();
    }

}
