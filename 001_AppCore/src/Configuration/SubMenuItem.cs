using System.Collections.Generic;
using System.Linq;
using AppCore.Data.Repositories;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Opens a menu of its own children; shown only while one of them is visible.
    /// </summary>
    public class SubMenuItem : MenuItemBase
    {
        public SubMenuItem(string text, string iconPath, IList<IMenuItem> children) : base(text, iconPath)
        {
            Children = children ?? new List<IMenuItem>();
        }

        public IList<IMenuItem> Children { get; }

        public override bool IsVisible(User user, IKeyValueStore keyValueStore)
        {
            return Children.Any(child => child.IsVisible(user, keyValueStore));
        }
    }
}
