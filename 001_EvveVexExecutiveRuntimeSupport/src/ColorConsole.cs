/*
 * Writes text to the console in a given foreground color, then puts the previous color back. The
 * colored overloads hold one shared static lock while reading, setting, writing and restoring the
 * color, so two threads cannot mix their colors. The plain overloads write directly without the
 * lock. The object overloads call ToString, so a null argument throws NullReferenceException.
 */
using System;

namespace EvveVex.Executive.RuntimeSupport
{
    public class ColorConsole
    {
        #region Public functions

        public static void Write(ConsoleColor color, string text)
        {
            lock (sLock)
            {
                ConsoleColor oldColor = Console.ForegroundColor;
                Console.ForegroundColor = color;
                Console.Write(text);
                Console.ForegroundColor = oldColor;
            }
        }

        public static void WriteLine(ConsoleColor color, string text)
        {
            lock (sLock)
            {
                ConsoleColor oldColor = Console.ForegroundColor;
                Console.ForegroundColor = color;
                Console.WriteLine(text);
                Console.ForegroundColor = oldColor;
            }
        }

        /// <summary>
        /// Formatting happens before the lock is taken, so only the console write itself is
        /// serialized.
        /// </summary>
        public static void Write(ConsoleColor color, string format, params object[] args)
        {
            Write(color, string.Format(format, args));
        }

        public static void WriteLine(ConsoleColor color, string format, params object[] args)
        {
            WriteLine(color, string.Format(format, args));
        }

        public static void Write(ConsoleColor color, object o)
        {
            Write(color, o.ToString());
        }

        public static void WriteLine(ConsoleColor color, object o)
        {
            WriteLine(color, o.ToString());
        }

        public static void Write(string text)
        {
            Console.Write(text);
        }

        public static void WriteLine(string text)
        {
            Console.WriteLine(text);
        }

        public static void Write(string format, params object[] args)
        {
            // Passes format and args to Console.Write, which formats them itself, unlike the
            // colored form, which formats first.
            Console.Write(format, args);
        }

        public static void WriteLine(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        public static void Write(object o)
        {
            Write(o.ToString());
        }

        public static void WriteLine(object o)
        {
            WriteLine(o.ToString());
        }

        public static string ReadLine()
        {
            return Console.ReadLine();
        }

        #endregion

        #region Private variables

        /// <summary>
        /// Shared by all colored overloads. Plain writes ignore it and can therefore land between a
        /// color change and its restore.
        /// </summary>
        private static object sLock = new object();

        #endregion
    }
}
