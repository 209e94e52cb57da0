/*
 * Shared constants and enums for the servers, plus small integer vector types that hold values.
 * The constants are public static fields, so any code can read or reassign them at runtime.
 * UT_Vec3Vec builds a list of UT_Vec3 from a flat argument list taken three values at a time.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    public class BaseDefine
    {
        /// <summary>
        /// 65535, the largest ushort, widened to int.
        /// </summary>
        public static int MAX_MSG_LENGTH = Convert.ToInt32(ushort.MaxValue);
        public static int MANAGER_SERVER_ERROR_LOG_MAX_LENGTH = 100;
        /// <summary>
        /// 16 * 1024 * 1024 = 16777216 bytes.
        /// </summary>
        public static int NETWORK_MAX_PACKET_SIZE = 16 * 1024 * 1024;
        public static int CLIENT_NETWORK_MAX_CONNECTION_COUNT = 10000;
        /// <summary>
        /// 满人时 收纳人数 
        /// </summary>
        public static int GAMESERVER_CROWN_STATE_BY_PLAYER_COUNT_PERCENT = 60;
        public static int EACH_CROSS_CHAT_CHANNEL_MAX_PLAYER_COUNT = 500;
        public static int EACH_CROSS_CHAT_CHANNEL_IDLE_RATIO = 60;

        public enum SexType
        {
            ST_NONE = 0,
            ST_MAN,
            ST_WOMAN,
            ST_ALL,
            /// <summary>
            /// With ST_NONE at 0 this is 4, one past the last real value ST_ALL.
            /// </summary>
            ST_MAXCOUNT
        };

        public enum TeamType
        {
            TT_NONE = 0,
            TT_SELF,
            TT_ALL_TEAMMATE,
            TT_ALL_ENEMY,
            TT_MAXCOUNT
        }

        public static int BATTLE_PARAM_MULTIPLYING_POWER = 10000;  //国服系数数据是万分之几
        /// <summary>
        /// 0.0001 is 1 / BATTLE_PARAM_MULTIPLYING_POWER, so a stored 2500 times this gives 0.25.
        /// </summary>
        public static float BATTLE_PARAM_RATIO = 0.0001f;  //系数数据是万分之几,即有效小数部分是4位

        /// <summary>
        /// 离线竞技场可挑战的排名人数，挑战上线PVP（服务器）
        /// </summary>
        public enum OffLinePVPRankCountType
        {
            OPRC_NONE = 0,                //系统默认
            OPRC_DISPLAY = 50,
            OPRC_DISENBLE = 10000,
            OPRC_MAXCOUNT = 10001,

        }

    }

    public class UT_Vec3
    {
        public int x = 0;
        public int y = 0;
        public int z = 0;

        public UT_Vec3(int tx, int ty, int tz)
        {
            x = tx;
            y = ty;
            z = tz;
        }

        public UT_Vec3()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public void Reset()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        /// <summary>
        /// Returns a new instance with the same components, so changing the copy leaves this one
        /// untouched.
        /// </summary>
        public UT_Vec3 Copy()
        {
            UT_Vec3 temp = new UT_Vec3();
            temp.x = x;
            temp.y = y;
            temp.z = z;
            return temp;
        }
    }

    public class UT_Vec3Vec
    {
        public List<UT_Vec3> kData = new List<UT_Vec3>();
        public UT_Vec3Vec(params object[] kList)
        {
            try
            {
                // A length that is not a multiple of 3 is logged but not rejected; the loop still
                // runs, and the partial last group makes kList[i + 1] or kList[i + 2] index past
                // the end.
                if (kList.Length % 3 != 0)
                {
                    LoggerLib.Error("Logic Error! " + string.Join(",", kList));
                }

                for (int i = 0; i < kList.Length; i += 3)
                {
                    // The (int) cast unboxes, so each element must be a boxed int, and a boxed
                    // long or short throws. Any exception goes to the catch, which logs it and
                    // keeps the vectors already added: 7 values yield two vectors, then i = 6
                    // fails.
                    kData.Add(new   UT_Vec3((int)kList[i], (int)kList[i + 1], (int)kList[i + 2]));
                }
            } catch (Exception e)
            {
                LoggerLib.Error("Logic Error:" + e);
            }
        }
    }

    public class UT_Vec4
    {
        public int x = 0;
        public int y = 0;
        public int z = 0;
        public int l = 0;
        public UT_Vec4(int tx, int ty, int tz, int tl)
        {
            x = tx;
            y = ty;
            z = tz;
            l = tl;
        }

        public UT_Vec4()
        {
            x = 0;
            y = 0;
            z = 0;
            l = 0;
        }

        public void Reset()
        {
            x = 0;
            y = 0;
            z = 0;
            l = 0;
        }
    }

}
