/*
 * Provides the two colors that the base transition converter chooses between: the theme's accent
 * color for complete transitions and its subtle-text color for incomplete ones. Both are resolved
 * from the application context on each property read.
 */
using Android.Graphics;
using AppCore.Converters;
using AppCoreUI.Droid.Extensions;

namespace AppCoreUI.Droid.Converters
{
    public class DispatchStateTransitionColorValueConverter : DispatchStateTransitionColorValueConverterBase
    {
        public override object CompleteColor { get => Android.App.Application.Context.GetThemeColor(AppCoreUI.DroidResources.Resource.Attribute.olo_color_body_accent); }
        public override object IncompleteColor { get => Android.App.Application.Context.GetThemeColor(AppCoreUI.DroidResources.Resource.Attribute.olo_color_body_subtle_text); }
    }
}
