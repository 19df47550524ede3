using System;
using System.Collections.Generic;
using System.Globalization;
using AppCore.Configuration;
using MvvmCross.Localization;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;

namespace AppCore.Converters
{
    /// <summary>
    /// What a restaurant offers, one line each: its distance from the searched point, online
    /// ordering, curbside pickup (when the app tracks curbside and the restaurant is known to the
    /// curbside service) and checking in on arrival.
    /// </summary>
    public class VendorAttributesValueConverter : MvxValueConverter<Restaurant, string>
    {
        private readonly IAppConfiguration _configuration;
        private readonly IMvxLanguageBinder _language;

        public VendorAttributesValueConverter(IAppConfiguration configuration, IMvxLanguageBinder language)
        {
            _configuration = configuration;
            _language = language;
        }

        protected override string Convert(Restaurant value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            var lines = new List<string>();
            if (value.Distance.HasValue)
                lines.Add(_language.GetText("VendorAttributes_Distance", value.Distance.Value.ToString("0.0", culture ?? CultureInfo.CurrentCulture)));
            if (value.SupportsOnlineOrdering)
                lines.Add(_language.GetText("VendorAttributes_OnlineOrdering"));
            if (_configuration.CurbsideTrackingProvider != CurbsideTrackingProvider.None && !string.IsNullOrEmpty(value.ExternalReference))
                lines.Add(_language.GetText("VendorAttributes_Curbside"));
            if (value.SupportsManualFire)
                lines.Add(_language.GetText("VendorAttributes_ManualFire"));
            return string.Join("\n", lines);
        }
    }
}
