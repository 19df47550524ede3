/*
 * Shows the bound view only when the value, cast to Basket, is in OrderAheadAsap mode. The
 * parameter and the default value are ignored.
 */
using AppCore.Converters;
using OloApiClient.Entities;

namespace AppCoreUI.Droid.Converters
{
    public class OrderAheadOnlyVisibilityValueConverter : VisibilityValueConverter
    {
        protected override bool IsATrueValue(object value, object parameter, bool defaultValue)
        {
            return ((Basket)value).Mode == OrderMode.OrderAheadAsap;
        }
    }
}
