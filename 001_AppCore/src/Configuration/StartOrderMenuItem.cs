using OloApiClient.Entities;

namespace AppCore.Configuration
{
    /// <summary>
    /// Starts a new order in the given mode by finding a restaurant first.
    /// </summary>
    public class StartOrderMenuItem : MenuItemBase
    {
        public StartOrderMenuItem(string text, string iconPath, OrderMode mode) : base(text, iconPath)
        {
            Mode = mode;
        }

        public OrderMode Mode { get; }
    }
}
