/*
 * Plain configuration records, one per server role, each deriving from AppConfigInfo so every
 * record carries an integer ID. Most of them hold pairs of address strings and port numbers, plus
 * the ids of related servers such as ManagerServerID. None of them contain validation or loading
 * logic. String properties without initializers start as null, and int properties start at 0
 * whether or not they write = 0.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Shared base that gives each configuration record the ID property backed by m_uiAppID.
    /// </summary>
    public class AppConfigInfo
    {
        public int ID
        {
            get
            {
                return m_uiAppID;
            }
            set
            {
                m_uiAppID = value;
            }
        }

        /// <summary>
        /// This is declared int, so any signed value can be stored. It stays 0 until ID is set.
        /// </summary>
        private int m_uiAppID = 0;
    }

    /// <summary>
    /// Adds ClientVersion, one address/port pair for clients and one for game servers, a game
    /// server name, and the ids of a login database cache and a manager server.
    /// </summary>
    public class LoginServerConfigInfo : AppConfigInfo
    {
		public int ClientVersion { get; set; } = 0;
		/// <summary>
		/// This has no initializer, so it is null until configuration assigns it. The same holds
		/// for every string property in these records.
		/// </summary>
		public string External4ClientIP { get; set; }
		public int External4ClientPort { get; set; }
		public string Internal4GSIP { get; set; }
		public int Internal4GSPort { get; set; }
		public string GSName { get; set; }
		/// <summary>
		/// These two ints have no explicit initializer but still start at 0, the same as the
		/// properties that write = 0.
		/// </summary>
		public int LoginDBCacheID { get; set; }
		public int ManagerServerID { get; set; }
	}

    public class LoginGatewayConfigInfo : AppConfigInfo
    {
		public string External4ClientIP { get; set; }
		public int External4ClientPort { get; set; } = 0;
		public string Internal4ClientIP { get; set; }
		public int Internal4ClientPort { get; set; } = 0;
		public string Internal4LoginIP { get; set; }
		public int Internal4LoginPort { get; set; } = 0;
		public int ManagerServerID { get; set; } = 0;
        /// <summary>
        /// This int-to-int map is a public field created empty for each instance. Callers add
        /// entries instead of replacing it, and Dictionary.Add throws on a duplicate key.
        /// </summary>
        public Dictionary<int,int> LoginServerID = new Dictionary<int, int>();
    }

    public class GatewayConfigInfo : AppConfigInfo
    {
		public string External4ClientIP { get; set; }
		public int External4ClientPort { get; set; } = 0;
		public string Internal4ClientIP { get; set; }
		public int Internal4ClientPort { get; set; } = 0;
		public string Internal4GSIP { get; set; }
        public int Internal4GSPort { get; set; } = 0;
        public int ManagerServerID { get; set; } = 0;
		/// <summary>
		/// Created empty per instance, like LoginServerID in LoginGatewayConfigInfo. Adding a key
		/// that is already present with Add throws.
		/// </summary>
		public Dictionary<int,int> GameServerID = new Dictionary<int, int>();
    }

    public class GameServerConfigInfo : AppConfigInfo
    {
        /// <summary>
        /// Created empty for each instance, so reading it gives an empty list rather than null
        /// unless a caller assigns null through the public setter.
        /// </summary>
        public System.Collections.Generic.List<int> LoginIDList { get; set; } = new System.Collections.Generic.List<int>();
        public int Capacity { get; set; } = 0;
        public int LoginServerID { get; set; } = 0;
        public int SuperServerID { get; set; } = 0;
        public int DBCacheID { get; set; } = 0;
        public int LogServerID { get; set; } = 0;
        public int ManagerServerID { get; set; } = 0;
        /// <summary>
        /// State and Guide are plain ints that start at 0. Nothing here limits them to a range.
        /// </summary>
        public int State { get; set; } = 0;
        public int Guide { get; set; } = 0;
    }

    /// <summary>
    /// Holds two address/port pairs plus the ids of a manager server and a database cache.
    /// </summary>
    public class SuperServerConfigInfo : AppConfigInfo
    {
		public string Internal4GSIP { get; set; }
		public int Internal4GSPort { get; set; } = 0;
		public string External4WebIP { get; set; }
		public int External4WebPort { get; set; } = 0;
		public int ManagerServerID { get; set; } = 0;
		public int DBCacheID { get; set; } = 0;
    }

    /// <summary>
    /// Groups many address/port pairs with two sets of database connection settings, the GMDB ones
    /// and the RechargeDB ones.
    /// </summary>
    public class ManagerServerConfigInfo : AppConfigInfo
    {
		public string Internal4GameDBCacheIP { get; set; }
		public int Internal4GameDBCachePort { get; set; } = 0;
		public string Internal4GatewayIP { get; set; }
		public int Internal4GatewayPort { get; set; } = 0;
		public string Internal4LoginGatewayIP { get; set; }
		public int Internal4LoginGatewayPort { get; set; } = 0;
		public string Internal4GSIP { get; set; }
		public int Internal4GSPort { get; set; } = 0;
		public string Internal4LoginDBCacheIP { get; set; }
		public int Internal4LoginDBCachePort { get; set; } = 0;
		public string Internal4LoginServerIP { get; set; }
		public int Internal4LoginServerPort { get; set; } = 0;
		public string Internal4SuperServerIP { get; set; }
		public int Internal4SuperServerPort { get; set; } = 0;
		public string Internal4WebClientIP { get; set; }
		public int Internal4WebClientPort { get; set; } = 0;
		public string Internal4SuperDBCacheIP { get; set; }
		public int Internal4SuperDBCachePort { get; set; } = 0;
		public string Internal4GMWebClientIP { get; set; }
		public int Internal4GMWebClientPort { get; set; } = 0;
		/// <summary>
		/// GMDB settings form one database connection description: host, port, name, user,
		/// password, charset and maximum connection count.
		/// </summary>
		public string GMDBHost { get; set; }
		public int GMDBPort { get; set; } = 0;
		public string GMDBName { get; set; }
		public string GMDBUser { get; set; }
		public string GMDBPass { get; set; }
		public string GMDBCharset { get; set; }
		/// <summary>
		/// This has no initializer, so it starts at 0.
		/// </summary>
		public int GMDBMaxConnection { get; set; }
		public string Internal4RechargeWebClientIP { get; set; }
		public int Internal4RechargeWebClientPort { get; set; } = 0;
		/// <summary>
		/// RechargeDB settings mirror the GMDB group field for field.
		/// </summary>
		public string RechargeDBHost { get; set; }
		public int RechargeDBPort { get; set; } = 0;
		public string RechargeDBName { get; set; }
		public string RechargeDBUser { get; set; }
		public string RechargeDBPass { get; set; }
		public string RechargeDBCharset { get; set; }
		public int RechargeDBMaxConnection { get; set; }
	}
}
