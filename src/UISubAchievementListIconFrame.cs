/*
 * Builds one reusable achievement icon frame, used by the lists, the showcase slots and the picker
 * window. The constructor stores a click callback and an integer that is handed back on click;
 * callers pass a slot index or a config key. Start takes the parent, a config that may be null and
 * a progress-bar flag. When a config is given, Refresh fetches a pooled inner icon and fills in
 * the name, sprites and progress. End recycles that inner icon and clears the guide-mark effect.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievementListIconFrame : UISubBase
{  
    private Action<int> m_kAction;
    private int m_iNum = 0;
    private GameObject m_kPar;
    
    private Config_Achievement_Object m_kInfo;
    private bool m_bShowPro;

    private GameObject m_kChild;
    private GameObject m_kEffect;

    public UISubAchievementListIconFrame(Action<int> action, int ipos=0)
    {
        m_kAction = action;
        m_iNum = ipos;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);

        // The p order is fixed at parent, config, show-progress flag; a mismatched type makes
        // these casts throw.
        m_kPar = (GameObject)p[0];
        m_kInfo = (Config_Achievement_Object)p[1];
        m_bShowPro = (bool)p[2];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);


        // A null config skips Refresh, so m_kChild stays null and End has nothing to recycle.
        if (m_kInfo != null)
        {
            Refresh();
            m_kRcScript.Get("Image_BK").SetActive(true);
        }
        else
            m_kRcScript.Get("Image_BK").SetActive(false);
        
        m_kRcScript.Get("Image_ProBG").SetActive(m_bShowPro);        

        m_kRcScript.Get("Button_BK").GetComponent<Button>().onClick.AddListener(OnClickIcon);
    }

    private void Refresh()
    {
        // Style 1 uses the normal prefab and every other value the sect prefab. Only style 2 also
        // gets an Image_Icon sprite.
        if (m_kInfo.iStyleType == 1)
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementNormalIcon", "uiprefab");
        }
        else
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementSectIcon", "uiprefab");
        }
        
        m_kChild.transform.SetParent(m_kRcScript.Get("Image_BK").transform,false);
        // As first sibling, the inner icon draws behind the frame's other children under Image_BK.
        m_kChild.transform.SetAsFirstSibling();
        m_kChild.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

        var child = m_kChild.GetComponent<ReferenceCollector>();

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kInfo.kName;
        if (m_kInfo.iStyleType == 2)
        {
            child.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kImageIcon, "dynui_achievement");
        }
        child.Get("Image_BK").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kInfo.kImageBK, "dynui_achievement");

        float iProgress = AchievementManager.Instance.GetAchieProgress(m_kInfo.kAchieveChild);
        m_kRcScript.Get("Image_Pro").GetComponent<Image>().fillAmount = iProgress;
        // Completed count is children times progress. With 4 children at 0.5 this shows "2/4". A
        // fraction that does not divide evenly prints as a decimal float.
        m_kRcScript.Get("Text_Count").GetComponent<Text>().text =
            string.Format("{0}/{1}", m_kInfo.kAchieveChild.Count *iProgress, m_kInfo.kAchieveChild.Count);

        
        // The light appears only when progress is exactly 1.
        m_kRcScript.Get("Image_Light").SetActive(iProgress == 1);
    }

    private void OnClickIcon()
    {
        // A click clears this frame's guide mark before running the callback.
        CheckDirty(false);
        m_kAction?.Invoke(m_iNum);
    }

    public override void Update(float dt){
    }

    public override void End(){
        m_kAction = null;
        m_kRcScript.Get("Button_BK").GetComponent<Button>().onClick.RemoveListener(OnClickIcon);

        if (m_kChild != null)
            ObjectPool.Instance.Recycle(m_kChild);
        base.End();

        CheckDirty(false);
    }

    public void CheckDirty(bool bDirty)
    {
        if (bDirty)
        {
            // The mark is parented to this frame's UI object and offset by (-20, -20).
            m_kEffect = EffectManager.Instance.SpawnChildEffect("FX_UI_Guide_Mark", m_kUIObject.transform, -1f);
            m_kEffect.GetComponent<RectTransform>().anchoredPosition = new Vector2(-20, -20);
        }
        else
        {
            if (m_kEffect != null)
            {
                EffectManager.Instance.ClearEffect(m_kEffect);
            }
        }
    }

}
