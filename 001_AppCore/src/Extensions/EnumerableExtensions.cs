using System.Collections.Generic;
using System.Linq;

namespace AppCore.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for a null sequence as well as an empty one.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        public static bool In<T>(this T value, params T[] values)
        {
            return values != null && values.Contains(value);
        }
    }
}
