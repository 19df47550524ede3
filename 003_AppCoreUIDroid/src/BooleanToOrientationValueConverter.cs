/*
 * MvvmCross converter from a bool to a LinearLayout orientation: true gives Vertical and false
 * gives Horizontal. Only the forward direction is defined here.
 */
using System;
using System.Globalization;
using Android.Widget;
using MvvmCross.Platform.Converters;

namespace AppCoreUI.Droid
{
    public class BooleanToOrientationValueConverter : MvxValueConverter<bool, Orientation>
    {
        protected override Orientation Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value)
            {
                return Orientation.Horizontal;
            }

            return Orientation.Vertical;
        }
    }
}
