/*
 * Hosts a stack of child fragments inside a modal that has its own toolbar. Callbacks registered
 * on the child fragment manager give each created FragmentBase child delegates that send title
 * updates and accessibility focus to this toolbar, and clear them when the child is destroyed. A
 * title update animates the toolbar to the new title. It shows a back arrow only when the child
 * back stack holds more than one entry, and retitles the close item when it holds exactly one.
 * Toolbar clicks are handled only between resume and pause: the navigation icon goes to the
 * activity's back handling, and the close item runs the view model's ClearModalStackCommand.
 * OloFragmentLifecycleCallbacks turns the fragment manager's created and destroyed callbacks into
 * C# events.
 */
using System;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AppCore.ViewModels.Base;
using AppCoreUI.Droid.Controls;
using AppCoreUI.Droid.Extensions;
using MvvmCross.Droid.Shared.Attributes;
using MvvmCross.Droid.Shared.Fragments;
using MvvmCross.Droid.Support.V4;
using AppCoreUI.DroidResources;
using AppCoreUI.Droid.Views.Navigation;

namespace AppCoreUI.Droid.Views
{
    public class ModalContainerFragment : OloFragmentBase
    {
        /// <summary>
        /// Back-stack count of the modal's first screen: at 1 no back arrow is passed and the close
        /// item gets the cancel title, and above 1 the back arrow is passed.
        /// </summary>
        private const int HasBackStackThreshold = 1;

        private OloFragmentLifecycleCallbacks _lifecycleCallbacks;
        private OloToolbar _toolbar;

        private Drawable _backArrow;
        private string _backArrowContentDescription;

        /// <summary>
        /// Only the IAnimatedToolbar view of the toolbar is exposed, and it is null until
        /// OnViewCreated runs.
        /// </summary>
        public IAnimatedToolbar Toolbar => _toolbar;

        protected override int LayoutId => Resource.Layout.ModalContainerFragment;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Created once per fragment and registered before any child is created, so every
            // child gets the title delegates; OnDestroy removes them.
            _lifecycleCallbacks = new OloFragmentLifecycleCallbacks();
            _lifecycleCallbacks.FragmentCreated += OnFragmentCreated;
            _lifecycleCallbacks.FragmentDestroyed += OnFragmentDestroyed;
            ChildFragmentManager.RegisterFragmentLifecycleCallbacks(_lifecycleCallbacks, false);
        }

