/*
 * Fills one row of the fight result list. It sets the rank (an image for 1 to 3, text otherwise),
 * shades alternate rows, and looks up the character's head icon through two config tables before
 * showing the role name.
 */
using Common;
using UnityEngine;

public class UISubPlayerAccount : UISubBase
{
    private GameObject m_kPar;

    private string m_kNum;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // Expected p order: parent GameObject, int row index, FightRoleItem.
        m_kPar = (GameObject)p[0];
        int iIndex = (int)p[1];
        FightRoleItem kFightRoleItem = (FightRoleItem)p[2];

        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kNum = kFightRoleItem.m_iRank.ToString();
        // Players still alive are shown as "?" unless they are rank 1: rank 4 with 30 HP shows
        // "?", and rank 4 with 0 HP shows "4".
        if(kFightRoleItem.m_iCurrentHP> 0&& m_kNum != "1")
        {
            m_kNum = "?";
        }
        // Only odd row indexes show the background, so the rows alternate.
        m_kRcScript.Get("ImageBackGround").SetActive(iIndex % 2 == 1 );
        //显示大排名
        GameObject kImageRanking = m_kRcScript.Get("Image_Ranking");
        kImageRanking.SetActive(false);
        m_kRcScript.Get("Text_Ranking").SetActive(false);
        // Ranks 1 to 3 use the rankNum image; every other value, "?" included, goes to the text
        // label.
        if (m_kNum == "1" || m_kNum == "2" || m_kNum == "3")
        {
            kImageRanking.SetActive(true);
            kImageRanking.GetComponent<UnityEngine.UI.Image>().sprite = UIManager.Instance.GetImageSprite("rankNum"+ m_kNum, "dynui_utility");
        }
        else
        {
            m_kRcScript.Get("Text_Ranking").SetActive(true);
            m_kRcScript.Get("Text_Ranking").GetComponent<UnityEngine.UI.Text>().text = m_kNum;
        }
        //显示角色头像
        GameObject kImageHead = m_kRcScript.Get("Image_Pic");
        Config_PlayerCharacter_Object kConfigPlayerCharacter = Config_PlayerCharacter.Instance.Get(kFightRoleItem.m_iCharID);
        // A missing config logs and returns, so the head image and name keep what the prefab had.
        if (kConfigPlayerCharacter == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacter: {0}", kFightRoleItem.m_iCharID));
            return;
        }
        Config_PlayerCharacterAsset_HeadIcon_Object kConfigPlayerCharacterAsset_HeadIcon = Config_PlayerCharacterAsset_HeadIcon.Instance.Get(kConfigPlayerCharacter.iDefaultIcon);
        if (kConfigPlayerCharacterAsset_HeadIcon == null)
        {
            LoggerLib.Error(string.Format("配置缺失 Config_PlayerCharacterAsset_HeadIcon: {0}", kConfigPlayerCharacter.iDefaultIcon));
            return;
        }
        Sprite kImage = UIManager.Instance.GetImageSprite(kConfigPlayerCharacterAsset_HeadIcon.kAssetName, "dynui_playerpic");
        kImageHead.GetComponent<UnityEngine.UI.Image>().sprite = kImage;
        m_kRcScript.Get("Text_Name").GetComponent<UnityEngine.UI.Text>().text = kFightRoleItem.m_kRoleName;
    }

    public override void Update(float dt)
	{
	}

	public override void End()
	{
		base.End();
	}
}
