using System;

namespace AppCore.ViewModels.Annotations
{
    /// <summary>
    /// Marks a view model that shows at once, without a loading indicator while it starts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DoesNotRequireLoadingAttribute : Attribute
    {
    }
}
