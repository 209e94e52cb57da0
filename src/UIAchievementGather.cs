/*
 * Shows a timed popup for a finished achievement condition. Start takes the condition id from p[0]
 * and scans every achievement for the one that lists that condition as a child. It then fetches a
 * pooled icon prefab chosen by that achievement's style, fills in the name, background and (for
 * one style) the icon, and Update closes the popup once its countdown runs out.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UIAchievementGather : UIBase
{
    private float m_iActionTime;
    private int m_iConfigId;
    private GameObject m_kChild;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        m_iActionTime = 2f;
        // p[0] must be a boxed int; any other type makes the cast throw before anything is shown.
        m_iConfigId = (int)p[0];
        Config_AchievementCondition_Object kAchievementConditionObj = Config_AchievementCondition.Instance.Get(m_iConfigId);
        //找到成就
        Config_Achievement_Object kAchievementObj = null;
        // Linear scan; the first achievement whose kAchieveChild list contains the condition's iID
        // is used, and any later matches are ignored.
        foreach (var kAchieveObj in Config_Achievement.Instance.m_kAllObject)
        {
            if (kAchieveObj.Value.kAchieveChild.Contains(kAchievementConditionObj.iID))
            {
                kAchievementObj = kAchieveObj.Value;
                break;
            }
        }
        if (kAchievementObj == null)
        {
            LoggerLib.Error(string.Format("Config_Achievement kAchieveChild not found : {0}", kAchievementConditionObj.iID));
            End();
            return;
        }
        // Style 1 fetches the normal icon prefab; every other style value, not only 2, falls
        // through to the sect prefab.
        if (kAchievementObj.iStyleType == 1)
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementNormalIcon","uiprefab");
        }
        else
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementSectIcon", "uiprefab");
        }
        m_kChild.transform.SetParent(m_kRcScript.Get("Image_Root").transform, false);
        ReferenceCollector kReferenceCollector = m_kChild.GetComponent<ReferenceCollector>();

        Text kText_TurnTaragetname = m_kRcScript.Get("Text_Name").GetComponent<Text>();
        kText_TurnTaragetname.text = kAchievementConditionObj.kName;

        // Only style 2 replaces the icon sprite; style 1 keeps whatever icon the normal prefab
        // already has.
        if (kAchievementObj.iStyleType == 2)
        {
            Image kImage_Icon = kReferenceCollector.Get("Image_Icon").GetComponent<Image>();
            kImage_Icon.sprite = UIManager.Instance.GetImageSprite(kAchievementObj.kImageIcon, "dynui_achievement");
        }
        Image kImage_BK = kReferenceCollector.Get("Image_BK").GetComponent<Image>();
        kImage_BK.sprite = UIManager.Instance.GetImageSprite(kAchievementObj.kImageBK, "dynui_achievement");

    }

    public override void Update(float dt)
	{
        // Counts down with Time.deltaTime rather than the dt argument, so the popup closes about 2
        // seconds after Start.
        m_iActionTime -= Time.deltaTime;
        if (m_iActionTime <= 0)
        {
            End();
        }
    }

	public override void End()
	{
		base.End();
	}
}
