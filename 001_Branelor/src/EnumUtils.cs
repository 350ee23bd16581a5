using System;

namespace Branelor
{
    /// <summary>
    /// Converts between enums by member name, e.g. between a Branelor enum and its Protobuf
    /// counterpart; ignoreCase matches names that differ only in casing.
    /// </summary>
    public static class EnumUtils
    {
        /// <summary>
        /// Protobuf renames members (ZYX becomes Zyx, Grenade_Launcher GrenadeLauncher), so a name
        /// not found as it is matches ignoring case and underscores; a member named otherwise
        /// (ECEF and EcefOrientation) maps by its value.
        /// </summary>
        public static T ParseEnum<T>(this Enum value, bool ignoreCase = false) where T : struct
        {
            T result;
            if (Enum.TryParse(value.ToString(), ignoreCase, out result))
                return result;
            string name = value.ToString().Replace("_", "");
            foreach (string candidate in Enum.GetNames(typeof(T)))
                if (string.Equals(candidate.Replace("_", ""), name, StringComparison.OrdinalIgnoreCase))
                    return (T)Enum.Parse(typeof(T), candidate);
            return (T)Enum.ToObject(typeof(T), Convert.ToInt64(value));
        }

        public static T ParseEnum<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value);
        }
    }
}
