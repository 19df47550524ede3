using MvvmCross.Localization;
using OloApiClient.Entities;

namespace AppCore.Extensions
{
    public static class RestaurantExtensions
    {
        /// <summary>
        /// Title of the manual-fire (check in when you arrive) explanation for this restaurant. The
        /// restaurant may not be loaded yet; the text then names none.
        /// </summary>
        public static string GetAboutManualFire(this Restaurant restaurant, IMvxLanguageBinder language)
        {
            return language.GetText("ManualFire_About", restaurant?.Name ?? string.Empty).Trim();
        }
    }
}
