/*
 * Keeps a process-wide logical millisecond clock built from UTC DateTime ticks, which are 100 ns
 * units divided by 10,000 to give milliseconds. Start records the launch moment and seeds the
 * logical clock, Update advances the clock by frame deltas, and the Tick setter or ResetTickTime
 * can move it. RealTick is the logical time minus the launch time. The other helpers convert
 * between Unix-second timestamps, epoch milliseconds and local calendar dates, and compare
 * timestamps by local day or by Monday-to-Sunday week.
 */
using System;

//时间管理的设计思路：
/*
 * 1)不管是服务器还是客户端，时间都用毫秒表示
 * 2)用TimerManager类来管理所有的时间系统，整个系统维护一个逻辑时间类似于游戏内客户端的时间，这个时间可以用来修改和矫正，并且服务器和客户端是完全独立的，这个时间可以外界强行重置，这个时间会根据真实时间一直增长
 * 3)使用TimerManager维护的全局时间获取各种表示时间的方式，禁止各个系统直接使用系统时间函数，一般情况下使用Tick
 * 
 * 在游戏的任何方面都不建议使用系统时间，所有时间都用TimerManager来管理，这样如果服务器时间和客户端时间的时区不同，
 * 可以确保服务器和客户端的时间矫正都是一致的，并且游戏内客户端的时间可以根据不同的世界背景做修改，
 * 这样可以做到世界由于时间流逝导致的世界改变，在服务器和客户端看起来都是一致的，不会出错
 * 
 * 最后由于时间是需要修改的，所以即使服务器内网中，也需要拿到正确的时间，保证服务器同一时刻内网各机器看到的时间是一致的
 */
namespace Common
{
	public class TimerManager
	{
        /// <summary>
        /// Both fields hold raw DateTime ticks, one for the launch moment and one for the
        /// adjustable logical time; the public properties divide them by 10,000 to report
        /// milliseconds.
        /// </summary>
        private long m_iRunTimeTick = 0L;
        private long m_iCurrentTickTime = 0L;

        private static TimerManager m_kInstance;
		public static TimerManager Instance
		{
			get
			{
				return m_kInstance ?? (m_kInstance = new TimerManager());
			}
		}

		public long RunTimeTick
		{
			get
			{
				return m_iRunTimeTick / 10000;
			}
		}

		public void Start()
		{
			m_iCurrentTickTime = m_iRunTimeTick = DateTime.UtcNow.Ticks;
		}

		/// <summary>
		/// Re-syncs the logical clock to the current UTC time without touching the launch time.
		/// </summary>
		public void ResetTickTime()
		{
			m_iCurrentTickTime = DateTime.UtcNow.Ticks;
		}

		/// <summary>
		/// Treats dt as milliseconds and converts it to ticks with truncation; for example, dt =
		/// 16.5 adds 165,000 ticks.
		/// </summary>
		public void Update(float dt)
		{
			m_iCurrentTickTime = m_iCurrentTickTime + (int)(dt * 10000);
		}

        /// <summary>
        /// 单位毫秒
        /// </summary>
        public long Tick
		{
            get
            {
                return m_iCurrentTickTime / 10000;
            }
            set
            {
                m_iCurrentTickTime = value * 10000;
            }
        }

		/// <summary>
		/// 从程序启动那一刻，到目前为止的毫秒数
		/// </summary>
		public long RealTick
        {
            get
            {
                // RunTimeTick is 0 until Start runs, so before then this equals Tick. A logical
                // clock set earlier than the launch logs an error and yields 0.
                if(RunTimeTick > Tick)
                {
                    LoggerLib.Error("Logic Error!");
                    return 0;
                }
                return Tick - RunTimeTick;
            }
        }

        /// <summary>
        /// Returns the current UTC time in milliseconds since year 1, on the same scale as Tick,
        /// not local time.
        /// </summary>
        public long GetLocalTick
        {
            get
            {
                return DateTime.UtcNow.Ticks / 10000;
            }
        }

        public DateTime GetLocalTime
        {
            get
            {
                return DateTime.UtcNow.ToLocalTime();
            }
        }

        private static readonly long m_iGMTEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

        /// <summary>
        /// 返回GMT时间点
        /// </summary>
        public long TimeGetTime
        {
            get
            {
                return (long)(DateTime.UtcNow.Subtract(new DateTime(m_iGMTEpoch))).TotalMilliseconds;
            }
        }

        /// <summary>
        /// 返回GMT天数
        /// </summary>
        public int TimeGetDay
        {
            get
            {
                // Counts whole UTC days since the Unix epoch, because the cast drops partial days.
                return (int)(DateTime.UtcNow.Subtract(new DateTime(m_iGMTEpoch))).TotalDays;
            }
        }

        /// <summary>
        /// 将Unix时间戳转换为DateTime类型时间
        /// </summary>
        public DateTime ConvertLocalDateTime(long iUnixTimestamp)
        {
            DateTime kDateTimeStart = DateTime.MinValue;
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Takes seconds since the Unix epoch and returns the time in the machine's local time
            // zone.
            kDateTimeStart = startTime.AddSeconds(iUnixTimestamp).ToLocalTime();
            return kDateTimeStart;
        }

