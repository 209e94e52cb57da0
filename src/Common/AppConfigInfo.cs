/*
 * Plain settings holders, one per server kind, each extending AppConfigInfo with the endpoint it
 * opens to one peer role and the database connection it uses. The classes only carry values:
 * nothing here reads, checks or connects. Port fields start at 0 and strings stay null until a
 * loader assigns them.
 */
namespace Common
{
    public class LogServerConfigInfo : AppConfigInfo
    {
        /// <summary>
        /// Port and IP on which this server accepts its peer connections; the port keeps its 0
        /// initializer unless it is set.
        /// </summary>
        public int Internal4GSPort { set; get; } = 0;
        public string Internal4GSIP { set; get; }
        public string DBHost { set; get; }
        public int DBPort { set; get; } = 0;
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        /// <summary>
        /// No initializer, so it defaults to 0 like any int; the login variant below writes 0
        /// explicitly with the same effect.
        /// </summary>
        public int DBMaxConnection { set; get; }
    }

    public class GameDBCacheConfigInfo : AppConfigInfo
    {
        public int Internal4GSPort { set; get; } = 0;
        public string Internal4GSIP { set; get; }
        public string DBHost { set; get; }
        public int DBPort { set; get; } = 0;
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
        public int ManagerServerID { set; get; }
    }

    public class SuperDBCacheConfigInfo : AppConfigInfo
    {
        public int Internal4SuperPort { set; get; } = 0;
        public string Internal4SuperIP { set; get; }
        public string DBHost { set; get; }
        public int DBPort { set; get; } = 0;
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; }
        public int ManagerServerID { set; get; }
    }


    public class LoginDBCacheConfigInfo : AppConfigInfo
    {
        public int Internal4LoginPort { set; get; } = 0;
        public string Internal4LoginIP { set; get; }
        public string DBHost { set; get; }
        public int DBPort { set; get; } = 0;
        public string DBName { set; get; }
        public string DBUser { set; get; }
        public string DBPass { set; get; }
        public string DBCharset { set; get; }
        public int DBMaxConnection { set; get; } = 0;
        public int ManagerServerID { set; get; } = 0;
    }

    public class CrossServerConfigInfo : AppConfigInfo
    {
        /// <summary>
        /// Capacity is the only setting added for the cross server, and it stays 0 unless assigned.
        /// </summary>
        public int Capacity { set; get; } = 0;
    }
}
