/*
 * Static helpers over AppType: a fixed list of server roles, a packer that folds two roles and a
 * message ID into one long key, and a flag test.
 */
using System.Collections.Generic;

namespace Common
{ 
    public static class AppTypeHelper
    {
        // ReSharper disable once InconsistentNaming
        public static List<AppType> GetServerTypes()
        {
            List<AppType> appTypes = new List<AppType>()
            {
                AppType.AT_LoginServer,
                AppType.AT_GameServer,
                AppType.AT_Recharge,
                AppType.AT_ManagerServer,
                AppType.AT_SuperServer,
                AppType.AT_DBCacheServer,
                AppType.AT_LoginDB,
                AppType.AT_GameGateway,
                AppType.AT_CrossServer
            };

            return appTypes;
        }

        /// <summary>
        /// Source goes from bit 32 up, target from bit 16 and the ID in the low 16 bits: source 1,
        /// target 2, ID 5 gives 4294967296 + 131072 + 5 = 4295098373.
        /// </summary>
        public static long GetMessageMixBit(AppType kSourceAppType, AppType kTargetAppType, short kMessageID)
        {
            long kLong = (int)kSourceAppType;
            long kLong2 = (int)kTargetAppType;
            long kLong3 = kMessageID;
            return kLong << 32 | kLong2 << 16 | kLong3;
        }

        public static bool Is (this AppType a, AppType b)
        {
            // True when the two values share any set bit, so AppType is tested as flags; a zero
            // value on either side never matches.
            if ((a & b) != 0)
            {
                return true;
            }

            return false;
        }
    }
}
