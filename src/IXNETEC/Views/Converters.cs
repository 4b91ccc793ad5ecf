using System;
using System.Collections.Generic;
using System.Globalization;

namespace IXNETEC.Views
{
    public static class Converters
    {
        static readonly long[] TimeUnitSeconds = { 86400, 3600, 60, 1 };
        static readonly string[] TimeUnits = { "d", "h", "m", "s" };
        static readonly string[] NumberSuffixes = { "", "K", "M", "B", "T" };

        /// <summary>
        /// A duration in its largest units, at most unitCount of them: 5400 seconds with one unit
        /// give "1h", with two "1h 30m". Seconds show only when asked for.
        /// </summary>
        public static string UnitTimerText(long seconds, bool showSeconds, int unitCount)
        {
            List<string> parts = new List<string>();
            int units = showSeconds ? TimeUnits.Length : TimeUnits.Length - 1;
            for (int i = 0; i < units && parts.Count < unitCount; i++) {
                long count = seconds / TimeUnitSeconds[i];
                seconds %= TimeUnitSeconds[i];
                if (count > 0 || parts.Count > 0) {
                    parts.Add(count + TimeUnits[i]);
                }
            }
            return parts.Count > 0 ? string.Join(" ", parts) : "0" + TimeUnits[units - 1];
        }

        /// <summary>
        /// 1500 gives "1.5K", 2000000 gives "2M".
        /// </summary>
        public static string ShortenNumberText(long number)
        {
            double value = number;
            int suffix = 0;
            while (Math.Abs(value) >= 1000 && suffix < NumberSuffixes.Length - 1) {
                value /= 1000;
                suffix++;
            }
            return value.ToString(suffix == 0 ? "0" : "0.##", CultureInfo.InvariantCulture) + NumberSuffixes[suffix];
        }
    }
}
