using System;

namespace AppCore.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// True when the object's class, or a base class, carries the attribute; false for null.
        /// </summary>
        public static bool HasAttribute<TAttribute>(this object target) where TAttribute : Attribute
        {
            return target != null && Attribute.IsDefined(target.GetType(), typeof(TAttribute), true);
        }
    }
}
