using System.Collections;
using MvvmCross.Plugins.Visibility;

namespace AppCore.Converters
{
    /// <summary>
    /// Visible for a true value; besides what MvvmCross counts as true, any non-zero number and
    /// any sequence with an item count.
    /// </summary>
    public class VisibilityValueConverter : MvxBaseVisibilityValueConverter
    {
        protected override bool IsATrueValue(object value, object parameter, bool defaultValue)
        {
            switch (value)
            {
                case decimal number: return number != 0m;
                case long number: return number != 0;
                case string _: break;
                case IEnumerable items when !(items is ICollection): return items.GetEnumerator().MoveNext();
            }
            return base.IsATrueValue(value, parameter, defaultValue);
        }
    }
}
