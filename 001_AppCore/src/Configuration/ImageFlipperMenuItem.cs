using System.Collections.Generic;

namespace AppCore.Configuration
{
    /// <summary>
    /// Shows a set of images to flip through. The menu view models leave it to the platform view
    /// through UnhandledMenuItem.
    /// </summary>
    public class ImageFlipperMenuItem : MenuItemBase
    {
        public ImageFlipperMenuItem(string text, string iconPath, IList<string> imagePaths) : base(text, iconPath)
        {
            ImagePaths = imagePaths ?? new List<string>();
        }

        public IList<string> ImagePaths { get; }
    }
}
