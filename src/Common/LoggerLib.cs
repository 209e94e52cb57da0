/*
 * Prints log lines to the console. Each public method fixes a level name and hands the message and
 * caller details to Write. The caller's file path, line number and member name are filled in by
 * the compiler through the caller-info attributes, so callers pass only the message. Write
 * shortens the path to its file name and prints a single timestamped line.
 */
using System;
using System.Runtime.CompilerServices;

namespace Common
{
	/// <summary>
	/// Writes one console line per call: time, level, message and the calling file, line and member.
	/// </summary>
	public static class LoggerLib
	{
		/// <summary>
		/// Leave the last three parameters out so the compiler fills them in; passing them
		/// explicitly replaces the real call site in the output.
		/// </summary>
		public static void Error(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Error", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		public static void Warn(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Warn", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		public static void Core(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Core", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		public static void Info(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Info", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		public static void Debug(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Debug", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		public static void Performace(string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Performace", kMsg, iLineNumber, kFilePath, kMemberName);
		}

		/// <summary>
		/// kObj and kMsg are joined with a space by string concatenation, so a null kObj prints as
		/// an empty string before the space.
		/// </summary>
		public static void Performace(object kObj, string kMsg, [CallerLineNumber] int iLineNumber = 0, [CallerFilePath] string kFilePath = "", [CallerMemberName] string kMemberName = "")
		{
			Write("Performace", kObj + " " + kMsg, iLineNumber, kFilePath, kMemberName);
		}

		/// <summary>
		/// Only the file name of the caller path is printed; Windows and Unix separators both count.
		/// </summary>
		private static void Write(string kLevel, string kMsg, int iLineNumber, string kFilePath, string kMemberName)
		{
			// A null path becomes empty. A path with no separator is kept whole.
			string kFileName = kFilePath ?? string.Empty;
			// For example, with the path "C:\proj\src/Common/Foo.cs" the last separator is the
			// '/', and the printed name becomes "Foo.cs".
			int iSeparator = kFileName.LastIndexOfAny(m_kPathSeparators);
			if (iSeparator >= 0)
			{
				kFileName = kFileName.Substring(iSeparator + 1);
			}

			// Uses local time with milliseconds, for example "[14:03:07.512][Error] bad length
			// (Foo.cs:42 Invoke)".
			Console.WriteLine($"[{DateTime.Now:HH:mm:ss.fff}][{kLevel}] {kMsg} ({kFileName}:{iLineNumber} {kMemberName})");
		}

		private static readonly char[] m_kPathSeparators = new char[] { '/', '\\' };
	}
}
