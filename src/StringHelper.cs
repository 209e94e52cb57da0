/// <summary>
/// Login input rules: user names and passwords are 6-11 letters or digits. Each check returns
/// true when the text is valid.
/// </summary>
public static class StringHelper
{
    /// <summary>
    /// Both bounds are inclusive, so a 5-character text fails and an 11-character text passes.
    /// </summary>
    static readonly int m_iMinSize = 6;
    static readonly int m_iMaxSize = 11;

    // bLogging: 不合法时记录日志
    public static bool CheckUserNameSize(string kUserName, bool bLogging = true)
    {
        return CheckSize(kUserName, bLogging);
    }

    public static bool CheckPasswordSize(string kPassword, bool bLogging = true)
    {
        return CheckSize(kPassword, bLogging);
    }

    public static bool CheckUserNameFormat(string kUserName)
    {
        return CheckFormat(kUserName);
    }

    public static bool CheckPasswordFormat(string kPassword)
    {
        return CheckFormat(kPassword);
    }

    static bool CheckSize(string kText, bool bLogging)
    {
        // A null text fails here too and, when bLogging is true, logs the same length warning
        // instead of throwing.
        if (kText != null && kText.Length >= m_iMinSize && kText.Length <= m_iMaxSize)
            return true;
        if (bLogging)
            Common.LoggerLib.Warn($"长度应为{m_iMinSize}-{m_iMaxSize}位");
        return false;
    }

    // 只能为字母或数字 (ASCII)
    static bool CheckFormat(string kText)
    {
        // Null or empty text fails without any log, unlike CheckSize.
        if (string.IsNullOrEmpty(kText))
            return false;
        foreach (char c in kText)
        {
            // Letters outside ASCII such as 'é', spaces and underscores fail, and the check
            // returns at the first such character.
            if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')))
                return false;
        }
        return true;
    }
}
