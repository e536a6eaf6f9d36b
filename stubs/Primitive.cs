// Stand-in for the Small Basic runtime library (Microsoft.SmallBasic.Library), which no registry
// serves: only what src/_SmallBasicProgram.cs calls.
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// A value kept as text, which counts as a number wherever its text reads as one.
    /// </summary>
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        internal Primitive(decimal number) : this(number.ToString(CultureInfo.InvariantCulture))
        {
        }

        private bool IsNumber(out decimal number) => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);

        // Text that is not a number counts as 0.
        internal decimal Number => IsNumber(out decimal number) ? number : 0;

        public static implicit operator Primitive(string text) => new Primitive(text);

        public static implicit operator Primitive(int number) => new Primitive(number);

        // Adds two numbers; otherwise joins the texts.
        public static Primitive operator +(Primitive left, Primitive right) =>
            left.IsNumber(out decimal first) && right.IsNumber(out decimal second) ? new Primitive(first + second) : new Primitive(left.text + right.text);

        public static Primitive operator -(Primitive left, Primitive right) => new Primitive(left.Number - right.Number);

        public static Primitive operator /(Primitive left, Primitive right) => new Primitive(left.Number / right.Number);

        public static bool operator <(Primitive left, Primitive right) => left.Number < right.Number;

        public static bool operator >(Primitive left, Primitive right) => left.Number > right.Number;

        public override string ToString() => text ?? "";
    }
}
