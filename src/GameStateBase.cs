/*
 * Base of every game state. It holds the current and next state values and the destroy flag that
 * GameManager polls. Its virtual methods only log an error, so each subclass must override the
 * ones it uses. GameManager calls Start, Update and End; the Notify methods receive fight protocol
 * messages, so a message that reaches a state without an override is logged, not handled.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class GameStateBase
{
    public GAME_STATE m_kCurrentState;
    public GAME_STATE m_kNextState;
    public bool m_bDestroy { get; set; }

    public GameStateBase()
    {
        // A new state never starts flagged, so GameManager runs its Update until something sets
        // the flag.
        m_bDestroy = false;
    }

    public virtual void Start()
    {
        LoggerLib.Error("Logic Error");
    }

    /// <summary>
    /// A state that does not override Update logs this error on every frame.
    /// </summary>
    public virtual void Update(float dt)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void End()
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyEnterNextFightState(Protocol.MG_CG_NOTIFY_NEXT_FIGHT_STATE kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyUpdateShopList(Protocol.MG_CG_NOTIFY_UPDATE_SHOP_LIST kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyEnhanceExp(Protocol.MG_CG_NOTIFY_ENHANCE_ROLE_EXP kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyPaySkillItem(Protocol.MG_CG_NOTIFY_PAY_SKILL_ITEM kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyUpdateSkillPos(Protocol.MG_CG_NOTIFY_UPDATE_SKILL_POS kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifySellSkill(Protocol.MG_CG_NOTIFY_SELL_SKILL kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifySwitchLockShop(Protocol.MG_CG_NOTIFY_SWITCH_LOCK_SHOP kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyUserExitFight(Protocol.MG_CG_NOTIFY_USER_EXIT_FIGHT kMessage)
    {
        LoggerLib.Error("Logic Error");
    }

    public virtual void NotifyUserPauseFight(Protocol.MG_CG_RLT_PAUSE_FIGHT kMessage)
    {
        LoggerLib.Error("Logic Error");
    }
}
