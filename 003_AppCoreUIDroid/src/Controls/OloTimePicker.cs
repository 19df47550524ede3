using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Time picker whose minutes go in 15-minute steps.
    /// </summary>
    public class OloTimePicker : TimePicker
    {
        private const int MinuteInterval = 15;

        public OloTimePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected OloTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int CurrentHourValue => Hour;

        /// <summary>
        /// The minute of the step shown: 10:07 reads as 10:00.
        /// </summary>
        public int CurrentMinuteValue => Minute - Minute % MinuteInterval;

        public void UpdateTime(int hour, int minute)
        {
            Hour = hour;
            Minute = minute;
        }
    }
}
