// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: only what src/_SmallBasicProgram.cs calls.
using System;

namespace Microsoft.SmallBasic.Library.Internal
{
    /// <summary>
    /// Brackets the program's run.
    /// </summary>
    public static class SmallBasicApplication
    {
        // Nothing is needed before the console program runs.
        public static void BeginProgram()
        {
        }

        // Puts the console's colours back.
        public static void EndProgram()
        {
            Console.ResetColor();
        }
    }
}
