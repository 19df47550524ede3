/*
 * Supplies the active and inactive text colors that the base dispatch-state converter chooses
 * between. They come from the theme's body-text and subtle-text attributes and are read again on
 * every property access.
 */
using AppCore.Converters;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Converters
{
    public class DispatchStateTextColorValueConverter : DispatchStateTextColorValueConverterBase
    {
        public override object ActiveColor { get => Android.App.Application.Context.GetThemeColor(Resource.Attribute.olo_color_body_text); }
        public override object InactiveColor { get => Android.App.Application.Context.GetThemeColor(Resource.Attribute.olo_color_body_subtle_text); }
    }
}