        /// <summary>
        /// 获取下一个逻辑0点
        /// </summary>
        public long GetNextLogicTick
        {
            get
            {
                // Shifts the logical clock by the local UTC offset and keeps whole seconds. It
                // then truncates to the local calendar date and adds 86,400,000 ms, so the result
                // counts local-time milliseconds from year 1.
                DateTime startTime = TimeZoneInfo.ConvertTime(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
                DateTime kCurrentDateTime = startTime.AddSeconds(Tick / 1000);

                DateTime kCurrentDayZero = kCurrentDateTime.Date;

                long iZeroTick = kCurrentDayZero.Ticks / 10000 + (long)1 * 24 * 60 * 60 * 1000;
                return iZeroTick;
            }
        }

        /// <summary>
        /// 判断是否同一周
        /// </summary>
        public bool IsSameWeek(long iFirstTime, long iSecondTime)
        {
            // Inputs are Unix seconds and must be in order: reversed inputs log an error and
            // return false, and equal inputs return true. Weekdays are renumbered Monday = 1
            // through Sunday = 7.
            if (iSecondTime < iFirstTime)
            {
                LoggerLib.Error("Logic Error!");
                LoggerLib.Error(DebugHelper.GetStackTrace());
                return false;
            }

            if (iSecondTime == iFirstTime)
            {
                return true;
            }

            DateTime kFirstLocalTime = Instance.ConvertLocalDateTime(iFirstTime);
            DateTime kSecondLocalTime = Instance.ConvertLocalDateTime(iSecondTime);
            TimeSpan time = kSecondLocalTime - kFirstLocalTime;

            double daysBetween = time.TotalDays;
            int iSecondDayOfWeek = Convert.ToInt32(kSecondLocalTime.DayOfWeek);
            if (iSecondDayOfWeek == 0)
            {
                iSecondDayOfWeek = 7;
            }

            int iFirstDayOfWeek = Convert.ToInt32(kFirstLocalTime.DayOfWeek);
            if (iFirstDayOfWeek == 0)
            {
                iFirstDayOfWeek = 7;
            }

            // Two times are in different weeks if they are 7 or more days apart, if the weekday
            // goes backward, or if the weekday matches on different dates; for example, Saturday
            // (6) followed by Monday (1) returns false.
            if (daysBetween >= 7 || iFirstDayOfWeek > iSecondDayOfWeek
                || (iFirstDayOfWeek == iSecondDayOfWeek && kFirstLocalTime.Date != kSecondLocalTime.Date))
            {
                return false;
            }

            return true;
        }

        public bool IsSameDay(long iFirstTime, long iSecondTime)
        {
            DateTime kFirstLocalTime = Instance.ConvertLocalDateTime(iFirstTime);
            DateTime kSecondLocalTime = Instance.ConvertLocalDateTime(iSecondTime);

            if (kFirstLocalTime.Day != kSecondLocalTime.Day)
            {
                return false;
            }

            if (kFirstLocalTime.Month != kSecondLocalTime.Month)
            {
                return false;
            }

            if (kFirstLocalTime.Year != kSecondLocalTime.Year)
            {
                return false;
            }

            return true;
        }

        public bool GetDayCountBetweenTwoGMT(long iFirstTime, long iSecondTime, out int iDayCount)
        {
            iDayCount = 0;
            // Requires first < second, both in Unix seconds; otherwise it logs an error and
            // returns false with a count of 0.
            if (iFirstTime >= iSecondTime)
            {
                LoggerLib.Error("Logic Error!");
                return false;
            }

            DateTime kFirstLocalTime = Instance.ConvertLocalDateTime(iFirstTime);
            DateTime kSecondLocalTime = Instance.ConvertLocalDateTime(iSecondTime);

            TimeSpan time = kSecondLocalTime.Subtract(kFirstLocalTime);
            iDayCount = time.Days;
            if (iDayCount > 0)
            {
                return true;
            }

            // Under a full day apart, the count is 0 for the same day of the month and 1
            // otherwise; for example, 23:00 followed by 01:00 the next day gives 1.
            if (kFirstLocalTime.Day == kSecondLocalTime.Day)
            {
                return true;
            }

            iDayCount = 1;

            return true;
        }

        public string ParseLocalTimeToString(ulong ulTime, string kParseTitle = "yyyy.MM.dd HH:mm:ss")
        {
            double lTime = ulTime;// 你的unix时间戳
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
            startTime = startTime.AddSeconds(lTime).ToLocalTime(); // 加上时间戳的秒数,并转换为本地时间
            return startTime.ToString(kParseTitle);
        }

        public static DateTime TickToDataTime(long kTick)
        {
            DateTime startTime = TimeZoneInfo.ConvertTime(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Utc), TimeZoneInfo.Local);
            DateTime kCurrentDateTime = startTime.AddSeconds(kTick / 1000);

            return kCurrentDateTime;
        }

        public static string TickToTime(long kTick)
        {
            // Gives unpadded hours, minutes and seconds, with hours not wrapped at 24; for
            // example, 3,725,000 ms becomes "1:2:5".
            int iSeconds = (int)(kTick / 1000);
            int iHour = iSeconds / 60 / 60;
            int iMinute = iSeconds / 60 % 60;
            int iSecond = iSeconds % 60;

            return string.Format("{0}:{1}:{2}", iHour, iMinute, iSecond);
        }
    }
}
