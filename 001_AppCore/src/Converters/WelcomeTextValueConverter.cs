using System;
using System.Globalization;
using MvvmCross.Localization;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;

namespace AppCore.Converters
{
    /// <summary>
    /// The home title for the signed-in user: a welcome by first name, or a plain welcome when
    /// nobody is signed in or the name is unknown.
    /// </summary>
    public class WelcomeTextValueConverter : MvxValueConverter<User, string>
    {
        private readonly IMvxLanguageBinder _language;

        public WelcomeTextValueConverter(IMvxLanguageBinder language)
        {
            _language = language;
        }

        protected override string Convert(User value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrWhiteSpace(value?.FirstName)
                ? _language.GetText("Home_Welcome")
                : _language.GetText("Home_WelcomeName", value.FirstName.Trim());
        }
    }
}
