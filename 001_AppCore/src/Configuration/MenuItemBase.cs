using AppCore.Data.Repositories;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Menu entry with a fixed text and icon; visible unless a subclass decides otherwise.
    /// </summary>
    public abstract class MenuItemBase : IMenuItem
    {
        protected MenuItemBase(string text, string iconPath)
        {
            Text = text;
            IconPath = iconPath;
        }

        public string IconPath { get; }
        public string Text { get; }

        public virtual bool IsVisible(User user, IKeyValueStore keyValueStore)
        {
            return true;
        }
    }
}
