using System;

namespace Branelor
{
    /// <summary>
    /// Point in time for simulation events and the time of day; wraps the .NET date and time
    /// in dateTime.
    /// </summary>
    [Serializable]
    public struct DateTime
    {
        public System.DateTime dateTime;

        public static DateTime Now()
        {
            return new DateTime { dateTime = System.DateTime.Now };
        }

        /// <summary>
        /// Today at the given hour of the day.
        /// </summary>
        public static DateTime FromHours(int hours)
        {
            return new DateTime { dateTime = System.DateTime.Today.AddHours(hours) };
        }

        /// <summary>
        /// Local time of a Unix time stamp in seconds.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            return new DateTime { dateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp).ToLocalTime() };
        }

        public override string ToString()
        {
            return dateTime.ToString();
        }
    }
}
