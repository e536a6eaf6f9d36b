// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: only what src/_SmallBasicProgram.cs calls.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class Clock
    {
        // The hour of the local clock, 0 to 23.
        public static Primitive Hour => DateTime.Now.Hour;
    }
}
