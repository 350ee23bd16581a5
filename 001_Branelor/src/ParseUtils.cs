using System.Globalization;

namespace Branelor
{
    /// <summary>
    /// Reads numbers typed into text fields. Text that is empty or not a whole number in the
    /// int range reads as 0.
    /// </summary>
    public static class ParseUtils
    {
        public static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