        public override void OnDestroy()
        {
            ChildFragmentManager.UnregisterFragmentLifecycleCallbacks(_lifecycleCallbacks);
            _lifecycleCallbacks.FragmentCreated -= OnFragmentCreated;
            _lifecycleCallbacks.FragmentDestroyed -= OnFragmentDestroyed;
            base.OnDestroy();
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _toolbar = view.FindViewById<OloToolbar>(Resource.Id.Toolbar);
            // Mutate gives this fragment a drawable whose tint does not change the state shared
            // with other users of the same resource.
            _backArrow = Resources.GetDrawable(Resource.Drawable.arrow_back, null).Mutate();
            _backArrow.SetLegacyTint(Activity.GetThemeColor(Resource.Attribute.olo_color_header_text));
            _backArrowContentDescription = GetLanguage("Home_Ada_Back");

            // Needs _toolbar, so it must run after the FindViewById above.
            InflateMenu();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Options-menu path for the close item; OnMenuItemClicked handles the same item when
            // it is clicked on the toolbar itself. Returning true consumes the event.
            if (item.ItemId == Resource.Id.CloseModal)
            {
                ViewModel?.ClearModalStackCommand.Execute(null);
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed only while resumed, so a paused modal ignores toolbar clicks; OnPause
            // removes both, which keeps a single subscription across resume cycles.
            _toolbar.AnimatedNavigationClick += OnBackPressed;
            _toolbar.MenuItemClick += OnMenuItemClicked;
        }

        public override void OnPause()
        {
            _toolbar.AnimatedNavigationClick -= OnBackPressed;
            _toolbar.MenuItemClick -= OnMenuItemClicked;
            base.OnPause();
        }

        private void UpdateCloseIcon()
        {
            // Only the first child screen retitles the close item; with a count of 2 or 0 the
            // method returns and the item keeps its current title.
            if (ChildFragmentManager.BackStackEntryCount != HasBackStackThreshold)
            {
                return;
            }

            // The close item's title is built from "Modal_Popup_Cancel" with the toolbar's Title
            // as the format argument.
            _toolbar.Menu.FindItem(Resource.Id.CloseModal).SetTitle(GetLanguage("Modal_Popup_Cancel", _toolbar.Title));
        }

        private void InflateMenu()
        {
            _toolbar.InflateMenu(Resource.Menu.ModalDialog);
            Drawable icon = Resources.GetDrawable(Resource.Drawable.close, null);
            _toolbar.Menu.SetTintedIconToMenuItem(Resource.Id.CloseModal, icon, Activity);
        }

        private void UpdateTitle(string title)
        {
            // A child gets this delegate when it is created, so it can call it before
            // OnViewCreated sets _toolbar; that title is then dropped.
            if (_toolbar == null)
            {
                return;
            }

            // Example: with 2 entries, hasBackStack is true and the arrow and its description are
            // passed; with 1, both are null and UpdateCloseIcon then retitles the close item.
            var hasBackStack = ChildFragmentManager.BackStackEntryCount > HasBackStackThreshold;
            _toolbar.TransitionTo(title, hasBackStack ? _backArrow : null, hasBackStack ? _backArrowContentDescription : null);
            UpdateCloseIcon();
        }

        private void OnBackPressed(object sender, EventArgs e)
        {
            // The back arrow is handed to the activity's back handling rather than popping the
            // child stack here.
            Activity.OnBackPressed();
        }

        private void OnMenuItemClicked( object sender, AndroidX.AppCompat.Widget.Toolbar.MenuItemClickEventArgs e )
        {
            if( e.Item.ItemId == Resource.Id.CloseModal )
            {
                // With no view model the click does nothing.
                ViewModel?.ClearModalStackCommand.Execute( null );
            }
        }

        private void OnFragmentCreated(object sender, OloFragmentLifecycleCallbacks.FragmentEventArgs e)
        {
            if (e.Fragment is FragmentBase mvxFragment)
            {
                // Both delegates capture this container; OnFragmentDestroyed clears them so a
                // destroyed child no longer points at it. The focus lambda uses _toolbar without a
                // null check.
                mvxFragment.UpdateTitleDelegate = UpdateTitle;
                mvxFragment.SetAdaFocusOnTitleDelegate = () => { _toolbar.SetAdaFocusOnTitle(); };
            }
        }

        private void OnFragmentDestroyed(object sender, OloFragmentLifecycleCallbacks.FragmentEventArgs e)
        {
            if (e.Fragment is FragmentBase mvxFragment)
            {
                mvxFragment.UpdateTitleDelegate = null;
                mvxFragment.SetAdaFocusOnTitleDelegate = null;
            }
        }
    }

    /// <summary>
    /// Adapts FragmentManager lifecycle callbacks into events whose sender is the fragment manager;
    /// only creation and destruction are forwarded.
    /// </summary>
    public class OloFragmentLifecycleCallbacks : FragmentManager.FragmentLifecycleCallbacks
    {
        public class FragmentEventArgs : EventArgs
        {
            #region Properties

            public Fragment Fragment { get; }

            public Bundle SavedState { get; }

            #endregion

            #region Constructors

            /// <summary>
            /// savedState is optional because destroyed events have no bundle and pass null.
            /// </summary>
            public FragmentEventArgs(Fragment fragment, Bundle savedState = null)
            {
                Fragment = fragment;
                SavedState = savedState;
            }

            #endregion
        }

        #region Events

        public event FragmentLifeCyclerEventHandler FragmentCreated;
        public event FragmentLifeCyclerEventHandler FragmentDestroyed;

        #endregion

        #region Overrides

        public override void OnFragmentCreated(FragmentManager fm, Fragment f, Bundle savedInstanceState)
        {
            base.OnFragmentCreated(fm, f, savedInstanceState);
            // Runs the base callback first, then raises the event; with no subscriber nothing is
            // raised.
            FragmentCreated?.Invoke(fm, new FragmentEventArgs(f, savedInstanceState));
        }

        public override void OnFragmentDestroyed(FragmentManager fm, Fragment f)
        {
            base.OnFragmentDestroyed(fm, f);
            FragmentDestroyed?.Invoke(fm, new FragmentEventArgs(f));
        }

        #endregion
    }
}
