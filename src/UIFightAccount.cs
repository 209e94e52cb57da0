/*
 * Shows the end-of-battle result columns. Start clears both column roots, sorts the fight's role
 * list by ascending m_iRank and adds a left and a right history item for each role except the
 * mirror. The return button ends the game state, switches to the main-menu music and, unless the
 * fight was a guide fight, opens a win or lose dialogue chosen by the player's rank.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UIFightAccount : UIBase
{
    List<UISubPlayerAccount> m_kPlayerAccountList = new List<UISubPlayerAccount>();
    List<UISubPlayerAccountInfo> m_kPlayerAccountInfoList = new List<UISubPlayerAccountInfo>();

    GameObject m_kPlayerLeftRoot;
    GameObject m_kPlayerRightRoot;

    GameObject m_kButtonReturn;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";
        base.Start(p);

        m_kButtonReturn = m_kRcScript.Get("Button_Close");
        if (m_kButtonReturn == null)
        {   
           Debug.LogError(m_kUIObject.name+"找不到组件子节点 Button_Close");
           // Start stops before the roots are fetched or any item is built.
           return;
        }
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
        m_kPlayerLeftRoot = m_kRcScript.Get("Panel_PlayerTitle");
        m_kPlayerRightRoot = m_kRcScript.Get("Panel_InfoContent");
        UIManager.ClearChildren(m_kPlayerLeftRoot, 1);
        UIManager.ClearChildren(m_kPlayerRightRoot, 1);

        var fightPlayerRoleItemList = FightManager.Instance.FightRoleItemList;
        fightPlayerRoleItemList.Sort((left, right) =>
        {
            return left.m_iRank.CompareTo(right.m_iRank);

        });
        for (int i = 0; i < fightPlayerRoleItemList.Count; ++i) 
        {
            // The mirror role gets no entry in either column.
            if(fightPlayerRoleItemList[i].m_iLogicID == FightConfig.MIRROR_ROLE_ID)
                continue;

            var _item_left = new UISubPlayerFightHistory_Item_Left();
            _item_left.Creator("UISubPlayerFightHistory_Item_Left");
            _item_left.Start(m_kPlayerLeftRoot, new PlayerFightHistoryInfo(fightPlayerRoleItemList[i]));

            var _right_item = new UISubPlayerFightHistory_Item_Right(FightManager.Instance.m_kFightInstance.m_iBattleID);
            _right_item.Creator("UISubPlayerFightHistory_Item_Right");
            _right_item.Start(m_kPlayerRightRoot, new PlayerFightHistoryInfo(fightPlayerRoleItemList[i]));
        }

    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveAllListeners();
        UIManager.ClearChildren(m_kPlayerLeftRoot, 1);
        UIManager.ClearChildren(m_kPlayerRightRoot, 1);

        base.End();
    }

    void onClickButtonReturn()
    {
        // Rank and fight type are read before EndGameState, and only these local copies are used
        // after it.
        int m_iMyRace = FightManager.Instance.FightPlayerRoleItem.m_iRank;
        FIGHT_TYPE tempFightType = FightManager.Instance.m_kFightInstance.m_kFightType;
        GameManager.Instance.EndGameState(true);

        AudioManager.Instance.PlayBKMusic("Yinyue_zhujiemian");
        if (tempFightType == FIGHT_TYPE.Guide) return;
        // Ranks of 4 or lower get the win dialogue: rank 4 wins, rank 5 loses.
        if (m_iMyRace <= 4)
        {
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, UserManager.Instance.WinDialogue, DIALOGUE_TYPE.BattleWin);
        }
        else
        {
            UIManager.Instance.CreateUI<UIDialogue>(UI_LAYOUT.Normal, UserManager.Instance.LoseDialogue, DIALOGUE_TYPE.BattleFaild);
        }

    }
}
