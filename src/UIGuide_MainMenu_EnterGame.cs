/*
 * Points the hand at the main menu's start button; on onDragUp it calls ReqEnterGame with 10001
 * and hides the guide.
 */
using Common;
using UnityEngine.UI;
using UnityEngine;

public class UIGuide_MainMenu_EnterGame : UIGuide_FightCommon
{
    private string m_kDesText = "开始游戏";
    private string m_kDesImage = null;
    private UIMainMenu m_kUIMainMenu;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIMainMenu = UIManager.Instance.GetUI<UIMainMenu>();
        // Without the main menu the hand is never placed and m_kUIMainMenu stays null.
        if(m_kUIMainMenu == null)
        {
            LoggerLib.Error("找不到UI资源UIMainMenu");
            return;
        }
        SetHandPos(m_kUIMainMenu.m_kButtonStart.transform.position, true);
    }

    public override void End()
    {
        base.End();
    }

    protected override void onDragUp(Vector2 pos)
    {
        m_kUIMainMenu.ReqEnterGame(10001);

        Hide();
    }
}
