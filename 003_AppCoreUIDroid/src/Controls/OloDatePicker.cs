/*
 * Re-raises the picker's own date changes as DateChangedEvent, with the picker as sender and the
 * platform's arguments passed through unchanged.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Date picker that passes on each date change as an event.
    /// </summary>
    public class OloDatePicker : DatePicker
    {
        public OloDatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // Both constructors wire the forwarder, so it works whether the view is inflated from
            // a layout or rebuilt around an existing Java handle.
            Initialize();
        }

        protected OloDatePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public event EventHandler<DateChangedEventArgs> DateChangedEvent;

        private void Initialize()
        {
            DateChanged += (sender, args) => DateChangedEvent?.Invoke(this, args);
        }
    }
}
