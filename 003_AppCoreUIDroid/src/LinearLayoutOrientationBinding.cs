/*
 * One-way binding that sets a LinearLayout's orientation from the bound value and then asks the
 * layout to redraw.
 */
using System;
using Android.Widget;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;

namespace AppCoreUI.Droid
{
    public class LinearLayoutOrientationBinding : MvxAndroidTargetBinding
    {
        public LinearLayoutOrientationBinding(LinearLayout target) : base(target)
        {
        }

        public override Type TargetType => typeof(Orientation);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        protected override void SetValueImpl(object target, object value)
        {
            // A null value leaves the orientation unchanged.
            if (value == null)
            {
                return;
            }

            var linearLayout = target as LinearLayout;
            // A non-null value must be an Orientation; anything else fails this unboxing cast.
            var orientation = (Orientation)value;

            linearLayout.Orientation = orientation;
            linearLayout.Invalidate();
        }
    }
}
