/*
 * Gives an inline option its background tint. When the bound selection equals the option named by
 * the converter parameter, the result is the callout box action background color from the top
 * activity's theme. Otherwise the result is transparent, so unselected options show no fill.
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
	public class InlineTintColorValueConverter : MvxValueConverter<InlineOptionSelection, Color>
	{
		protected override Color Convert(InlineOptionSelection value, Type targetType, object parameter, CultureInfo culture)
		{
			var parameterAsString = parameter as string;

			var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();

			if (value == parameterAsString.ToEnum(InlineOptionSelection.None))
			{
                return activity.Activity.GetThemeColor(Resource.Attribute.olo_color_callout_box_action_background);
			}
			else
			{
				return Color.Transparent;
			}
		}
	}
}
