/*
 * One bond (sect or way) icon with a member count and up to three tier pips. Start reads the sect
 * or way config, shows a grey icon, then checks the count against the config's required counts
 * from the highest tier down. The first tier met lights pips, switches to the coloured icon and
 * sets m_iGrade. Clicking opens a bond tips panel, and PlayGatherEffect and End manage a single
 * activation effect.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class UISubBuffStats : UISubBase
{
    private GameObject m_kPar;

    public int m_iConfigId;

    public bool m_bIsSect = false;

    /// <summary>
    /// Derived value: count, plus 10 for a sect, plus 100 times the tier reached.
    /// </summary>
    public int m_iGrade = 0;

    private int m_iCount;


    private Vector2 m_kScale;
    /// <summary>
    /// isSect chooses the sect or way config table throughout; kScale becomes the icon's sizeDelta.
    /// </summary>
    public UISubBuffStats(bool isSect,Vector2 kScale)
    {
        m_bIsSect = isSect;
        m_kScale = kScale;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        // Expected p order: parent GameObject, int config id, int member count.
        m_kPar = (GameObject)p[0];
        m_iConfigId = (int)p[1];
        m_iCount = (int)p[2];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kUIObject.GetComponent<RectTransform>().sizeDelta = m_kScale;
        string kSmallIcon;
        if (m_bIsSect)
        {
            kSmallIcon = Config_Sects.Instance.Get(m_iConfigId).kFateIcon;
        }
        else
        {
            kSmallIcon = Config_Ways.Instance.Get(m_iConfigId).kFateIcon;
        }
        Sprite kSmallIconGrey = UIManager.Instance.GetImageSprite(kSmallIcon + "_grey", "dynui_utility");
        GameObject kButton_Icon = m_kRcScript.Get("Button_Icon");
        kButton_Icon.GetComponent<Image>().sprite = kSmallIconGrey;

        // Clearing the listeners first keeps a second Start from stacking another click handler.
        kButton_Icon.GetComponent<Button>().onClick.RemoveAllListeners();
        kButton_Icon.GetComponent<Button>().onClick.AddListener(onClickButton_Icon);

        Text kText = m_kRcScript.Get("Text_num").GetComponent<Text>();
        kText.text = m_iCount.ToString();
        List<int> kRequired = null;
        if (m_bIsSect)
        {
            kRequired = Config_Sects.Instance.Get(m_iConfigId).kRequired;
        }
        else
        {
            kRequired = Config_Ways.Instance.Get(m_iConfigId).kRequired;
        }
        m_iGrade += m_iCount;
        m_iGrade += m_bIsSect ? 10 : 0;
        // Walks the thresholds from the last one down and stops at the first one met. Example for
        // a way with kRequired [2,4,6] and count 5: 6 fails, 4 passes at i = 1, so m_iGrade = 5 +
        // 200 = 205 and pips 0 and 1 light.
        for (int i = kRequired.Count - 1; i >= 0; i--)
        {
            if (m_iCount >= kRequired[i])
            {
                m_iGrade += (i + 1) * 100;
                DispExp(i, kRequired.Count);
                kButton_Icon.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kSmallIcon, "dynui_utility");
                return;
            }
        }
        // When no threshold is met, num -1 leaves every pip unlit and the icon stays grey.
        DispExp(-1, kRequired.Count);
    }

    /// <summary>
    /// The first loop shows the first max of the three pip slots and hides the rest; the second
    /// lights the inner marker of each pip up to num.
    /// </summary>
    private void DispExp(int num, int max)
    {
        for (int i =0;i < 3;i ++)
        {
            m_kRcScript.Get("Image_Exp").transform.GetChild(i).gameObject.SetActive(i < max);
        }
        for (int i = 0; i < max; i++)
        {
            m_kRcScript.Get("Image_Exp").transform.GetChild(i).GetChild(0).gameObject.SetActive(i <= num);
        }
    }
    public override void Update(float dt)
	{
	}
	/// <summary>
	/// Moving to the first sibling draws this icon behind its siblings in the same parent.
	/// </summary>
	public void PopUI()
    {
        m_kUIObject.transform.SetAsFirstSibling();
    }

	/// <summary>
	/// The tips panel is parented under UIAuraField when that UI exists, otherwise under UIFight.
	/// </summary>
	public void onClickButton_Icon()
	{
        UIBase kBase = UIManager.Instance.GetUI<UIAuraField>();
        if (kBase == null)
        {
            kBase = UIManager.Instance.GetUI<UIFight>();
        }
        GameObject kPar = kBase.m_kUIObject;

        UIManager.Instance.CreateUI<UITipsLianXie>(UI_LAYOUT.UiModule, kPar, m_iConfigId, m_bIsSect ? FIGHT_FATE_TYPE.SECT : FIGHT_FATE_TYPE.WAY);
    }

    /// <summary>
    /// Set by PlayGatherEffect and cleared in End; only the latest effect is held.
    /// </summary>
    GameObject m_kEffect = null;

    public override void End()
    {
        EffectManager.Instance.ClearEffect(m_kEffect);

        base.End();
    }

    public void PlayGatherEffect()
    {
        m_kEffect = EffectManager.Instance.SpawnChildEffect("Fx_ui_lianxiejihuo", m_kUIObject.transform, 1);
    }

}
