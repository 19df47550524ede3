/*
 * Colors sub-option description text from a flag: true gives the theme's accent color and false
 * gives its body-text color. The color is read from the application context's theme on every
 * conversion.
 */
using Android.Graphics;
using AppCoreUI.Droid.Extensions;
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;
using static AppCoreUI.DroidResources.Resource;
using Attribute = AppCoreUI.DroidResources.Resource.Attribute;

namespace AppCoreUI.Droid.Converters
{
    public class SubOptionsDescriptionColorValueConverter : MvxValueConverter<bool, Color>
    {
        protected override Color Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            var resource = value ? Attribute.olo_color_body_accent : Attribute.olo_color_body_text;

            return Android.App.Application.Context.GetThemeColor(resource);
        }
    }
}
