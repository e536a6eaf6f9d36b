// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: only what src/_SmallBasicProgram.cs calls.
using System;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// The text window, drawn on the console.
    /// </summary>
    public static class TextWindow
    {
        private static bool shown;

        public static string BackgroundColor
        {
            set { Console.BackgroundColor = Enum.Parse<ConsoleColor>(value, true); }
        }

        public static string ForegroundColor
        {
            set { Console.ForegroundColor = Enum.Parse<ConsoleColor>(value, true); }
        }

        public static void Clear()
        {
            Console.Clear();
        }

        public static void WriteLine(Primitive data)
        {
            shown = true;
            Console.WriteLine(data);
        }

        // Once input has ended every Read gives empty text.
        public static Primitive Read()
        {
            shown = true;
            return Console.ReadLine() ?? "";
        }

        public static void PauseIfVisible()
        {
            if (!shown)
            {
                return;
            }

            Console.WriteLine("Press any key to continue...");
            if (Console.IsInputRedirected)
            {
                Console.Read();
            }
            else
            {
                Console.ReadKey(true);
            }
        }
    }
}
