using AppCore.Data.Repositories;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Lists the signed-in user's saved favorites; hidden for guests.
    /// </summary>
    public class FavoritesMenuItem : MenuItemBase
    {
        public FavoritesMenuItem(string text, string iconPath) : base(text, iconPath)
        {
        }

        public override bool IsVisible(User user, IKeyValueStore keyValueStore)
        {
            return user != null;
        }
    }
}
