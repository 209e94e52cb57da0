using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirmation dialog for the settings window's exit button: confirm quits the game, cancel only
/// closes.
/// </summary>
public class UISetting_Confirm : UIBase
{
    private GameObject m_kButtonCancel;
    private GameObject m_kButtonConfirm;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kButtonCancel = m_kRcScript.Get("Button_Cancel");
        m_kButtonCancel.GetComponent<Button>().onClick.AddListener(onClickButtonCancel);
        m_kButtonConfirm = m_kRcScript.Get("Button_Confirm");
        m_kButtonConfirm.GetComponent<Button>().onClick.AddListener(onClickButtonConfirm);
    }

    public override void End()
    {
        m_kButtonCancel.GetComponent<Button>().onClick.RemoveListener(onClickButtonCancel);
        m_kButtonConfirm.GetComponent<Button>().onClick.RemoveListener(onClickButtonConfirm);

        base.End();
    }

    private void onClickButtonConfirm()
    {
        End();
        // The quit is delayed so the close sound can still play.
        Launch.OnApplicationQuit();
    }

    private void onClickButtonCancel()
    {
        End();
    }
}
