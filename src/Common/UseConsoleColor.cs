/*
 * Sets the console foreground color when constructed, and on Dispose sets DarkGreen rather than
 * the color that was active before. A using block therefore colors only the output written inside
 * it. SetDefaultColor applies DarkGreen directly.
 */
using System;

namespace Common
{
    public class UseConsoleColor : IDisposable
    {
        public UseConsoleColor(ConsoleColor kConsoleColor)
        {
            Console.ForegroundColor = kConsoleColor;
        }

        public static void SetDefaultColor()
        {
            Console.ForegroundColor = m_kDefaultConsoleColor;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetDefaultColor();
            }
        }

        private static ConsoleColor m_kDefaultConsoleColor = ConsoleColor.DarkGreen;
    }
}
