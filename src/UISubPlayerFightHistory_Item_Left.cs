/*
 * Fills one player's title entry in the battle history: name, head icon and frame, a highlight for
 * the local role, an experience bar, skill count, coin and placement. Start expects the parent
 * panel in p[0] and a PlayerFightHistoryInfo in p[1], attaches the item under that panel and draws
 * it once.
 */
using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;
public class UISubPlayerFightHistory_Item_Left : UISubBase
{
    private GameObject m_kPanel_PlayerTitle;
   
    private PlayerFightHistoryInfo m_kPlayerRecordInfo;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kPanel_PlayerTitle = (GameObject)p[0];
        m_kPlayerRecordInfo = (PlayerFightHistoryInfo)p[1];
       
        m_kUIObject.transform.SetParent(m_kPanel_PlayerTitle.transform, false);
        RefreshAll();
    }

    public void RefreshAll()
    {
        m_kRcScript.Get("Text_PlayerName").GetComponent<Text>().text = m_kPlayerRecordInfo.m_kName;

        Sprite ReadySprite = null;
        // Head and frame images are replaced only when the ID exists in config; otherwise the
        // prefab's sprite stays.
        string AssetName = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(m_kPlayerRecordInfo.m_iHeadIconID)?.kAssetName;
        if (AssetName != null)
        {
            ReadySprite = UIManager.Instance.GetImageSprite(AssetName, "dynui_playerpic");
            m_kRcScript.Get("Image_PlayerIcon").GetComponent<Image>().sprite = ReadySprite;
        }

        AssetName = Config_PlayerCharacterAsset_Frame.Instance.Get(m_kPlayerRecordInfo.m_iFrameID)?.kAssetName;
        if (AssetName != null)
        {
            ReadySprite = UIManager.Instance.GetImageSprite(AssetName, "dynui_playerpic");
            m_kRcScript.Get("Image_PlayerFrame").GetComponent<Image>().sprite = ReadySprite;
        }

        // The highlight is on only when the entry's logic ID equals
        // UserManager.Instance.RoleLogicID.
        bool isSelf = m_kPlayerRecordInfo.m_iLogicID == UserManager.Instance.RoleLogicID;
        m_kRcScript.Get("Image_SelfLight").SetActive(isSelf);

        // The fill is experience over the level's iMaxExp, with 0 used when the level is missing
        // from config. Example: 150 of 300 gives 0.5.
        int iMaxExp = Config_PlayerCharacterLevel.Instance.Get(m_kPlayerRecordInfo.m_iRoleLevel)?.iMaxExp ?? 0;
        m_kRcScript.Get("Image_FG_Exp").GetComponent<Image>().fillAmount = m_kPlayerRecordInfo.m_iRoleExp / (float)iMaxExp;

        m_kRcScript.Get("Text_Count").GetComponent<Text>().text = m_kPlayerRecordInfo.m_kRoleSkillRecordInfo.m_kLineUpSkillItemList.Count.ToString();
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kPlayerRecordInfo.m_iCoin.ToString();
        string strRank = m_kPlayerRecordInfo.m_iRank.ToString();
        // A player who still has HP and is not rank 1 shows ? instead of a number. Example: rank 4
        // with 20 HP shows ?, and rank 4 with 0 HP shows 4.
        if (m_kPlayerRecordInfo.m_iCurrentHP > 0 && strRank != "1")
        {
            strRank = "?";
        }

        GameObject Image_Ranking = m_kRcScript.Get("Image_Ranking");
        GameObject Text_Ranking = m_kRcScript.Get("Text_Ranking");

        // Both rank displays are hidden first. Ranks 1 to 3 then show the matching rankNum sprite
        // from dynui_utility; any other value, including ?, shows as text.
        Image_Ranking.SetActive(false);
        Text_Ranking.SetActive(false);
               
        if (strRank == "1" || strRank == "2" || strRank == "3")
        {
            Image_Ranking.SetActive(true);
            Image_Ranking.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("rankNum" + strRank, "dynui_utility");
        }
        else
        {
            m_kRcScript.Get("Text_Ranking").SetActive(true);
            m_kRcScript.Get("Text_Ranking").GetComponent<Text>().text = strRank;
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        base.End();
    }
}
