/*
 * Maps a DeliveryState directly to a tinted drawable for binding. GetResourceName picks the
 * drawable name, Convert loads it from the app's resources, and GetTintColor picks the theme
 * attribute whose color is applied as the tint.
 */
using System;
using System.Globalization;
using Android.Graphics;
using AppCoreUI.Droid.Extensions;
using AppCore.Extensions;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using OloApiClient.Entities;
using static AppCoreUI.DroidResources.Resource;
using Android.Graphics.Drawables;
using Android.App;
using Attribute = AppCoreUI.DroidResources.Resource.Attribute;
using Drawable = Android.Graphics.Drawables.Drawable;

namespace AppCoreUI.Droid.Converters
{
	public class DispatchStateToDrawableValueConverter : MvxValueConverter<DeliveryState, Drawable>
	{
		protected override Drawable Convert(DeliveryState value, Type targetType, object parameter, CultureInfo culture)
		{
			var imageName = GetResourceName(value);
			int resourceId = Application.Context.Resources.GetIdentifier(imageName, "drawable", Application.Context.PackageName);
			// A zero identifier means no drawable with that name exists, and the binding then
			// receives null.
			if (resourceId == 0)
			{
				return null;
			}

			Drawable drawable = Application.Context.Resources.GetDrawable(resourceId);
            
            int tintColorResourceId = GetTintColor(value);
            Color tintColor = Application.Context.GetThemeColor(tintColorResourceId);
            drawable.SetLegacyTint(tintColor);
            return drawable;
        }

        static int GetTintColor(DeliveryState value)
        {
            // Accent is the default tint. Cancelled uses the body-text color and NotStarted uses
            // the subtle-text color.
            int tintColorResourceId = Attribute.olo_color_body_accent;
            if (value == DeliveryState.Cancelled)
            {
                tintColorResourceId = Attribute.olo_color_body_text;
            }
            else if (value == DeliveryState.NotStarted)
            {
                tintColorResourceId = Attribute.olo_color_body_subtle_text;
            }

            return tintColorResourceId;
        }

        string GetResourceName(DeliveryState state)
		{
			// Only Cancelled and Complete have their own images. Every other state, including
			// NotStarted, falls back to "state_current", and NotStarted is told apart only by its
			// subtle tint.
			if (state == DeliveryState.Cancelled)
			{
				return "state_cancel";
			}

			if (state == DeliveryState.Complete)
			{
				return "state_completed";
			}

			return "state_current";
		}
	}
}
