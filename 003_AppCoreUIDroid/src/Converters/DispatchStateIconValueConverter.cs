/*
 * Turns the icon path chosen by the base converter for each dispatch step into a tinted Android
 * drawable. Each step override asks the base class for its path string and passes it to
 * LoadImageFromPath, which maps the path to a drawable resource name, loads that drawable and
 * tints it with a color from the current theme.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using AppCore;
using AppCore.Converters;
using AppCore.ViewModels.User;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Converters
{
    public class DispatchStateIconValueConverter : DispatchStateIconPathValueConverter
    {
        protected override object ConvertForPrepareStep(DispatchStatusViewModel viewModel) => LoadImageFromPath(base.ConvertForPrepareStep(viewModel) as string);

        protected override object ConvertForPickupStep(DispatchStatusViewModel viewModel) => LoadImageFromPath(base.ConvertForPickupStep(viewModel) as string);

        protected override object ConvertForDeliveryStep(DispatchStatusViewModel viewModel) => LoadImageFromPath(base.ConvertForDeliveryStep(viewModel) as string);

        private Drawable LoadImageFromPath(string iconPath)
        {
            // A path such as "Icons/State.png" becomes "icons_state". A null path stays null.
            string imageName = iconPath?.ToLowerInvariant().Replace("/", "_").Replace(".png", "");
            int resourceId = Application.Context.Resources.GetIdentifier(imageName, "drawable", Application.Context.PackageName);
            // GetIdentifier returns 0 when no drawable has that name, so the step shows no image
            // instead of failing on load.
            if (resourceId == 0)
            {
                return null;
            }

            Drawable drawable = Application.Context.Resources.GetDrawable(resourceId);
            
            int tintColorResourceId = Resource.Attribute.olo_color_body_accent;

            // This test uses the original path, not the lowercased name, so only these exact
            // spellings get the text or subtle-text tint. Any other path keeps the accent tint.
            if (iconPath == "state_cancel.png")
            {
                tintColorResourceId = Resource.Attribute.olo_color_body_text;
            }
            else if (iconPath == "state_inactive.png")
            {
                tintColorResourceId = Resource.Attribute.olo_color_body_subtle_text;
            }

            Color tintColor = Application.Context.GetThemeColor(tintColorResourceId);
            drawable.SetLegacyTint(tintColor);
            return drawable;
        }
    }
}
