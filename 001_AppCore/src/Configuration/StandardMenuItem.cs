using System;

namespace AppCore.Configuration
{
    /// <summary>
    /// Shows the view model of the given type, with no parameters.
    /// </summary>
    public class StandardMenuItem : MenuItemBase
    {
        public StandardMenuItem(string text, string iconPath, Type viewModelType) : base(text, iconPath)
        {
            ViewModelType = viewModelType;
        }

        public Type ViewModelType { get; }
    }
}
