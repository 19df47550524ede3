using System;

namespace AppCore.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Moves the time onto a multiple of minuteInterval: Down/Floor gives 10:00 for 10:07 with 15
        /// minutes, Up/Ceiling gives 10:15, Auto the nearer one. A time already on the interval stays.
        /// </summary>
        public static DateTime ToNearestMinuteInterval(this DateTime value, int minuteInterval, RoundingMode mode)
        {
            var interval = TimeSpan.FromMinutes(minuteInterval).Ticks;
            if (interval <= 0)
                return value;

            var remainder = value.Ticks % interval;
            if (remainder == 0)
                return value;

            var down = value.Ticks - remainder;
            var roundUp = mode == RoundingMode.Up || (mode == RoundingMode.Auto && remainder * 2 >= interval);
            return new DateTime(roundUp ? down + interval : down, value.Kind);
        }

        /// <summary>
        /// Milliseconds since the Unix epoch; an unspecified kind counts as local time.
        /// </summary>
        public static long ToUnixMilliseconds(this DateTime value)
        {
            return new DateTimeOffset(value.Kind == DateTimeKind.Utc ? value : DateTime.SpecifyKind(value, DateTimeKind.Local)).ToUnixTimeMilliseconds();
        }
    }
}
