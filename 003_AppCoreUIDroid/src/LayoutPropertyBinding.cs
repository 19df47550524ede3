/*
 * Generic MvvmCross one-way binding whose target type is a layout-params type. It holds a delegate
 * that takes the bound value and the view's layout params.
 */
using System;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;
using Android.Views;

namespace AppCoreUI.Droid
{
    public class LayoutPropertyBinding<T, TValue, TParams> : MvxAndroidTargetBinding
        where T : View
        where TParams : ViewGroup.LayoutParams
    {
        private readonly Action<TValue, TParams> _setParameters;

        public LayoutPropertyBinding(T target, Action<TValue, TParams> setParameters) : base(target)
        {
            _setParameters = setParameters;
        }

        public override Type TargetType => typeof(TParams);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

    }
}
