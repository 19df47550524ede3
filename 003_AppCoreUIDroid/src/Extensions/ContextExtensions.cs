using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using AppCoreUI.DroidResources;
using OloApiClient.Entities;

namespace AppCoreUI.Droid.Extensions
{
    /// <summary>
    /// Theme colours, drawables and tints read through a context.
    /// </summary>
    public static class ContextExtensions
    {
        /// <summary>
        /// Resolves a colour attribute of the context's theme.
        /// </summary>
        public static Color GetThemeColor(this Context context, int attributeId)
        {
            var value = new TypedValue();
            context.Theme.ResolveAttribute(attributeId, value, true);
            return new Color(value.Data);
        }

        public static Drawable GetCompatDrawable(this Context context, int drawableId)
        {
            return context.Resources.GetDrawable(drawableId, context.Theme);
        }

        /// <summary>
        /// "Icons/Menu_Search.png" names the drawable "icons_menu_search"; an empty path or an
        /// unknown name gives null.
        /// </summary>
        public static Drawable GetDrawableByPath(this Context context, string iconPath)
        {
            if (string.IsNullOrEmpty(iconPath))
            {
                return null;
            }

            var name = iconPath.ToLowerInvariant().Replace("/", "_").Replace(".png", "");
            var resourceId = context.Resources.GetIdentifier(name, "drawable", context.PackageName);
            return resourceId == 0 ? null : context.GetCompatDrawable(resourceId);
        }

        /// <summary>
        /// Tints through a colour filter, which every API level honours.
        /// </summary>
        public static void SetLegacyTint(this Drawable drawable, Color color)
        {
            drawable?.SetColorFilter(color, PorterDuff.Mode.SrcIn);
        }

        /// <summary>
        /// The restaurant's own "#RRGGBB" colour, or the theme's accent when it has none.
        /// </summary>
        public static Color GetCustomerMessageColor(this Restaurant restaurant, Context context)
        {
            if (!string.IsNullOrWhiteSpace(restaurant?.CustomerMessageColor))
            {
                return Color.ParseColor(restaurant.CustomerMessageColor);
            }

            return context.GetThemeColor(Resource.Attribute.olo_color_body_accent);
        }
    }
}
