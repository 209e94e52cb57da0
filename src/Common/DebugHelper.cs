using System.Diagnostics;

namespace Common
{
	public static class DebugHelper
	{
		/// <summary>
		/// The stack of the caller, without this method's own frame.
		/// </summary>
		public static string GetStackTrace()
		{
			return new StackTrace(1, true).ToString();
		}
	}
}
