using System;

namespace AppCore.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Parses an enum member name, ignoring case; null or unknown text gives defaultValue.
        /// </summary>
        public static T ToEnum<T>(this string value, T defaultValue) where T : struct
        {
            if (string.IsNullOrWhiteSpace(value))
                return defaultValue;

            T result;
            return Enum.TryParse(value.Trim(), true, out result) && Enum.IsDefined(typeof(T), result) ? result : defaultValue;
        }
    }
}
