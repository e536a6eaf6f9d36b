// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: only what src/_SmallBasicProgram.cs calls.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        // Halves round away from zero: 3.5 gives 4.
        public static Primitive Round(Primitive number) => new Primitive(decimal.Round(number.Number, MidpointRounding.AwayFromZero));

        public static Primitive Floor(Primitive number) => new Primitive(decimal.Floor(number.Number));
    }
}
