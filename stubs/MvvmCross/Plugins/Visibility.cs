// Stand-in for the MvvmCross visibility plugin (MvvmCross.Plugins.Visibility).
using System;
using System.Collections;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Plugins.Visibility
{
    public enum MvxVisibility
    {
        Visible,
        Collapsed,
        Hidden
    }

    // Visible when the value counts as true: non-null, non-zero, non-empty, true.
    public abstract class MvxBaseVisibilityValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => IsATrueValue(value, parameter, false) ? MvxVisibility.Visible : MvxVisibility.Collapsed;

        protected virtual bool IsATrueValue(object value, object parameter, bool defaultValue)
        {
            switch (value)
            {
                case null: return false;
                case bool b: return b;
                case int i: return i > 0;
                case double d: return d > 0;
                case string s: return s.Length > 0;
                case ICollection c: return c.Count > 0;
                default: return true;
            }
        }
    }

    public class MvxVisibilityValueConverter : MvxBaseVisibilityValueConverter
    {
    }

    public class MvxInvertedVisibilityValueConverter : MvxBaseVisibilityValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => IsATrueValue(value, parameter, false) ? MvxVisibility.Collapsed : MvxVisibility.Visible;
    }
}
