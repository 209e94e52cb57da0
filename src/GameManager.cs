/*
 * Drives the client through a chain of game state objects. Start sets the singleton, starts local
 * save and enters the launch state, and each Update passes the frame time in milliseconds to the
 * current state. A state asks to leave by setting its destroy flag, directly or through
 * EndGameState or ChangeGameState. The next Update, or a forced call, then ends it, builds a fresh
 * object for its m_kNextState and starts that. GameManager_Event holds string keys, each equal to
 * its field name.
 */
using UnityEngine;

public static class GameManager_Event
{
    public static string LoginServer2Client_RltRegister = "LoginServer2Client_RltRegister";
    public static string LoginServer2Client_RltLogin = "LoginServer2Client_RltLogin";
    public static string GameServer2Client_RltLogin = "GameServer2Client_RltLogin";

    public static string GameServer2Client_RltReconnectFight = "GameServer2Client_RltReconnectFight";

    public static string GameServer2Client_RltMatchingFight = "GameServer2Client_RltMatchingFight";
    public static string GameServer2Client_RltCancelMatchingFight = "GameServer2Client_RltCancelMatchingFight";
}

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Null before Start runs and after OnDestroy; Update skips all work in both cases.
    /// </summary>
    public GameStateBase m_kGameState;

    /// <summary>
    /// Reads the enum stored on the state object, so it fails while m_kGameState is null.
    /// </summary>
    public GAME_STATE CurrentGameState
    {
        get
        {
            return m_kGameState.m_kCurrentState;
        }
    }

    public static GameManager Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Frame time in milliseconds; for example, an unscaled delta of 0.016 s gives 16.
    /// </summary>
    private float m_iUnScaledDeltaTime;

    private void Start()
    {
        Instance = this;
        LocalSave.Instance.Start();

        m_kGameState = new GameStateLaunch();
        m_kGameState.Start();
    }

    private void Update()
    {
        if (m_kGameState != null)
        {
            if (!m_kGameState.m_bDestroy)
            {
                // Unscaled time keeps the state ticking when Time.timeScale is 0.
                m_iUnScaledDeltaTime = Time.unscaledDeltaTime * 1000f;
                m_kGameState.Update(m_iUnScaledDeltaTime);
            }
            else
            {
                // A flagged state gets no more Update calls; it is swapped on the first frame that
                // sees the flag.
                CheckSwitchState();
            }
        }
    }

    /// <summary>
    /// Ends the old state before building its successor, so the old End runs before the new
    /// constructor and Start; each switch creates a new object whose destroy flag starts false.
    /// </summary>
    private GameStateBase CheckSwitchState()
    {
        m_kGameState.End();

        switch (m_kGameState.m_kNextState)
        {
            case GAME_STATE.Launch:
                {
                    m_kGameState = new GameStateLaunch();
                    break;
                }
            case GAME_STATE.Login:
                {
                    m_kGameState = new GameStateLogin();
                    break;
                }
            case GAME_STATE.Loading:
                {
                    m_kGameState = new GameStateLoading();
                    break;
                }
            case GAME_STATE.Main:
                {
                    m_kGameState = new GameStateMain();
                    break;
                }
            case GAME_STATE.Fight:
                {
                    m_kGameState = new GameStateFight();
                    break;
                }
            case GAME_STATE.FightAccount:
                {
                    m_kGameState = new GameStateFightAcount();
                    break;
                }
            case GAME_STATE.FightPlayBack:
                {
                    m_kGameState = new GameStateFightPlayBack();
                    break;
                }
            case GAME_STATE.FightLoading:
                {
                    m_kGameState = new GameStateFightLoading();
                    break;
                }
                    
        }

        m_kGameState.Start();
        return m_kGameState;
    }

    private void LateUpdate()
    {
    }

    /// <summary>
    /// Keeps the state's own m_kNextState, so a fight state goes on to FightAccount. Without bForce
    /// the switch waits for the next Update.
    /// </summary>
    public void EndGameState(bool bForce = false)
    {
        m_kGameState.m_bDestroy = true;

        if (!bForce)
        {
            return;
        }

        CheckSwitchState();
    }

    /// <summary>
    /// Overrides the next state, then switches at once and returns the new state if bForce is set;
    /// otherwise it returns null.
    /// </summary>
    public GameStateBase ChangeGameState(GAME_STATE kTargetState, bool bForce = false)
    {
        m_kGameState.m_kNextState = kTargetState;
        m_kGameState.m_bDestroy = true;

        if (!bForce)
        {
            return null;
        }
        return CheckSwitchState();
    }


    private void OnDestroy()
    {
        if (null != m_kGameState)
        {
            m_kGameState.End();
        }

        m_kGameState = null;

        LocalSave.Instance.End();
        NetManager.Instance.End();
    }
}
