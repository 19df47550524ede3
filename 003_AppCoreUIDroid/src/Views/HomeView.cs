/*
 * Hosts the Android app shell: a toolbar, a navigation drawer holding the main menu, and a
 * presenter-managed fragment area whose root fragment is the home list. OnCreate starts analytics,
 * crash reporting, location tracking and the push-token fetch, and OnViewModelSet then builds the
 * layout and wires the drawer, toolbar and fragment back stack. OnResume and OnPause attach and
 * detach, as a pair, the modal-change subscription, the toolbar navigation handler and the version
 * dialog handler. Deep links, whether from the launch intent or from OnNewIntent, go through
 * UrlProcessor to the presenter, and push extras go to the FlyBuy service. Counts of open modal
 * views decide whether back is blocked and whether the main container is hidden from
 * accessibility, and a one-time deprecation dialog is remembered in shared preferences.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Android.OS;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.Transitions;
using AppCore;
using AppCore.Annotations;
using AppCore.ViewModels;
using AppCore.ViewModels.Base;
using AppCoreUI.Droid.Controls;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using MvvmCross;
using MvvmCross.Platform;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Droid.Support.V7.AppCompat;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Plugins.Messenger;
using Plugin.Permissions;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.Droid.Views;
using Mindscape.Raygun4Net;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Android.Provider;
using MvvmCross.Platform.Core;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Extensions;
using AppCore.Extensions;
using AppCore.Logging;
using AppCore.Messaging.Messages;
using AppCore.Services;
using AppCoreUI.Droid.Adapters;
using AppCoreUI.Droid.Dialogs;
using AppCoreUI.Droid.Views.Platform;
using Android.Gms.Maps;
using Firebase.Iid;
using Resource = AppCoreUI.DroidResources.Resource;

namespace AppCoreUI.Droid.Views
{
    /// <summary>
    /// Three view-intent filters route links here: one on the custom scheme taken from a string
    /// resource, and two for http and https on a host from a string resource, with AutoVerify so
    /// the system may open verified links directly in this activity.
    /// </summary>
    [IntentFilter(new[] {Android.Content.Intent.ActionView},
        Categories = new[] {Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault},
        DataScheme = "@string/DataScheme")]
    [IntentFilter(new[] {Android.Content.Intent.ActionView},
        Categories = new[] {Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault},
        DataScheme = "http", DataHost = "@string/CurbsideDeepLinkDataHost", AutoVerify = true)]
    [IntentFilter(new[] {Android.Content.Intent.ActionView},
        Categories = new[] {Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault},
        DataScheme = "https", DataHost = "@string/CurbsideDeepLinkDataHost", AutoVerify = true)]
    public class HomeView : MvxAppCompatActivity, ITitleBar
    {
        // The same tag is used to show the dialog and to find it again later, so a dialog that is
        // still attached after the activity is recreated can be picked up in OnResume and OnPause.
        private const string VersionDeprecationWarningDialogTag = "VersionDeprecationWarningDialog";
        // Private preferences file that holds only the shown flag below.
        private const string VersionDeprecationWarningPreferences = "VersionDeprecationPrefs";
        // The flag is set after the first automatic showing of the deprecation dialog; its key
        // name is used as it stands.
        private const string VersionDeprecationShownKey = "LollipopWarningShown";

        // Channel id passed to CreateNotificationChannel; it is internal static so other code in
        // the assembly can post to the same channel.
        internal static readonly String CHANNEL_ID = "default";
        private View _drawerContainer;
        private DrawerLayout _drawer;
        private Drawable _backArrow;
        private Drawable _drawerIcon;
        private OloDrawerToggle _drawerToggle;
        private Presenter _presenter;
        private OloToolbar _toolbar;
        private IAnalyticsDispatcher _analyticsEngine;
        // Read and set only by DispatchPopulateAccessibilityEvent to tell the first window-state
        // event from later ones.
        private bool _initialized;
        private MvxSubscriptionToken _modalViewChangedToken;
        // Both counters are changed only in OnModalViewChanged, which never lets them drop below
        // zero.
        private int _currentModalViewCount;
        private int _currentBlockingModalViewCount;
        // Reads shared preferences on each access, so the answer changes as soon as
        // SetVersionWarningShown commits.
        private bool ShowVersionWarningOnStartup => OloApp.IsDeprecated && !HasShownVersionWarning();
        private bool ModalViewsShowing => _currentModalViewCount + _currentBlockingModalViewCount > 0;
        private bool ShouldBlockBackButton => _currentBlockingModalViewCount > 0;

        public override bool DispatchPopulateAccessibilityEvent(Android.Views.Accessibility.AccessibilityEvent e)
        {
            // Stop the default Accessibility Service events from firing in response to the Toolbar height change
            if (e.EventType == Android.Views.Accessibility.EventTypes.WindowStateChanged)
            {
                // Neither branch calls the base method, so no view text is added to any
                // window-state event; the first one returns false and each later one returns true.
                if (!_initialized)
                {
                    _initialized = true;
                    return false;
                }

                return true;
            }

            return base.DispatchPopulateAccessibilityEvent(e);
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Starts first so the throwaway map view is already being built on a worker thread
            // while the rest of startup runs.
            WarmUpMaps();

            //If this Application class is being re-created, usually due to a memory condition on API27, then we need to ensure that the Mvx dependencies to launch the activities are run again.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(ApplicationContext).EnsureInitialized();
            // Starts App Center with its Analytics module before the base activity is created, so
            // events from the rest of startup can be recorded.
            AppCenter.Start($"APPCENTER_APP_SECRET", typeof(Analytics));
            RaygunClient.Current.AttachPulse(this);
            // Passing null instead of the bundle keeps the base activity from restoring saved
            // fragment state; the fragments are built again from the view model instead. ViewModel
            // is used from here on, so this call has to come first.
            base.OnCreate(null);

            // Xamarin.Essentials needs the activity and the bundle before any of its APIs are
            // used.
            Xamarin.Essentials.Platform.Init(this, bundle);

            _analyticsEngine = Mvx.Resolve<IAnalyticsDispatcher>();

            // Registers with the focus setter a command that sends the launch Intent's data
            // through HandleOutsideIntent, along with StartLocationServiceCommand.
            ViewModel.AccessibilityManager.FocusSetter.AddFocusCommand(_ => HandleOutsideIntent(Intent), ViewModel.StartLocationServiceCommand);

            // Creation runs the command with false, while OnResume runs it with true.
            ViewModel.StartLocationServiceCommand.Execute(false);
            LogPlayServicesUnavailable();

            //Create Notification channel
            CreateNotificationChannel();

            // The token lookup awaits a platform task, so it runs on the thread pool instead of
            // blocking creation; the token is handed to the FlyBuy service once it arrives.
            Task.Run(async () =>
            {
              var result = await FirebaseInstanceId.Instance.GetInstanceId().AsAsync<IInstanceIdResult>();

              var refreshedToken = result.Token;

              ViewModel.FlyBuyService.OnNewPushToken(refreshedToken);
            });
        }

        // Only logs the problem: any result other than Success, such as missing, disabled or
        // outdated services, is logged as an error, and the user is not prompted.
        private void LogPlayServicesUnavailable()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                ViewModel.Logger.Error(new Exception("Google Play Services are not available"));
            }
        }

        private void CreateNotificationChannel()
        {
            // Create the NotificationChannel, but only on API 26+ because
            // the NotificationChannel class is new and not in the support library
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return;
            }

            // Creating a channel whose id already exists does not add a second channel, so running
            // this on every OnCreate is harmless.
            NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "FCM Notifications", NotificationImportance.Default);
            NotificationManager notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewModel.StartLocationServiceCommand.Execute(true);
            // Subscribes on each resume and unsubscribes in OnPause, so at most one subscription
            // is live while the activity is in the foreground.
            _modalViewChangedToken = Mvx.Resolve<IMvxMessenger>().Subscribe<ModalViewChangedMessage>(OnModalViewChanged);
            _toolbar.AnimatedNavigationClick += OnNavigationClick;

            // On the first automatic showing, the flag is stored and the method returns early,
            // which skips the focus override and the orders fetch for this resume.
            if (ShowVersionWarningOnStartup)
            {
                ShowVersionWarningDialog();
                SetVersionWarningShown();
                return;
            }
            else
            {
                // A dialog that is still attached, for example after recreation, gets its
                // dismissal handler back, since OnPause removed it.
                var dialog = GetVersionWarningDialog();
                if (dialog != null)
                {
                    dialog.DialogDismissed += OnDialogDismissed;
                }
            }

            // Runs after the dialog check, so focus goes to the current fragment only when no
            // first-time dialog was just shown.
            OverrideInitialAdaFocus();

            ViewModel.FlyBuyOrdersFetchCommand.Execute(null);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Mirrors OnResume, so toolbar clicks are not handled while paused.
            _toolbar.AnimatedNavigationClick -= OnNavigationClick;

            if (_modalViewChangedToken != null)
            {
                Mvx.Resolve<IMvxMessenger>().Unsubscribe<ModalViewChangedMessage>(_modalViewChangedToken);
                _modalViewChangedToken = null;
            }

            // Looks the dialog up without creating one, so pausing never builds a dialog just to
            // detach a handler.
            var versionWarningDialog = GetVersionWarningDialog();
            if (versionWarningDialog != null)
            {
                versionWarningDialog.DialogDismissed -= OnDialogDismissed;
            }
        }

        public string CurrentTitle
        {
            get => _toolbar.CurrentTitle;
            set
            {
                // An empty back stack means the home level, so the drawer icon is shown; any entry
                // shows the back arrow, matching the branch OnNavigationClick takes.
                var navigationIcon = SupportFragmentManager.BackStackEntryCount == 0 ? _drawerIcon : _backArrow;
                // The toolbar animates the title and icon together and is given the matching
                // spoken description.
                _toolbar.TransitionTo(value, navigationIcon, GetNavigationContentDescription(navigationIcon));
            }
        }

        public void SetAdaFocusOnTitle()
        {
            _toolbar.SetAdaFocusOnTitle();
        }

        // Marks both current fragments so their own initial-focus logic is suppressed, waits one
        // second on the thread pool, then focuses the modal fragment if there is one and otherwise
        // the non-modal one, and finally clears both flags. The fragments are captured at call
        // time, so navigation during that second does not change which one is focused.
        private void OverrideInitialAdaFocus()
        {
            var currentModalFragment = _presenter.CurrentModalFragment;
            if (currentModalFragment != null)
            {
                currentModalFragment.OverrideInitialAdaFocus = true;
            }

            var currentNonModalFragment = _presenter.CurrentNonModalFragment;
            if (currentNonModalFragment != null)
            {
                currentNonModalFragment.OverrideInitialAdaFocus = true;
            }

            Task.Run(async () =>
            {
                await Task.Delay(1000);
                var fragment = currentModalFragment ?? currentNonModalFragment;
                fragment?.SetInitialAdaFocus();
                if (currentModalFragment != null)
                {
                    currentModalFragment.OverrideInitialAdaFocus = false;
                }

                if (currentNonModalFragment != null)
                {
                    currentNonModalFragment.OverrideInitialAdaFocus = false;
                }
            });
        }

        private void WarmUpMaps()
        {
            Task.Run(() =>
            {
                // This isn't supported by Xamarin, but it allows us to get around a delay during
                // map initialization
                try
                {
                    // Uses the application context so the throwaway view is not tied to this
                    // activity; the full create, pause and destroy cycle releases the view again.
                    var mapView = new MapView(Application.Context);
                    mapView.OnCreate(null);
                    mapView.OnPause();
                    mapView.OnDestroy();
                }
                catch { } // Possible NPE due to lack of bundle or event bus settings. Either way, it still creates the native resources.
            });
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (intent.Extras != null)
            {
                // Only string extras are kept: GetString yields null for other value types, and
                // the "profile" key is skipped. For extras {a:"1", profile:"x", n:5 as an int} the
                // dictionary becomes {a:"1"}.
                var parameters = new Dictionary<string, string>();
                foreach (var key in intent.Extras.KeySet())
                {
                    var value = intent.Extras.GetString(key);

                    if((key != "profile") && value != null)
                        parameters.Add(key, intent.Extras.GetString(key));
                }

                // The push service is called only when at least one extra survived the filter.
                if (!parameters.IsNullOrEmpty())
                {
                    ViewModel.FlyBuyService.OnMessageReceived(parameters);
                }
             }

            // Deep links are handled whether or not push extras were present.
            HandleOutsideIntent(intent);
        }

        private void HandleOutsideIntent(Intent intent)
        {
            // Intents without Data, such as plain launches, are ignored.
            if (intent.Data != null)
            {
                UrlProcessor.HandleNavigationResult(intent.Data.ToString(), _presenter);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            // The layout must be set before any FindViewById call below.
            SetContentView(Resource.Layout.AppContainer);

            (Mvx.Resolve<ILoadingIndicatorDisplay>() as LoadingIndicatorDisplay)?.Initialize();

            _drawerContainer = FindViewById(Resource.Id.MainMenuFrame);

            // Both navigation icons get the header text color, so either one reads on the toolbar.
            var drawerIconColor = this.GetThemeColor(Resource.Attribute.olo_color_header_text);
            _drawerIcon = Resources.GetDrawable(Resource.Drawable.menu);
            _drawerIcon.SetLegacyTint(drawerIconColor);
            _backArrow = Resources.GetDrawable(Resource.Drawable.arrow_back);
            _backArrow.SetLegacyTint(drawerIconColor);

            // The cast requires the registered presenter to be this app's Presenter type and
            // throws an InvalidCastException otherwise.
            _presenter = (Presenter)Mvx.Resolve<IMvxAndroidViewPresenter>();

            HomeFragment homeStatusFragment = new HomeFragment(ViewModel);
            // The home fragment becomes the presenter's root, shown inside AppRoot.
            _presenter.RegisterFragmentManager(SupportFragmentManager, homeStatusFragment, FindViewById<ViewGroup>(Resource.Id.AppRoot));

            // The drawer menu gets its own view model built through the IoC container, separate
            // from HomeViewModel.
            var mainMenuViewModel = Mvx.IocConstruct<MainMenuViewModel>();
            MainMenuFragment mainMenuFragment = new MainMenuFragment(mainMenuViewModel);
            _drawer = FindViewById<DrawerLayout>(Resource.Id.DrawerLayout);
            _drawerToggle = new OloDrawerToggle(this, _drawer, Resource.String.OpenMenu, Resource.String.CloseMenu);
            // On opening, the current fragment's options menu is turned off and the toolbar menu
            // is rebuilt, focus moves to the first menu row, and the navigation icon's spoken
            // description is updated to "close".
            _drawerToggle.DrawerOpened += (s, a) =>
            {
                ViewModel.LogEvent("MainMenu", "Opened");

                //Prevents the overlay Confirmation Dialog in the main menu from appearing in the menu for single phone
                if (_presenter.CurrentNonModalFragment != null)
                {
                    _presenter.CurrentNonModalFragment.HasOptionsMenu = false;
                }

                InvalidateOptionsMenu();

                // The null-conditional covers an empty menu list, which has no first child.
                var accessibilityFocusView = mainMenuFragment.View.FindViewById<ViewGroup>(Resource.Id.MainMenuList).GetChildAt(0);
                accessibilityFocusView?.SetAdaFocus();
                _toolbar.AnimatedNavigationContentDescription = GetNavigationContentDescription(_toolbar.AnimatedNavigationIcon);

            };

            // Undoes the open handler: the fragment's options menu comes back, version info is
            // hidden again, and the description returns to the plain menu text.
            _drawerToggle.DrawerClosed += (s, a) =>
            {
                if (_presenter.CurrentNonModalFragment != null)
                {
                    _presenter.CurrentNonModalFragment.HasOptionsMenu = true;
                }

                mainMenuViewModel.HideVersionInfoCommand.Execute(null);

                InvalidateOptionsMenu();
                _toolbar.AnimatedNavigationContentDescription = GetNavigationContentDescription(_toolbar.AnimatedNavigationIcon);
            };

            _drawer.SetDrawerListener(_drawerToggle);

            // _toolbar is assigned here and used by OnResume, CurrentTitle and the drawer
            // handlers, so this method has to run before them.
            _toolbar = FindViewById<OloToolbar>(Resource.Id.Toolbar);

            SetSupportActionBar(_toolbar);
            // Both the action bar's up button and the toggle's own indicator are turned off; the
            // navigation icon is driven by OloToolbar through CurrentTitle and OnNavigationClick
            // instead.
            SupportActionBar.SetDisplayHomeAsUpEnabled(false);
            _drawerToggle.DrawerIndicatorEnabled = false;

            // Removing before adding keeps a single handler if this method runs again on the same
            // fragment manager.
            SupportFragmentManager.BackStackChanged -= onFragmentBackStackChanged;
            SupportFragmentManager.BackStackChanged += onFragmentBackStackChanged;

            // The basket icon depends on CurrentBasket, so the options menu is rebuilt whenever it
            // changes.
            ViewModel.PropertyChanged += (s, a) =>
            {
                if (a.PropertyName == nameof(ViewModel.CurrentBasket))
                {
                    InvalidateOptionsMenu();
                }
            };

            // Puts the main menu fragment into the drawer's frame; this transaction is not added
            // to the back stack.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.MainMenuFrame, mainMenuFragment).Commit();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            // The permissions plugin gets the result first so its pending requests can complete.
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        private new HomeViewModel ViewModel => (HomeViewModel)base.ViewModel;

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Brings the toggle in line with the drawer's restored open or closed state once
            // creation has finished.
            _drawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        // Rebuilt on each InvalidateOptionsMenu call; the basket item shows only when a basket
        // exists and the current non-modal fragment does not carry HideBasketAttribute. With a
        // basket and a fragment marked HideBasket, the result is hidden; with a basket and no
        // presenter or no fragment, it is shown.
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CurrentBasket, menu);

            bool shouldDisplayCurrentBasket = false;
            if (ViewModel.CurrentBasket != null)
            {
                shouldDisplayCurrentBasket = _presenter == null || _presenter.CurrentNonModalFragment == null || !_presenter.CurrentNonModalFragment.HasAttribute<HideBasketAttribute>();
            }

            //Hide Basket functionality
            menu.FindItem(Resource.Id.ShowCurrentBasket).SetVisible(shouldDisplayCurrentBasket);

            if (shouldDisplayCurrentBasket)
            {
                //Preserves the colors from the .PNG itself because the XML styles overwrite the colors
                menu.SetTintedIconToMenuItem(Resource.Id.ShowCurrentBasket, Resources.GetDrawable(Resource.Drawable.basket), this);
            }

            // Lets the toolbar animate items appearing or disappearing in this pass.
            TransitionManager.BeginDelayedTransition(_toolbar);
            //Version Deprecation Check
             if(OloApp.IsDeprecated)
             {
                // The deprecation item comes from a second menu resource, added only while the app
                // is marked deprecated.
                MenuInflater.Inflate(Resource.Menu.VersionDeprecationWarning, menu);
                IMenuItem versionWarning = menu.FindItem(Resource.Id.VersionDeprecation);
                versionWarning?.SetTitle(ViewModel.Language.GetText("VersionDeprecationWarning_Title_Android"));

                //Preserves the colors from the .PNG itself because the XML styles overwrite the colors
                menu.SetTintedIconToMenuItem(Resource.Id.VersionDeprecation, Resources.GetDrawable(Resource.Drawable.alert), this);
             }

            return true;
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            var result = base.OnPrepareOptionsMenu(menu);
            // Runs after the base preparation so the accessibility setup sees the final menu
            // items.
            FindViewById(Resource.Id.MainAppContainer).SetupMenuAccessibility(menu);
            return result;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.ShowCurrentBasket)
            {
                ViewModel.ViewCurrentBasketCommand.Execute(null);
            }

            else if (item.ItemId == Resource.Id.VersionDeprecation)
            {
                ShowVersionWarningDialog();
            }

            // Handled items still go to the base, and its return value is what is reported.
            return base.OnOptionsItemSelected(item);
        }

        // Follows the same rule as the icon chosen in CurrentTitle: with back stack entries the
        // arrow goes back, and otherwise it toggles the drawer.
        private void OnNavigationClick(object sender, EventArgs e)
        {
            if (SupportFragmentManager.BackStackEntryCount > 0)
            {
                OnBackPressed();
            }
            else
            {
                if (_drawerToggle.IsDrawerOpen)
                {
                    _drawer.CloseDrawer(_drawerContainer);
                }
                else
                {
                    _drawer.OpenDrawer(_drawerContainer);
                }
            }
        }

        public override void OnBackPressed()
        {
            // Only blocking modals block; non-blocking modals still let back through to the
            // presenter.
            if (ShouldBlockBackButton)
            {
                // When loading indicators with blocking modals, the loading indicator is typically shown directly behind the fragment,
                // so while it's active we prevent the user from backing out of the modal or app
                return;
            }

            // The presenter gets the first chance to pop its own navigation; only when it reports
            // nothing to go back to does the default back, which closes the activity, run.
            if (!_presenter.NavigateBack(true))
            {
                base.OnBackPressed();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Location tracking stops with the activity unless the view model keeps tracking in
            // the background.
            if(!ViewModel.LocationTracksInBackground)
            {
                ViewModel.StopLocationServiceCommand.Execute(null);
            }
        }

        // Start messages raise a counter and end messages lower it without going below zero. For
        // example, two blocking starts and then three blocking ends give 1, 2, 1, 0, 0.
        private void OnModalViewChanged(ModalViewChangedMessage message)
        {
            if (message.IsBlocking)
            {
                if (message.IsStarted)
                {
                    ++_currentBlockingModalViewCount;
                }
                else if (_currentBlockingModalViewCount > 0)
                {
                    --_currentBlockingModalViewCount;
                }
            }
            else if (message.IsStarted)
            {
                ++_currentModalViewCount;
            }
            else if (_currentModalViewCount > 0)
            {
                --_currentModalViewCount;
            }

            // While any modal view is counted, everything under the main container is hidden from
            // accessibility services, so screen readers reach only the modal.
            FindViewById<ViewGroup>(Resource.Id.MainAppContainer).ImportantForAccessibility = 
                ModalViewsShowing ? ImportantForAccessibility.NoHideDescendants : ImportantForAccessibility.Auto;
        }

        private void ShowVersionWarningDialog()
        {
            // Creates the dialog when it is not already attached; the tag lets
            // GetVersionWarningDialog find it later.
            GetVersionWarningDialog(createIfNeeded: true).Show(SupportFragmentManager, VersionDeprecationWarningDialogTag);
        }

        // Looks the dialog up by tag and creates one only when asked. Only new instances get the
        // dismissal handler here; an existing one gets it in OnResume.
        private ConfirmDialogFragment GetVersionWarningDialog(bool createIfNeeded = false)
        {
            var dialog = SupportFragmentManager.FindFragmentByTag(VersionDeprecationWarningDialogTag) as ConfirmDialogFragment;
            if (dialog == null && createIfNeeded)
            {
                dialog = ConfirmDialogFragment.GetInstanceWithTitle(
                    ViewModel.Language.GetText("VersionDeprecationWarning_Title_Android"),
                    ViewModel.Language.GetText("VersionDeprecationWarning_Text_Android"),
                    ViewModel.Language.GetText("Button_Ok"), null,
                    null, null);
                dialog.DialogDismissed += OnDialogDismissed;
            }

            return dialog;
        }

        private void OnDialogDismissed(object sender, EventArgs args)
        {
            // Returns accessibility focus to the toolbar title once the dialog is gone.
            SetAdaFocusOnTitle();
            SetAdaFocusOnTitle();
        }

        private bool HasShownVersionWarning()
        {
            var preferences = GetSharedPreferences(VersionDeprecationWarningPreferences, FileCreationMode.Private);
            return preferences.GetBoolean(VersionDeprecationShownKey, defValue: false);
        }

        private void SetVersionWarningShown()
        {
            var preferences = GetSharedPreferences(VersionDeprecationWarningPreferences, FileCreationMode.Private);
            var editor = preferences.Edit();
            editor.PutBoolean(VersionDeprecationShownKey, value: true);
            // Commit writes synchronously, so HasShownVersionWarning sees the flag straight away.
            editor.Commit();
        }

        private void onFragmentBackStackChanged(object sender, EventArgs args)
        {
            InvalidateOptionsMenu();
            // Lock mode 0 leaves the drawer unlocked at the home level; 1 locks it closed whenever
            // a fragment is stacked, so a swipe cannot open the menu over a pushed screen.
            _drawer.SetDrawerLockMode((SupportFragmentManager.BackStackEntryCount == 0) ? 0 : 1);
        }

        private string GetNavigationContentDescription(Drawable navigationIcon)
        {
            // Compares by reference against the two cached drawables, so only those instances
            // match; any other icon gets an empty description.
            if (navigationIcon == _backArrow)
            {
                return ViewModel.Language.GetText("Home_Ada_Back");
            }
            if (navigationIcon == _drawerIcon)
            {
                return ViewModel.Language.GetText(_drawerToggle.IsDrawerOpen ? "Home_Ada_Close_Menu" : "Home_Ada_Menu");
            }

            return string.Empty;
        }

        // Root fragment showing the home list, with a header image, bound to the activity's
        // HomeViewModel.
        public class HomeFragment : FragmentBase
        {
            private HeaderListAdapter _adapter;

            protected override int LayoutId => Resource.Layout.Home;

            /// <summary>
            /// The initial accessibility focus is delayed by 500 ms, half the delay used in
            /// OverrideInitialAdaFocus.
            /// </summary>
            protected override int InitialAdaFocusDelay => 500;

            private new HomeViewModel ViewModel
            {
                get => (HomeViewModel)base.ViewModel;
                set => base.ViewModel = value;
            }

            /// <summary>
            /// Preserve keeps the linker from stripping the parameterless constructor, which
            /// Android uses when it recreates fragments.
            /// </summary>
            [Android.Runtime.Preserve]
            public HomeFragment() { }

            public HomeFragment(HomeViewModel viewModel) : this()
            {
                ViewModel = viewModel;
            }

            protected override void OnLoadingComplete()
            {
                base.OnLoadingComplete();

                var bindings = this.CreateBindingSet<FragmentBase, ViewModelBase>();
                // The fragment title follows CurrentUser, passed through the "WelcomeText"
                // converter.
                bindings.Bind<HomeFragment>(this).For(fragment => fragment.Title).To(vm => vm.CurrentUser).WithConversion("WelcomeText", null).Apply();
            }

            public override void OnViewCreated(View view, Bundle savedInstanceState)
            {
                base.OnViewCreated(view, savedInstanceState);
#pragma warning disable 618
                var menuList = View.FindViewById<MvvmCross.Binding.Droid.Views.MvxListView>(Resource.Id.HomeMenuList);
#pragma warning restore 618
                var baseColor = Activity.GetThemeColor(Resource.Attribute.olo_color_background);
                // The adapter uses Home_HeroImage as its header and runs MenuItemSelectedCommand
                // when a row is picked.
                _adapter = new HeaderListAdapter(View.Context, (IMvxAndroidBindingContext)BindingContext, Resource.Layout.Menu_Item, Resource.Id.InnerItemContainer, baseColor, Resource.Layout.Home_HeroImage, ViewModel, ViewModel.MenuItemSelectedCommand);
                menuList.Adapter = _adapter;
                _adapter.ItemsSource = ViewModel.MenuItems;
            }

            public override void OnResume()
            {
                base.OnResume();
                // Subscribed only while resumed; OnPause removes it, so a replaced MenuItems list
                // is picked up only while the fragment is in the foreground.
                ViewModel.PropertyChanged += OnPropertyChanged;
            }

            public override void OnPause()
            {
                base.OnPause();
                ViewModel.PropertyChanged -= OnPropertyChanged;
            }

            public override void OnDestroyView()
            {
                base.OnDestroyView();
                // Requests a generation 0 and 1 collection once the view is gone; Optimized mode
                // lets the runtime skip it if it judges it not worthwhile.
                GC.Collect(1, GCCollectionMode.Optimized);
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
            {
                if (propertyChangedEventArgs.PropertyName == nameof(ViewModel.MenuItems))
                {
                    if (_adapter != null)
                    {
                        // The adapter exists only after OnViewCreated, hence the null check.
                        _adapter.ItemsSource = ViewModel.MenuItems;
                    }
                }
            }
        }

        // Contents of the navigation drawer, bound to MainMenuViewModel, with a bottom image that
        // gives way to the version info.
        public class MainMenuFragment : FragmentBase
        {
            [Android.Runtime.Preserve]
            public MainMenuFragment() : base() { }
            protected override int LayoutId => Resource.Layout.MainMenu;

            protected override int BottomImageResourceId => Resource.Drawable.mainmenu_bottom;

            /// <summary>
            /// This tag, together with CreateToolbarFragment returning null, leaves the drawer menu
            /// without a toolbar of its own.
            /// </summary>
            public override string ToolbarFragmentTag => "MainMenuHasNoToolbar";

            public MainMenuFragment(MainMenuViewModel viewModel) : this()
            {
                ViewModel = viewModel;
            }

            private new MainMenuViewModel ViewModel
            {
                get => (MainMenuViewModel)base.ViewModel;
                set => base.ViewModel = value;
            }

            public override void OnViewCreated(View view, Bundle savedInstanceState)
            {
                base.OnViewCreated(view, savedInstanceState);

                var viewModel = ViewModel;
                // Only ImageFlipperMenuItem is handled here; any other unhandled item falls
                // through the switch and nothing happens.
                viewModel.UnhandledMenuItem += (sender, menuItem) =>
                {
                    var activity = (HomeView)Activity;

                    switch (menuItem)
                    {
                        case AppCore.Configuration.ImageFlipperMenuItem imageFlipper:
                            // The nested class can reach the outer activity's private presenter to
                            // show the flipper as a platform fragment.
                            activity._presenter.ShowPlatformFragment(ImageFlipperViewFragment.GetInstance(imageFlipper), "imageFlipperTag");
                            break;
                    }
                };

                viewModel.PropertyChanged += ViewModelPropertyChanged;
            }

            public override OloFragmentBase CreateToolbarFragment()
            {
                return null;
            }

            public override void SetInitialAdaFocus()
            {
                // Don't set initial Focus as this will focus on the deployment version toast and read it out first
            }

            public override void OnDestroyView()
            {
                base.OnDestroyView();

                // Pairs with the subscription made in OnViewCreated.
                ViewModel.PropertyChanged -= ViewModelPropertyChanged;
            }

            private void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // While version info is visible, the bottom image is hidden, and it comes back
                // once the info is hidden.
                if (e.PropertyName == nameof(ViewModel.ShowsVersionInfo))
                {
                    if (ViewModel.ShowsVersionInfo)
                    {
                        HideBottomImage();
                    }
                    else
                    {
                        ShowBottomImage();
                    }
                }
            }
        }

        public interface IBackButtonHandler
        {
            bool HandleBackKey();
        }
    }
}
