/*
 * Drives the controls of a fight replay: a speed button that cycles the playback rate, buttons and
 * a round slider that jump the replay to a round, and a progress slider that others update through
 * SynPlayProgress. Start caches the widgets and the current game state, which it casts to
 * GameStateFightPlayBack, and wires every button; Init must come after it because it writes to the
 * round slider and round label cached there. Each round change goes through RoundMinusOrAdd, which
 * clamps to the range set by Init and calls Step on the playback state. End unhooks the listeners
 * before the base teardown.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;

public class UIFight_PlayBack : UIBase
{
    private GameObject m_kPanel_SkipRound;
    private GameStateFightPlayBack m_kGameStateFightPlayBack;
    public List<long> m_kStateTickTimeList = new List<long>();
    private CustomSlider m_kSliderRound;
    private CustomSlider m_kSlider;

    /// <summary>
    /// Starts at zero, so the first Update already calls SetTimeAndPer.
    /// </summary>
    private float kCutDown;
    /// <summary>
    /// Mirrors the speed pushed to the playback state; only 1, 2 and 4 are produced here.
    /// </summary>
    private float m_iPlaySpeed = 1.0f;
    private int m_iPlayRound;
    /// <summary>
    /// Upper bound for RoundMinusOrAdd and the round slider, set by Init.
    /// </summary>
    private int m_iMaxRound;
    private Text m_kTextPlayRound;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.SetActive(true);
        m_kRcScript.Get("Button_PlaySpeed").GetComponent<Button>().onClick.AddListener(onClickChangeSpeed);
        m_kRcScript.Get("Button_DisplayRoundSlider").GetComponent<Button>().onClick.AddListener(onClickButtonDisplayRoundSlider);
        // Minus, Add and Repeat pass the current round minus one, plus one or unchanged, so Repeat
        // replays the round being shown.
        m_kRcScript.Get("Button_Minus").GetComponent<Button>().onClick.AddListener(() => { RoundMinusOrAdd(m_iPlayRound - 1); });
        m_kRcScript.Get("Button_Add").GetComponent<Button>().onClick.AddListener(() => { RoundMinusOrAdd(m_iPlayRound + 1); });
        m_kRcScript.Get("Button_Repeat").GetComponent<Button>().onClick.AddListener(() => { RoundMinusOrAdd(m_iPlayRound); });
        // The slider value is truncated to an int before the range check.
        m_kRcScript.Get("Button_SkipRound").GetComponent<Button>().onClick.AddListener(() => { RoundMinusOrAdd((int)m_kSliderRound.value); });


        m_kSliderRound = m_kRcScript.Get("Slider_Round").GetComponent<CustomSlider>();
        // Dragging only updates the label, right-aligned to width 2; the round is applied when
        // Button_SkipRound is pressed.
        m_kSliderRound.onValueChanged.AddListener((x) =>
        {
            m_kTextPlayRound.text = string.Format("{0,2} 轮", m_kSliderRound.value);
        });
        m_kSliderRound.m_kOnPointerUp.AddListener(onValueChangedRound);
        m_kSlider = m_kRcScript.Get("Slider").GetComponent<CustomSlider>();
        m_kSlider.m_kOnPointerUp.AddListener(onValueChanged);
        m_kPanel_SkipRound = m_kRcScript.Get("Panel_SkipRound");
        m_kTextPlayRound = m_kRcScript.Get("Text_PlayRound").GetComponent<Text>();
        m_kGameStateFightPlayBack = (GameStateFightPlayBack)GameManager.Instance.m_kGameState;
    }

    /// <summary>
    /// Resets to round 1 and lays out the tick labels under Background_Num: child 0 gives the
    /// origin, and each later child i is labelled with the truncated value of max times i/5.
    /// </summary>
    public void Init(int iMaxRound)
    {
        m_iPlayRound = 1;
        m_iMaxRound = iMaxRound;
        var kBackGround = m_kRcScript.Get("Background_Num");
        Vector3 iNum1 = kBackGround.transform.GetChild(0).localPosition;
        for (int i = 1; i < kBackGround.transform.childCount; i++)
        {
            // Example with 12 rounds: children 1 to 5 give 2, 4, 7, 9 and 12.
            int iNum = (int)(m_iMaxRound * (i / 5.0f));
            // Ticks at or below 1 are hidden, and so is a tick equal to the last round unless it
            // is child 5, so the end label shows once; with 3 rounds children 1 to 3 give 0, 1 and
            // 1 and are hidden.
            if (iNum <= 1 || (iNum == m_iMaxRound && i != 5))
                kBackGround.transform.GetChild(i).gameObject.SetActive(false);
            else
            {
                // Round 1 sits at the origin and the last round at 1008 units; with 12 rounds,
                // tick 2 lands near 91.6. A shown tick is above 1, so the maximum is at least 2
                // and the divisor is never zero.
                float iX = (1008f * (iNum - 1)) / (m_iMaxRound - 1);
                kBackGround.transform.GetChild(i).localPosition = iNum1 + new Vector3(iX, 0, 0);
                kBackGround.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = iNum.ToString();
            }
        }
        m_kSliderRound.maxValue = m_iMaxRound;
        m_kSliderRound.value = 1;
        m_kTextPlayRound.text = string.Format("{0,2} 轮", 1);
    }

    private void onClickChangeSpeed()
    {
        // Cycles 1 to 2 to 4 and back to 1; any other value also falls back to 1.
        m_iPlaySpeed = m_iPlaySpeed == 1.0f ? 2.0f : m_iPlaySpeed == 2.0f ? 4.0f : 1.0f;
        m_kGameStateFightPlayBack.PlaySpeed = m_iPlaySpeed;
        m_kRcScript.Get("Button_PlaySpeed").transform.GetChild(0).GetComponent<Text>().text = "x" + m_iPlaySpeed;
    }

    private void onClickButtonDisplayRoundSlider()
    {
        // Reopening the panel resets the slider and label to the current round, dropping any drag
        // that was never applied.
        m_kPanel_SkipRound.SetActive(!m_kPanel_SkipRound.activeSelf);
        m_kTextPlayRound.text = string.Format("{0,2} 轮", m_iPlayRound);
        m_kSliderRound.value = m_iPlayRound;
    }

    private void RoundMinusOrAdd(int iNum)
    {
        // Rounds outside 1 to the maximum are ignored, leaving the state unchanged.
        if (iNum > m_iMaxRound || iNum < 1) return;
        m_iPlayRound = iNum;
        m_kTextPlayRound.text = string.Format("{0,2} 轮", m_iPlayRound);
        m_kSliderRound.value = m_iPlayRound;
        // Step is called even when the round is unchanged.
        m_kGameStateFightPlayBack.Step(m_iPlayRound);
    }

    private void onValueChangedRound(float kValue)
    {

    }
    private void onClickButtonPause(bool bPause)
    {
        //修改手动暂停标志
        GameStateFightPlayBack gameState = (GameStateFightPlayBack)GameManager.Instance.m_kGameState;
        if (gameState != null)
        {
            // Flips the pause flag on whatever playback state is current, not on the cached one.
            gameState.Pause = !gameState.Pause;
        }
    }

    public void SynPlayProgress(float kValue)
    {
        m_kSlider.value = kValue;
    }

    private void onValueChanged(float kValue)
    {
    }

    private void SetTimeAndPer()
    {

    }

    public override void End()
    {
        m_kRcScript.Get("Button_PlaySpeed").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_DisplayRoundSlider").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Minus").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Add").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Repeat").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_SkipRound").GetComponent<Button>().onClick.RemoveAllListeners();

        m_kSliderRound.onValueChanged.RemoveAllListeners();
        m_kSliderRound.m_kOnPointerUp.RemoveAllListeners();
        m_kSlider.onValueChanged.RemoveAllListeners();
        base.End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);

        kCutDown -= dt;
        // Runs SetTimeAndPer at most once each time the counter, reduced by dt, reaches zero, then
        // reloads it to 500.
        if (kCutDown <= 0.0f)
        {
            kCutDown = 500f;

            SetTimeAndPer();
        }
    }
}
