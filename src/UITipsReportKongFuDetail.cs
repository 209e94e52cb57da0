/*
 * Shows a scrolling text tip beside a clicked report row, listing the record lines behind that
 * row's value. Start reads its arguments in the order UIFightReport.OnClickButton_RecordDetail
 * passes them and picks the record list for the report category. showActionData then joins that
 * list into the content text. Any Close_TipUI event that does not name this tip closes it, and End
 * removes that listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UITipsReportKongFuDetail : UIBase
{
    private GameObject m_kRoot; //生成位置始终在右上角
    private GameObject m_kPar;
    private FightRecordSkillItem kRecordSkillItem;
    private bool m_bIsLeft;
    private int m_kType;
    private FightRecordFateItem m_kRecordFateItem;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui04";
        m_kCloseAudioName = "Yinxiao_ui04_1";
        base.Start(p);
        m_kRoot = (GameObject) p[0];
        kRecordSkillItem = (FightRecordSkillItem) p[1];
        m_bIsLeft = (bool) p[2];
        m_kPar = (GameObject) p[3];
        m_kType = (int) p[4];
        m_kRecordFateItem = (FightRecordFateItem) p[5];

        Common.EventLib.AddListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);

        // 设置位置
        m_kUIObject.transform.SetParent(m_kRoot.transform, false);
        RectTransform kRectTransform = m_kUIObject.GetComponent<RectTransform>();

        // Rows on the left side open the tip 192 units to the right, and rows on the right side
        // open it 192 units to the left, both 20 units up.
        Vector3 d3 = m_bIsLeft ? new Vector3(192f, 20f, 0f) : new Vector3(-192f, 20f, 0f);
        m_kUIObject.transform.position = m_kPar.transform.position + d3;

        List<string> kStringList = null;
        switch (m_kType)
        {
            case 0:
                kStringList = kRecordSkillItem.m_kDamage_RecordList;
                break;
            case 1:
                kStringList = kRecordSkillItem.m_kBear_RecordList;
                break;
            case 2:
                kStringList = kRecordSkillItem.m_kRecover_RecordList;
                break;
            case 3:
                kStringList = kRecordSkillItem.m_kEffect_RecordList;
                break;
            // Only category 5 reads the fate item, through ?. so a null fate yields a null list.
            // Every other category reads the skill item.
            case 5:
                kStringList = m_kRecordFateItem?.m_kTotal_RecordList;
                break;
            default:
                kStringList = kRecordSkillItem.m_kTotal_RecordList;
                break;
        }


        showActionData(kStringList);
    }

    /// <summary>
    /// 过滤掉后面没有内容的标题行
    /// </summary>
    /// <param name="kStringList"></param>
    private void showActionData(List<string> kStringList)
    {
        string kInfo = "";
        for (int i = 0; i < kStringList.Count; i++)
        {
            var info = kStringList[i];
            // Drops a line starting with '第' when it is last or the next line also starts with
            // '第'. Example: ["第1…", "a", "第2…"] keeps only the first two lines. Every line must be
            // non-empty, or info[0] throws.
            if (info[0] == '第' && (i == kStringList.Count - 1 || kStringList[i + 1][0] == '第'))
            {
                continue;
            }
            // Each kept line is wrapped by AutoLineFeed at width 30 and ended with a newline.
            kInfo += UILib.AutoLineFeed(info, 30) + "\n";
        }

        //设置数据
        m_kRcScript.Get("Text_Content").GetComponent<Text>().text = kInfo;
        //滑动位置默认值
        m_kUIObject.GetComponent<ScrollRect>().normalizedPosition = new Vector2(0.0f, 1.0f);
    }

    public override void Update(float dt)
    {
    }

    private void onEventCallbackClose_TipUI(List<string> clickui)
    {
        // A close event that lists this tip's own name is ignored, so the tip stays open.
        if (clickui.Contains("UITipsReportKongFuDetail"))
        {
            return;
        }

        End();
    }

    public override void End()
    {
        Common.EventLib.RemoveListener<List<string>>(UIManager_Event.Close_TipUI, onEventCallbackClose_TipUI);
        base.End();
    }
}
