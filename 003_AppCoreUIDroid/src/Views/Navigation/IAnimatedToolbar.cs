using System;
using Android.Graphics.Drawables;

namespace AppCoreUI.Droid.Views.Navigation
{
    /// <summary>
    /// A toolbar whose title and navigation icon change with a transition.
    /// </summary>
    public interface IAnimatedToolbar
    {
        event EventHandler AnimatedNavigationClick;

        string CurrentTitle { get; }

        Drawable AnimatedNavigationIcon { get; }

        string AnimatedNavigationContentDescription { get; set; }

        void TransitionTo(string title, Drawable navigationIcon, string navigationContentDescription);

        void SetAdaFocusOnTitle();
    }
}
