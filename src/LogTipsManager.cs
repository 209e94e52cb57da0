/*
 * Queues short text tips and shows them one at a time as top-layer UI popups. Text comes in
 * through public AddTipsContent overloads, through Debug, and through two event listeners
 * registered in the constructor; the enum overloads turn a code into fixed text first. Start must
 * find the UI root before Update creates popups. Each Update counts the interval down by dt, then
 * shows the oldest queued text and closes the previous popup.
 */
using Common;

public class LogTipsManager
{
    private static LogTipsManager _instance;
    /// <summary>
    /// Lazily creates the single instance on first access, which is also when the event listeners
    /// get registered.
    /// </summary>
    public static LogTipsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LogTipsManager();
            }

            return _instance;
        }
    }

    /*  日志提示管理  */
    private UnityEngine.GameObject m_kRoot = null;
    /// <summary>
    /// Queue of pending tip texts, oldest first; AddTipsContent keeps each text in it at most once.
    /// </summary>
    private System.Collections.Generic.List<string> m_kContentList = new System.Collections.Generic.List<string>();
    private const float m_kFloatWordInterval = 1000f; //设置总间隔  毫秒ms
    /// <summary>
    /// Time left before the next tip may appear; at zero or below, the next queued tip shows on the
    /// following Update.
    /// </summary>
    private float m_kCheckFloatWordStartTime = 0f;  //  检测时间间隔
    /// <summary>
    /// Popup currently on screen, kept so it can be ended when the next one replaces it.
    /// </summary>
    private UISubTips_Log m_kCurrentTipLog;
    
    public LogTipsManager()
    {
        EventLib.AddListener<string>(UserAsset_Event.NormalHint, onEventCallBack_NormalHint);
        EventLib.AddListener<int>(AssetItemsHelper_Event.AssetItemHint, onEventCallBack_Hint);
    }
    void onEventCallBack_NormalHint(string kString)
    {
        AddTipsContent(kString);
    }
    void onEventCallBack_Hint(int iConfigId)
    {
        // Looks up the configured item name and appends a fixed suffix, so each id yields one tip
        // text.
        string content = Config_AssetItem.Instance.Get(iConfigId).kName + " 不足";
        AddTipsContent(content);
    }
    public void Start()
    {
        if (m_kRoot == null)
        {
            m_kRoot = UnityEngine.GameObject.Find("App/Canvas/Root_1");
        }

        // If the root is still missing, this returns before the queue is cleared, so earlier tips
        // stay queued.
        if (m_kRoot == null)
        {
            LoggerLib.Error("找不到UI组件根节点:" + "App/Canvas/Root_1");
            return;
        }
        m_kContentList.Clear();
    }
    public void Update(float dt)
    {
        // The counter is only decremented while positive, so an idle manager keeps it at or below
        // zero and a newly added tip shows on the next Update with no wait.
        if (m_kCheckFloatWordStartTime > 0f)
        {
            m_kCheckFloatWordStartTime -= dt;
        }

        if (m_kContentList.Count > 0)
        {
            // At most one tip is taken per interval: with an interval of 1000 and dt of 16 per
            // frame, the next tip waits 63 Updates (16 × 63 = 1008 ≥ 1000).
            if (m_kCheckFloatWordStartTime <= 0f)
            {
                /* 新的飘字出现时，把退出 */
                if (m_kCurrentTipLog != null)
                {
                    // The previous popup is ended only if it has not already destroyed itself, so
                    // a new tip always replaces the old one.
                    if (m_kCurrentTipLog.m_bDestory == false)
                    {
                        m_kCurrentTipLog.End();
                    }
                }
                m_kCurrentTipLog = UIManager.Instance.CreateUI<UISubTips_Log>(UI_LAYOUT.Top, m_kRoot, m_kContentList[0]);
                // Dequeued only after the popup is created from element 0, so that text becomes
                // free to be queued again.
                m_kContentList.RemoveAt(0);
                m_kCheckFloatWordStartTime = m_kFloatWordInterval;  //  重置检测时间
            }
        }
      
    }
    public void End()
    {
    }
    public void Debug(string kContent)
    {
        LoggerLib.Debug(kContent);
        AddTipsContent(kContent);
    }
    public void AddTipsContent(string kContent)
    {
        // Rejects a text only while an identical one is still waiting; for example, two equal
        // hints in the same interval give one popup, but the same hint after it is shown queues
        // again.
        if (!m_kContentList.Contains(kContent))
        {
            m_kContentList.Add(kContent);
        }
    }
    public void RemoveTipsContent(string kContent)
    {
        // With no duplicates in the queue, one Remove deletes the only pending copy; a tip already
        // on screen is not affected.
        if (m_kContentList.Contains(kContent))
        {
            m_kContentList.Remove(kContent);
        }
    }
    public void AddTipsContent(CLIENT_TIP kCode, params object[] kParams)
    {
        string content;
        // Unlisted codes fall back to generic text, so every call queues some tip.
        switch (kCode)
        {
            case CLIENT_TIP.LoginSuccess:
                content = "登录成功";
                break;
            case CLIENT_TIP.ReConnect:
                content = "申请重新连接";
                break;
            default:
                content = "未知提示";
                break;
        }

        AddTipsContent(content);
    }

    public void AddTipsContent(CLIENT_ERROR kCode, params object[] kParams)
    {
        string content;
        // Both disconnect codes map to the same text, so when both are raised they merge into one
        // queued tip.
        switch (kCode)
        {
            case CLIENT_ERROR.LoginDisConnect:
                content = "断开连接";
                break;
            case CLIENT_ERROR.GameDisConnect:
                content = "断开连接";
                break;
            case CLIENT_ERROR.UserNameEmpty:
                content = "请输入用户名";
                break;
            case CLIENT_ERROR.PasswordEmpty:
                content = "请输入密码";
                break;
            case CLIENT_ERROR.ConfirmPasswordEmpty:
                content = "请二次输入密码";
                break;
            case CLIENT_ERROR.UserNameLengthError:
                content = "用户名长度为6-11位";
                break;
            case CLIENT_ERROR.PasswordLengthError:
                content = "密码长度为6-11位";
                break;
            case CLIENT_ERROR.UserNameFormatError:
                content = "用户名只能为字母或数字";
                break;
            case CLIENT_ERROR.PasswordFormatError:
                content = "密码只能为字母或数字";
                break;
            case CLIENT_ERROR.ConfirmPasswordError:
                content = "两次密码不一致";
                break;
            default:
                content = "未知错误";
                break;
        }

        AddTipsContent(content);
    }

    public void AddTipsContent(Protocol.GameError kCode)
    {
        string content;
        switch (kCode)
        {
            // Even the "none" code maps to text, so passing it still queues a visible tip.
            case Protocol.GameError.GeNone:
                content = "空";
                break;
            case Protocol.GameError.GeUnknown:
                content = "未知错误";
                break;
            case Protocol.GameError.GeOpearTimeout:
                content = "登录超时";
                break;
            case Protocol.GameError.GeOtherLogin:
                content = "其他人登录";
                break;
            case Protocol.GameError.GeRoleNameExist:
                content = "角色名已存在";
                break;
            case Protocol.GameError.GeMatchingRepeat:
                content = "正在匹配中";
                break;
            case Protocol.GameError.GeFightRepeat:
                content = "正在战斗中";
                break;
            case Protocol.GameError.GeRecordInFight:
                content = "该战斗还在进行中";
                break;
            case Protocol.GameError.GeRecordMiss:
                content = "战报已过期";
                break;
            default:
                content = "未知错误";
                break;
        }

        AddTipsContent(content);
    }

    public void AddTipsContent(Protocol.LoginError kCode)
    {
        string content;
        // Unmatched login codes fall back to the same generic text as the unknown code, so they
        // dedupe against each other while waiting.
        switch (kCode)
        {
            case Protocol.LoginError.LeNone:
                content = "空";
                break;
            case Protocol.LoginError.LeUnknown:
                content = "未知错误";
                break;
            case Protocol.LoginError.LeUsernameExist:
                content = "该账号已被注册，请核实后重新注册";
                break;
            case Protocol.LoginError.LeUsernameNotFound:
                content = "账号不存在，请核实后重新登录";
                break;
            case Protocol.LoginError.LePasswordWrong:
                content = "账号密码错误，请核实后重新登录";
                break;
            case Protocol.LoginError.LeGameServerNotStart:
                content = "游戏服务器未启动";
                break;
            case Protocol.LoginError.LeOpearRepeat:
                content = "操作重复";
                break;
            case Protocol.LoginError.LeOpearTimeout:
                content = "请求超时";
                break;
            case Protocol.LoginError.LeOtherLogin:
                content = "该账号在其他设备已登录";
                break;
            default:
                content = "未知错误";
                break;
        }

        AddTipsContent(content);
    }
}
