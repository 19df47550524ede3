/*
 * Binds an icon path string to a drawable, with the whole lookup done by the GetDrawableByPath
 * extension on the context held by OloApp.
 */
using System;
using System.Globalization;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using AppCoreUI.Droid.Extensions;
using Plugin.CurrentActivity;
using MvvmCross.Platform.Converters;

namespace AppCoreUI.Droid.Converters
{
    public class IconPathToDrawableValueConverter : MvxValueConverter<string, Drawable>
    {
        protected override Drawable Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return OloApp.AppContext.GetDrawableByPath(value);
        }
    }
}
