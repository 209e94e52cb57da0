/*
 * Shows a win or lose banner by activating the matching child object, then closes itself after 1.5
 * seconds for a win or 2 seconds for a loss.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UIFightReportLogo : UIBase
{
    private float m_iActionTime;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        // p[0] must be a boxed bool; exactly one of the two banners is left active.
        bool isWin = (bool)p[0];
        m_iActionTime = isWin ? 1.5f : 2f;
        m_kRcScript.Get("UIFightReporwin").SetActive(isWin);
        m_kRcScript.Get("UIFightReportlose").SetActive(!isWin);
    }

    public override void Update(float dt)
	{
        m_iActionTime -= Time.deltaTime;
        if(m_iActionTime <= 0)
        {
            End();
        }
    }

	public override void End()
	{
		base.End();
	}
}
