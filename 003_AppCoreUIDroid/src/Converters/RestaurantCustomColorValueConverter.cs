/*
 * Returns a restaurant's customer-message color, computed entirely by the GetCustomerMessageColor
 * extension using the application context.
 */
using Android.Graphics;
using AppCoreUI.Droid.Extensions;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;
using System;
using System.Globalization;

namespace AppCoreUI.Droid.Converters
{
	public class RestaurantCustomColorValueConverter : MvxValueConverter<Restaurant, Color>
	{
		protected override Color Convert(Restaurant value, Type targetType, object parameter, CultureInfo culture)
		{
			return value.GetCustomerMessageColor(Android.App.Application.Context);
		}
	}
}
