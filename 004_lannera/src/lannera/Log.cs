using System;

namespace lannera
{
    /// <summary>
    /// Console trace of the program. Timer ticks and engine callbacks, which come many times a
    /// second, are written only in Program.DebugMode.
    /// </summary>
    public static class Log
    {
        public static void LogTimerCall(string name)
        {
            if (Program.DebugMode)
                Write("timer " + name);
        }

        public static void LogEvent(string name)
        {
            if (Program.DebugMode)
                Write("event " + name);
        }

        public static void Write(string text)
        {
            Console.WriteLine("{0:HH:mm:ss.fff} {1}", DateTime.Now, text);
        }
    }
}
