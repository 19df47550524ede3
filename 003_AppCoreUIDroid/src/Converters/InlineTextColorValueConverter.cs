/*
 * Colors inline option text by comparing the bound selection with the option named in the
 * converter parameter. The matching option gets the callout box action text color and every other
 * option gets the plain callout text color, both read from the current top activity's theme.
 */
using Android.Graphics;
using AppCore.Configuration;
using AppCoreUI.Droid.Extensions;
using AppCore.Extensions;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Droid.Platform;
using System;
using System.Globalization;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Converters
{
	public class InlineTextColorValueConverter : MvxValueConverter<InlineOptionSelection, Color>
	{
		protected override Color Convert(InlineOptionSelection value, Type targetType, object parameter, CultureInfo culture)
		{
			var parameterAsString = parameter as string;

			var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

			// The parameter string is converted to an InlineOptionSelection through ToEnum, with
			// None passed as its fallback argument.
			if (value == parameterAsString.ToEnum(InlineOptionSelection.None))
			{
				return activity.Activity.GetThemeColor(Resource.Attribute.olo_color_callout_box_action_text);
			}
			else
			{
				return activity.Activity.GetThemeColor(Resource.Attribute.olo_color_callout_box_text);
			}
		}
	}
}
