/*
 * Builds one display string for a restaurant by running two existing converters over it, the
 * address converter and the vendor-attributes converter. Their two outputs are joined with a blank
 * line between them.
 */
using System;
using System.Globalization;
using AppCore.Configuration;
using AppCore.Converters;
using MvvmCross.Localization;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;
using static System.String;

namespace AppCoreUI.Droid.Converters
{
	public class RestaurantComboValueConverter : MvxValueConverter<Restaurant, string>
	{
		private readonly RestaurantAddressValueConverter _restaurantConverter;
		private readonly VendorAttributesValueConverter _vendorConverter;

		/// <summary>
		/// The vendor converter needs the configuration and the language binder, so both are passed
		/// through. The address converter takes neither.
		/// </summary>
		public RestaurantComboValueConverter(IAppConfiguration configuration, IMvxLanguageBinder language)
		{
			_restaurantConverter = new RestaurantAddressValueConverter();
			_vendorConverter = new VendorAttributesValueConverter(configuration, language);
		}

		protected override string Convert(Restaurant value, Type targetType, object parameter, CultureInfo culture)
		{
			var restaurant = _restaurantConverter.Convert(value, targetType, null, null);
			var vendorItems = _vendorConverter.Convert(value, targetType, null, null);

			return $"{restaurant}\n\n{vendorItems}";
		}
	}
}
