using AppCore.Data.Repositories;
using AppCore.Extensions;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Opens the stored most recent order of a guest; shown only with no user and a stored order.
    /// </summary>
    public class ViewMostRecentGuestOrderMenuItem : MenuItemBase
    {
        public ViewMostRecentGuestOrderMenuItem(string text, string iconPath) : base(text, iconPath)
        {
        }

        public override bool IsVisible(User user, IKeyValueStore keyValueStore)
        {
            return user == null && keyValueStore != null && keyValueStore.GetMostRecentOrder() != null;
        }
    }
}
