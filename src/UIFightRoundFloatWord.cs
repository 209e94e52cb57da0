/*
 * Floats a round caption for 2 seconds: the text comes from p[0], the animation is played once,
 * and Update closes the popup when the countdown ends.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UIFightRoundFloatWord : UIBase
{
    private float m_iActionTime;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2f;
        // Any object works here because only its ToString result is shown; a null p[0] would
        // throw.
        string kScoundName = p[0].ToString();
        //显示回合数
        m_kRcScript.Get("Text").GetComponent<Text>().text = kScoundName;
        Animation kAnimation =  m_kRcScript.Get("UIFightRoundFloatWord").GetComponent<Animation>();

        kAnimation.Play();
    }

    public override void Update(float dt)
    {
        m_iActionTime -= Time.deltaTime;
        if (m_iActionTime <= 0)
        {
            End();
        }
    }

	public override void End()
	{
		base.End();
	}
}
