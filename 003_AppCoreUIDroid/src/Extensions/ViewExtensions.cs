using System.Collections;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Accessibility;
using Android.Widget;
using AppCoreUI.DroidResources;

namespace AppCoreUI.Droid.Extensions
{
    /// <summary>
    /// Accessibility focus, rendering and menu helpers for views.
    /// </summary>
    public static class ViewExtensions
    {
        public static void SetAdaFocus(this View view)
        {
            view?.SendAccessibilityEvent(EventTypes.ViewAccessibilityFocused);
        }

        /// <summary>
        /// A closing dialog can take the first focus request with it, so focus is asked for twice.
        /// </summary>
        public static void DoubleSetAdaFocus(this View view)
        {
            view.SetAdaFocus();
            view.SetAdaFocus();
        }

        public static void EnableHardwareRendering(this View view, bool enable)
        {
            view?.SetLayerType(enable ? LayerType.Hardware : LayerType.None, null);
        }

        /// <summary>
        /// Tints the icon with the header text colour before it is set, because the menu styles
        /// would otherwise recolour it.
        /// </summary>
        public static void SetTintedIconToMenuItem(this IMenu menu, int itemId, Drawable icon, Context context)
        {
            var item = menu.FindItem(itemId);
            if (item == null)
            {
                return;
            }

            icon.SetLegacyTint(context.GetThemeColor(Resource.Attribute.olo_color_header_text));
            item.SetIcon(icon);
        }

        /// <summary>
        /// Gives each visible menu item's view in the container its item's title as description.
        /// </summary>
        public static void SetupMenuAccessibility(this View container, IMenu menu)
        {
            if (container == null || menu == null)
            {
                return;
            }

            for (var i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                var itemView = container.FindViewById(item.ItemId);
                if (itemView != null)
                {
                    itemView.ContentDescription = item.Title;
                }
            }
        }

        /// <summary>
        /// Fills the legend and disclaimers footer: a header, then one line per disclaimer. The
        /// footer is hidden when there is nothing to show.
        /// </summary>
        public static void SetLegendAndDisclaimers(this LinearLayout layout, bool hasDisclaimers, bool showLegend, IEnumerable disclaimers, string headerLabel)
        {
            layout.RemoveAllViews();
            if (!hasDisclaimers || disclaimers == null)
            {
                layout.Visibility = showLegend ? ViewStates.Visible : ViewStates.Gone;
                return;
            }

            layout.Visibility = ViewStates.Visible;
            layout.AddView(new TextView(layout.Context) { Text = headerLabel });
            foreach (var disclaimer in disclaimers)
            {
                layout.AddView(new TextView(layout.Context) { Text = disclaimer?.ToString() });
            }
        }
    }
}
