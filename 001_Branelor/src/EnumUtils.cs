using System;

namespace Branelor
{
    /// <summary>
    /// Converts between enums by member name, e.g. between a Branelor enum and its Protobuf
    /// counterpart; ignoreCase matches names that differ only in casing.
    /// </summary>
    public static class EnumUtils
    {
        public static T ParseEnum<T>(this Enum value, bool ignoreCase = false) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value.ToString(), ignoreCase);
        }

        public static T ParseEnum<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value);
        }
    }
}
