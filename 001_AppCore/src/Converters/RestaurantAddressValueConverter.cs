/*
 * Builds a restaurant's address text and drops any empty part, so no stray comma, space or line
 * break is left.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;

namespace AppCore.Converters
{
    /// <summary>
    /// A restaurant's postal address on two lines: street, then "City, ST 12345".
    /// </summary>
    public class RestaurantAddressValueConverter : MvxValueConverter<Restaurant, string>
    {
        protected override string Convert(Restaurant value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // Example: with State "IL" and an empty Zip, Trim gives "IL" and City "Springfield"
            // gives "Springfield, IL". With an empty city, TrimEnd removes the trailing line break
            // after the street.
            var region = $"{value.State} {value.Zip}".Trim();
            var city = string.IsNullOrEmpty(value.City) ? region : string.IsNullOrEmpty(region) ? value.City : $"{value.City}, {region}";
            return string.IsNullOrEmpty(value.StreetAddress) ? city : $"{value.StreetAddress}\n{city}".TrimEnd();
        }
    }
}
