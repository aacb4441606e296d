using System.Linq;

namespace GalreVel.Helpers
{
    /// <summary>
    /// Checks typed entries before they are read as numbers.
    /// </summary>
    public static class IntegerHelper
    {
        /// <summary>
        /// True when every value is a whole number ("04", "5"); "", "4.5" or "a" make it false.
        /// </summary>
        public static bool CheckIntegers(string[] values)
        {
            int value;
            return values.All(v => int.TryParse(v, out value));
        }
    }
}
