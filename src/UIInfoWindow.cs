/*
 * Shows an info window whose only behavior is closing itself through Button_Exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInfoWindow : UIBase
{
    // 渲染对象.
    private GameObject m_kButtonExit;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "Yinxiao_ui03";
        m_kCloseAudioName = "Yinxiao_ui03_1";

        base.Start(p);

        m_kButtonExit = m_kRcScript.Get("Button_Exit");
        m_kButtonExit.GetComponent<Button>().onClick.AddListener(onClickButtonExit);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Removes the exit listener added in Start before base.End runs.
    /// </summary>
    public override void End()
    {
        m_kButtonExit.GetComponent<Button>().onClick.RemoveListener(onClickButtonExit);

        base.End();
    }

    private void onClickButtonExit()
    {
        End();
    }
}
