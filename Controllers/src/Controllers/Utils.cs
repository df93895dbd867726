using System;
using System.Globalization;

namespace Controllers
{
    /// <summary>
    /// Helpers shared by the hand-history parsers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Reads a site time such as "2009/05/05 9:22:48 ET" (leading spaces allowed) and converts
        /// it from the named zone to local time. ET is US Eastern time, daylight saving included. A
        /// time with another zone, or whose zone this machine doesn't know, is taken as it is.
        /// </summary>
        public static DateTime ConvertWithTimezone(string text)
        {
            string[] parts = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            DateTime time = DateTime.ParseExact(parts[0] + " " + parts[1], "yyyy/MM/dd H:mm:ss", CultureInfo.InvariantCulture);

            TimeZoneInfo zone = null;
            if (parts.Length > 2 && parts[2] == "ET")
                zone = FindZone("America/New_York") ?? FindZone("Eastern Standard Time");

            if (zone == null)
                return time;
            return TimeZoneInfo.ConvertTime(time, zone, TimeZoneInfo.Local);
        }

        private static TimeZoneInfo FindZone(string id)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(id);
            }
            catch (TimeZoneNotFoundException)
            {
                return null;
            }
        }
    }
}
