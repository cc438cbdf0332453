using System;

namespace VELLELIA
{
    //
    // Checks of the process variable file values
    //
    public static class Utils
    {
        //
        // The value must be one of the two strings
        //
        public static void EitherOr(string value, string first, string second)
        {
            if (value != first && value != second)
                throw new ArgumentException("\"" + value + "\" is neither \"" + first + "\" nor \"" + second + "\"");
        }

        //
        // The value must lie within low..high
        //
        public static void Checkit<T>(T value, T low, T high) where T : IComparable<T>
        {
            if (value.CompareTo(low) < 0 || value.CompareTo(high) > 0)
                throw new ArgumentOutOfRangeException(nameof(value), value, "outside " + low + ".." + high);
        }
    }
}
