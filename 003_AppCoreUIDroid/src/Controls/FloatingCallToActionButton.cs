/*
 * A frame layout that turns its own clicks into a command call. Both constructors attach one click
 * handler. The handler reads ActionClick at click time, so the command can be bound or replaced
 * later.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Floating button that runs whichever command it currently holds.
    /// </summary>
    public class FloatingCallToActionButton : FrameLayout
    {
        public FloatingCallToActionButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        /// <summary>
        /// Used when the runtime makes a managed peer for an existing Java view. It attaches the
        /// handler as well.
        /// </summary>
        protected FloatingCallToActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public ICommand ActionClick { get; set; }

        private void Initialize()
        {
            Click += (sender, args) =>
            {
                // A null command, or CanExecute returning false, ignores the click. null is passed
                // as the parameter.
                if (ActionClick?.CanExecute(null) == true)
                {
                    ActionClick.Execute(null);
                }
            };
        }
    }
}
