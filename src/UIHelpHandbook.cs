/*
 * Builds a help window with one menu entry per help config row; choosing an entry highlights it
 * and shows that row's description text and picture. Entries are fetched from the object pool,
 * keyed by config key in m_kSubUI, and entry 1001 is shown first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;


public class UIHelpHandbook : UIBase
{
    // 按钮.
    private GameObject m_kPanel_Menu;
    private GameObject m_kButton_Return;

    /// <summary>
    /// Menu entries keyed by help config key; OnSelectMenu walks this map to set each entry's
    /// highlight.
    /// </summary>
    private Dictionary<int, GameObject> m_kSubUI = new Dictionary<int, GameObject>();

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";

        base.Start(p);

        m_kPanel_Menu = m_kRcScript.Get("Panel_Menu");
        m_kButton_Return = m_kRcScript.Get("Button_Return");
        m_kButton_Return.GetComponent<Button>().onClick.AddListener(OnClickReturn);

        UIManager.ClearButtonChildren(m_kPanel_Menu, 0);
        foreach (KeyValuePair<int, Config_HelpHandBook_Object> it in Config_HelpHandBook.Instance.m_kAllObject)
        {
            GameObject kSubUI = ObjectPool.Instance.Fetch("UISubUIHelpHandbook_Item", "uiprefab");
            // false keeps the entry's local layout values instead of preserving its world position
            // under the new parent.
            kSubUI.transform.SetParent(m_kPanel_Menu.transform, false);
            m_kSubUI.Add(it.Key, kSubUI);
            // Each lambda captures its own iteration's it, so a click selects that entry's key.
            kSubUI.GetComponent<Button>().onClick.AddListener(() => { AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0); OnSelectMenu(it.Key); });
            kSubUI.transform.GetChild(1).GetComponent<Text>().text = it.Value.kName;
        }

        OnSelectMenu(1001);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End() 
    {
        base.End();
        m_kButton_Return.GetComponent<Button>().onClick.RemoveListener(OnClickReturn);
    }

    private void OnClickReturn()
    {
        End();
    }

    /// <summary>
    /// Child 0 of each entry is toggled as its highlight; the text and sprite come from the config
    /// row for id.
    /// </summary>
    void OnSelectMenu(int id) 
    {
        foreach (KeyValuePair<int, GameObject> it in m_kSubUI)
        {
            it.Value.transform.GetChild(0).gameObject.SetActive(it.Key == id);
        }

        Config_HelpHandBook_Object kConfigItem = Config_HelpHandBook.Instance.Get(id);
        m_kRcScript.Get("Text_Explain").GetComponent<Text>().text = kConfigItem.kDisc;
        m_kRcScript.Get("Image_Explain").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kConfigItem.kPicture, "dynui_utility");
    }
}
