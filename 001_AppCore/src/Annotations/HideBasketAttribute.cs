using System;

namespace AppCore.Annotations
{
    /// <summary>
    /// Marks a page (its view class) on which the current-basket button is not shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HideBasketAttribute : Attribute
    {
    }
}
