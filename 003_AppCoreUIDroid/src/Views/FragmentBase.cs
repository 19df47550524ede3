using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.OS;
using Android.Views;
using Android.Widget;
using AppCore;
using AppCore.ViewModels.Annotations;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.Droid.Views.Toolbars;
using AppCoreUI.DroidResources;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// A page: it owns a title, a toolbar fragment in the extended toolbar slot and the initial
    /// accessibility focus, and tells subclasses once its view model has finished loading.
    /// </summary>
    public abstract class FragmentBase : OloFragmentBase
    {
        private string _title;
        private bool _resumed;
        private bool _loadingCompleted;
        private ImageView _bottomImage;

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                if (_resumed)
                {
                    PushTitle();
                }
            }
        }

        /// <summary>
        /// Set by a container (the modal one) that shows the title itself; otherwise the title
        /// goes to the activity's title bar.
        /// </summary>
        public Action<string> UpdateTitleDelegate { get; set; }

        public Action SetAdaFocusOnTitleDelegate { get; set; }

        /// <summary>
        /// While true, the page does not set its initial focus; the activity does it instead.
        /// </summary>
        public bool OverrideInitialAdaFocus { get; set; }

        protected virtual int InitialAdaFocusDelay => 1000;

        /// <summary>
        /// A drawable shown below the page content; 0 for none.
        /// </summary>
        protected virtual int BottomImageResourceId => 0;

        public virtual string ToolbarFragmentTag => GetType().Name + "Toolbar";

        public virtual OloFragmentBase CreateToolbarFragment()
        {
            return new EmptyToolbarFragment();
        }

        public virtual void SetInitialAdaFocus()
        {
            if (SetAdaFocusOnTitleDelegate != null)
            {
                SetAdaFocusOnTitleDelegate();
            }
            else
            {
                (Activity as ITitleBar)?.SetAdaFocusOnTitle();
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            _loadingCompleted = false;

            if (BottomImageResourceId != 0 && view is ViewGroup group)
            {
                _bottomImage = new ImageView(view.Context);
                _bottomImage.SetImageResource(BottomImageResourceId);
                group.AddView(_bottomImage);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            _resumed = true;
            ViewModel?.OnResume();
            PushTitle();
            ShowToolbarFragment();

            if (!_loadingCompleted)
            {
                CompleteLoadingWhenReady();
            }

            if (!OverrideInitialAdaFocus)
            {
                ScheduleInitialAdaFocus();
            }
        }

        public override void OnPause()
        {
            _resumed = false;
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            _bottomImage = null;
            base.OnDestroyView();
        }

        /// <summary>
        /// The page's view model goes with the page.
        /// </summary>
        public override void OnDestroy()
        {
            ViewModel?.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// Runs once per created view, after OnViewCreated, when the view model is loaded.
        /// </summary>
        protected virtual void OnLoadingComplete()
        {
        }

        protected void HideBottomImage()
        {
            if (_bottomImage != null)
            {
                _bottomImage.Visibility = ViewStates.Gone;
            }
        }

        protected void ShowBottomImage()
        {
            if (_bottomImage != null)
            {
                _bottomImage.Visibility = ViewStates.Visible;
            }
        }

        protected void AddFocusCommand(View view, params ICommand[] commands)
        {
            AddFocusCommand(view, 0, commands);
        }

        /// <summary>
        /// When one of the commands finishes, accessibility focus goes to the view after the delay.
        /// </summary>
        protected void AddFocusCommand(View view, int delayMs, params ICommand[] commands)
        {
            var activity = Activity;
            ViewModel.AccessibilityManager.FocusSetter.AddFocusCommand(_ => Task.Run(async () =>
            {
                await Task.Delay(delayMs);
                activity?.RunOnUiThread(() => view.SetAdaFocus());
            }), commands);
        }

        private void PushTitle()
        {
            if (_title == null)
            {
                return;
            }

            if (UpdateTitleDelegate != null)
            {
                UpdateTitleDelegate(_title);
            }
            else if (ParentFragment == null && Activity is ITitleBar titleBar)
            {
                titleBar.CurrentTitle = _title;
            }
        }

        /// <summary>
        /// Pages outside a container put their toolbar fragment in the activity's extended toolbar
        /// slot, unless the fragment with their tag is already there.
        /// </summary>
        private void ShowToolbarFragment()
        {
            if (ParentFragment != null || Activity?.FindViewById(Resource.Id.ExtendedToolbarContentFrame) == null)
            {
                return;
            }

            var fragmentManager = Activity.SupportFragmentManager;
            if (fragmentManager.FindFragmentByTag(ToolbarFragmentTag) != null)
            {
                return;
            }

            var toolbarFragment = CreateToolbarFragment();
            if (toolbarFragment == null)
            {
                return;
            }

            ((MvxFragment)toolbarFragment).ViewModel = base.ViewModel;
            fragmentManager.BeginTransaction().Replace(Resource.Id.ExtendedToolbarContentFrame, toolbarFragment, ToolbarFragmentTag).Commit();
        }

        /// <summary>
        /// A view model that needs loading and has the loading indicator up is ready when the
        /// indicator is dismissed; any other is ready at once.
        /// </summary>
        private void CompleteLoadingWhenReady()
        {
            var needsLoading = ViewModel != null && !Attribute.IsDefined(ViewModel.GetType(), typeof(DoesNotRequireLoadingAttribute), false);
            if (needsLoading && Mvx.TryResolve<ILoadingIndicatorDisplay>(out var display) && display.IsShowing)
            {
                var activity = Activity;
                EventHandler onDismissed = null;
                onDismissed = (sender, args) =>
                {
                    display.LoadingDismissed -= onDismissed;
                    activity?.RunOnUiThread(CompleteLoading);
                };
                display.LoadingDismissed += onDismissed;
                return;
            }

            CompleteLoading();
        }

        private void CompleteLoading()
        {
            if (_loadingCompleted || View == null)
            {
                return;
            }

            _loadingCompleted = true;
            OnLoadingComplete();
        }

        private void ScheduleInitialAdaFocus()
        {
            var activity = Activity;
            Task.Run(async () =>
            {
                await Task.Delay(InitialAdaFocusDelay);
                if (!OverrideInitialAdaFocus && _resumed)
                {
                    activity?.RunOnUiThread(SetInitialAdaFocus);
                }
            });
        }
    }
}
