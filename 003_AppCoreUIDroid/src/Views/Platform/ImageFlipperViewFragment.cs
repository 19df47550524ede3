/*
 * Puts the item's image paths and text into the fragment's arguments bundle, so they can be read
 * back when the view is created. The layout is built in code as a vertical stack of title, image
 * and position text. The current index is held only in a field.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AppCore.Configuration;
using AppCoreUI.Droid.Extensions;

namespace AppCoreUI.Droid.Views.Platform
{
    /// <summary>
    /// Shows a menu item's images one at a time; a tap shows the next, wrapping round.
    /// </summary>
    public class ImageFlipperViewFragment : Fragment
    {
        private const string ImagePathsKey = "ImagePaths";
        private const string TitleKey = "Title";

        private string[] _imagePaths;
        private int _index;
        private ImageView _image;
        private TextView _position;

        public static ImageFlipperViewFragment GetInstance(ImageFlipperMenuItem item)
        {
            var arguments = new Bundle();
            // The bundle holds one string, so the paths are joined with newlines here and split on
            // newlines in OnCreateView.
            arguments.PutString(ImagePathsKey, string.Join("\n", item.ImagePaths));
            arguments.PutString(TitleKey, item.Text);
            return new ImageFlipperViewFragment { Arguments = arguments };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var imagePaths = Arguments.GetString(ImagePathsKey);
            // A missing or empty string gives no paths, rather than the single empty path that
            // Split would return.
            _imagePaths = string.IsNullOrEmpty(imagePaths) ? new string[0] : imagePaths.Split('\n');

            var layout = new LinearLayout(Activity) { Orientation = Orientation.Vertical };
            layout.AddView(new TextView(Activity) { Text = Arguments.GetString(TitleKey) });
            _image = new ImageView(Activity);
            _position = new TextView(Activity);
            layout.AddView(_image);
            layout.AddView(_position);

            _image.Click += (sender, args) =>
            {
                if (_imagePaths.Length > 0)
                {
                    // Example: with 3 images, index 2 becomes (2 + 1) % 3 = 0, which wraps back to
                    // the first image.
                    _index = (_index + 1) % _imagePaths.Length;
                    ShowImage();
                }
            };

            // With no paths the image stays blank and the position text stays empty.
            ShowImage();
            return layout;
        }

        private void ShowImage()
        {
            if (_imagePaths.Length == 0)
            {
                return;
            }

            _image.SetImageDrawable(Activity.GetDrawableByPath(_imagePaths[_index]));
            // The position is one-based: index 0 of 3 images reads "1 / 3".
            _position.Text = $"{_index + 1} / {_imagePaths.Length}";
        }
    }
}
