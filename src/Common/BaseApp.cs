/*
 * Abstract base for an app whose ServerID and AppType are backed by static fields, so all
 * instances in the process share them. Constructing any instance resets the console text color to
 * the default.
 */
namespace Common
{
    public abstract class BaseApp
    {
        public bool IsAllManagerInitFinish { get; set; } = false;

        protected bool m_bIsExit = false;

        public int ServerID
        {
            get
            {
                return m_iServerID;
            }
            set
            {
                m_iServerID = value;
            }
        }

        public AppType AppType
        {
            get
            {
                return m_kAppType;
            }
        }

        public BaseApp()
        {
            UseConsoleColor.SetDefaultColor();
        }
        
        public static int m_iServerID = 0;
        /// <summary>
        /// AppType has no setter, so only direct writes to this field change what AppType returns.
        /// </summary>
        public static AppType m_kAppType = AppType.AT_NONE;
    }
}
