/*
 * Shows a floating win-streak banner whose frame and word images are picked from p[0], plays its
 * animation and closes after 2 seconds.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UIFightWinsFloatWord : UIBase
{
    private float m_iActionTime;
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2f;
        // p[0] must be a boxed int.
        int iGradeProportion = (int)p[0];
        GameObject kImageFrame = m_kRcScript.Get("ImageFrame");
        GameObject kImageWord = m_kRcScript.Get("ImageWord");
        // Only 10, 5 and 3 change the images: 10 picks frame 1 and word 2, 5 picks frame 0 and
        // word 1, 3 picks frame 0 and word 0. Any other value leaves both images as the prefab
        // already set them.
        if (iGradeProportion == 10)
        {
            kImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageFrame.GetComponent<UnityEngine.UI.Image>(),1);
            kImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageWord.GetComponent<UnityEngine.UI.Image>(),2);
        }
        else if (iGradeProportion == 5)
        {
            kImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageFrame.GetComponent<UnityEngine.UI.Image>(),0);
            kImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageWord.GetComponent<UnityEngine.UI.Image>(),1);
        }
        else if (iGradeProportion == 3)
        {
            kImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageFrame.GetComponent<UnityEngine.UI.Image>(),0);
            kImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(kImageWord.GetComponent<UnityEngine.UI.Image>(),0);
        }        

        Animation kAnimation = m_kRcScript.Get("UIFightWinsFloatWord").GetComponent<Animation>();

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
