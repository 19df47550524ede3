using MvvmCross.Plugins.Visibility;

namespace AppCore.Converters
{
    /// <summary>
    /// Visible for a value MvvmCross counts as true.
    /// </summary>
    public class VisibilityValueConverter : MvxBaseVisibilityValueConverter
    {
    }
}
