// Stand-in for Android.Views.Accessibility and Android.Views.Animations (animations run to their end at once).
using System;
using Android.Content;
using Android.Emulation;

namespace Android.Views.Accessibility
{
    public enum EventTypes
    {
        ViewFocused = 8,
        WindowStateChanged = 32, WindowContentChanged = 2048, Announcement = 16384, ViewAccessibilityFocused = 32768
    }

    public class AccessibilityNodeInfo : Java.Lang.Object
    {
        public string ContentDescription { get; set; }
        public string Text { get; set; }
        public string ClassName { get; set; }
        public bool Selected { get; set; }
        public bool Enabled { get; set; }
        public bool Focusable { get; set; }
        public bool Clickable { get; set; }
    }

    /// <summary>The system accessibility service: on while the device's screen reader is.</summary>
    public sealed class AccessibilityManager : Java.Lang.Object
    {
        public bool IsEnabled => Device.ScreenReaderOn;
        public bool IsTouchExplorationEnabled => Device.ScreenReaderOn;
    }

    public class AccessibilityEvent : Java.Lang.Object
    {
        public AccessibilityEvent(EventTypes eventType) { EventType = eventType; }
        public EventTypes EventType { get; set; }
    }
}

namespace Android.Views.Animations
{
    public abstract class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public bool HasStarted { get; private set; }
        public bool HasEnded { get; private set; }
        public event EventHandler<AnimationStartEventArgs> AnimationStart;
        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public class AnimationStartEventArgs : EventArgs
        {
            public AnimationStartEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
        public class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
        /// <summary>Plays the animation: nothing is drawn, so it starts and ends at once.</summary>
        internal void Run()
        {
            HasStarted = true; HasEnded = false;
            AnimationStart?.Invoke(this, new AnimationStartEventArgs(this));
            HasEnded = true;
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
        }
    }

    public class AnimationSet : Animation
    {
        /// <summary>
        /// shareInterpolator is ignored and the set never holds child animations; in Android it
        /// decides whether the children share the set's interpolator.
        /// </summary>
        public AnimationSet(bool shareInterpolator) { }
        /// <summary>The anim resource it was loaded from.</summary>
        public string ResourceName { get; internal set; }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            var doc = ResourceTable.LoadXml(id);
            var d = (string)doc.Root.Attribute(ResourceTable.AndroidNs + "duration");
            // Every resource gives an AnimationSet with only the root's duration read; Android
            // builds the type named by the root tag, such as AlphaAnimation for <alpha>.
            return new AnimationSet(true) { ResourceName = ResourceTable.Name(id).Name, Duration = long.TryParse(d, out var ms) ? ms : 0 };
        }
    }
}
