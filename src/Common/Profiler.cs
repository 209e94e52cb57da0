/*
 * Measures elapsed milliseconds between checkpoints on TimerManager's RealTick clock, starting
 * from construction. Each Tick call reports the time since the previous Tick and then restarts the
 * measurement. Gaps below the warning threshold are silent, gaps from it up to the error threshold
 * go to the performance log, and gaps at or above it also go to the error log. For example, with
 * the defaults a 45 ms gap is logged only as performance, while 6000 ms also logs an error. The
 * caller-info attributes fill in the line, file and member.
 */
using System.Runtime.CompilerServices;

namespace Common
{
	public class Profiler
	{
		private long m_iStartTime = TimerManager.Instance.RealTick;

		/// <summary>
		/// Static, so the constructor that takes an interval changes the warning threshold for
		/// every Profiler, not only for this one.
		/// </summary>
		private static uint m_iWarnningInterval = 30;

		private static uint m_iErrorInterval = 5000;

		public Profiler(uint kWarnningInterval)
        {
			m_iWarnningInterval = kWarnningInterval;
		}

		public Profiler()
        {

        }

		/// <summary>
		/// Reads the elapsed time without resetting the start point, unlike Tick.
		/// </summary>
		public long Time()
        {
			return TimerManager.Instance.RealTick - m_iStartTime;
		}

		public void Tick([CallerLineNumber]int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
        {
			long iPrevTime = m_iStartTime;
			m_iStartTime = TimerManager.Instance.RealTick;

			long iDelta = m_iStartTime - iPrevTime;

			if(iDelta < m_iWarnningInterval)
            {
				return;
            }

			LoggerLib.Performace("Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);

			if(iDelta < m_iErrorInterval)
            {
				return;
            }

			LoggerLib.Error("Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);
        }

		public void Tick(object kObj, [CallerLineNumber]int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			long iPrevTime = m_iStartTime;
			m_iStartTime = TimerManager.Instance.RealTick;

			long iDelta = m_iStartTime - iPrevTime;

			if (iDelta < m_iWarnningInterval)
			{
				return;
			}

			LoggerLib.Performace(kObj, "Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);

			if (iDelta < m_iErrorInterval)
			{
				return;
			}

			LoggerLib.Error("Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);
		}

		public void Tick(string kMsg, [CallerLineNumber]int ilineNumber = 0, [CallerFilePath] string kCaller = "", [CallerMemberName] string kMemberName = "")
		{
			long iPrevTime = m_iStartTime;
			m_iStartTime = TimerManager.Instance.RealTick;

			long iDelta = m_iStartTime - iPrevTime;

			if (iDelta < m_iWarnningInterval)
			{
				return;
			}

			LoggerLib.Performace(kMsg + " Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);

			if (iDelta < m_iErrorInterval)
			{
				return;
			}

			LoggerLib.Error("Cost Time: " + iDelta, ilineNumber, kCaller, kMemberName);
		}
	}
}
