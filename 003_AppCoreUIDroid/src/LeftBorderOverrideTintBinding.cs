/*
 * Tints the LeftBorder layer of the target's layered background with the theme's border color each
 * time a value is bound. The bound value itself is not read.
 */
using System;
using Android.App;
using Android.Graphics.Drawables;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.DroidResources;
using MvvmCross.Binding.Droid.Target;
using Android.Views;
using Android.Widget;

namespace AppCoreUI.Droid
{
    public class LeftBorderOverrideTintBinding : MvxAndroidTargetBinding
    {
        private View View => (View)Target;
        public LeftBorderOverrideTintBinding(View relativeLayout) : base(relativeLayout)
        {
        }

        public override Type TargetType => typeof(string);

        protected override void SetValueImpl(object target, object value)
        {
            // The target's background must be a LayerDrawable whose LeftBorder layer is a
            // GradientDrawable.
            GradientDrawable leftBorderDrawable = (GradientDrawable)((LayerDrawable)View.Background).FindDrawableByLayerId(Resource.Id.LeftBorder);

            // Any failure in looking up or applying the theme color is swallowed, and the border
            // keeps its current color.
            try
            {
                var themeColor = Application.Context.GetThemeColor(Resource.Attribute.olo_color_spo_border);
                leftBorderDrawable.SetColor(themeColor.ToArgb());
            }
            catch
            {
            }
        }
    }
}
