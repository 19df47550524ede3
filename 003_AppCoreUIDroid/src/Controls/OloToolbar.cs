using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Transitions;
using Android.Util;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.Droid.Views.Navigation;

namespace AppCoreUI.Droid.Controls
{
    /// <summary>
    /// Toolbar that moves to a new title and navigation icon in one animated step.
    /// </summary>
    public class OloToolbar : Toolbar, IAnimatedToolbar
    {
        private Drawable _navigationIcon;

        public OloToolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        protected OloToolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public event EventHandler AnimatedNavigationClick;

        public string CurrentTitle => Title;

        /// <summary>
        /// The very drawable last given to TransitionTo, so callers can compare it by reference.
        /// </summary>
        public Drawable AnimatedNavigationIcon => _navigationIcon;

        public string AnimatedNavigationContentDescription
        {
            get => NavigationContentDescription;
            set => NavigationContentDescription = value;
        }

        /// <summary>
        /// Title and icon change together; the layout change is animated only when the icon
        /// appears, goes or changes. Title holds the new title when this returns.
        /// </summary>
        public void TransitionTo(string title, Drawable navigationIcon, string navigationContentDescription)
        {
            if (navigationIcon != _navigationIcon)
            {
                TransitionManager.BeginDelayedTransition(this);
            }

            _navigationIcon = navigationIcon;
            Title = title;
            NavigationIcon = navigationIcon;
            NavigationContentDescription = navigationContentDescription;
        }

        /// <summary>
        /// Focuses the child that shows the title, or the toolbar itself when none does.
        /// </summary>
        public void SetAdaFocusOnTitle()
        {
            for (var i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) is TextView titleView && titleView.Text == Title)
                {
                    titleView.SetAdaFocus();
                    return;
                }
            }

            this.SetAdaFocus();
        }

        private void Initialize()
        {
            NavigationClick += (sender, args) => AnimatedNavigationClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
