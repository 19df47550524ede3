/*
 * Drives the app's Android UI on an emulated device. Each test configures the static Device,
 * creates the application, loads data files and runs the app's MvvmCross Setup. It then shows
 * views, presses back and pumps the main thread. Settle and RunUntilIdle let queued work,
 * navigation and loading finish before the assertions read the presenter, the fragment manager,
 * dialogs or bindings. Device and the Mvx container are process-wide, so every test starts with
 * StartApp, and test parallelization is turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Emulation;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.Accessibility;
using Android.Webkit;
using Android.Widget;
using AppCore.Logging;
using AppCore.Services;
using AppCoreUI.Droid;
using AppCoreUI.Droid.Accessibility;
using AppCoreUI.Droid.CurbsideSupport;
using AppCoreUI.Droid.Extensions;
using AppCoreUI.Droid.Firebase;
using AppCoreUI.DroidResources;
using AppCoreUI.Droid.Controls;
using AppCoreUI.Droid.Dialogs;
using AppCoreUI.Droid.Views;
using AppCoreUI.Droid.Views.Vendor;
using AppCore.Messaging.Messages;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.Vendor;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Plugins.Messenger;
using Firebase.Messaging;
using FlybuySdk;
using FlybuySdk.Api;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using OloApiClient;
using OloApiClient.Entities;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The UI part on the platform stand-in: the app's Setup runs on a fresh container before each test.
    /// </summary>
    [Collection("Mvx")]
    public class AppCoreUITests
    {
        /// <summary>
        /// Application instance of the current test, set by StartApp and used as the context for
        /// views and theme colours.
        /// </summary>
        OloApp App;

        /// <summary>
        /// Starts the app afresh on the test's own thread, which becomes the app's main thread.
        /// </summary>
        void StartApp()
        {
            // Clears device state left by the previous test; the device is then configured fully
            // before the application object is created and started.
            Device.Reset();
            Device.ResourcesDirectory = Path.Combine(AppContext.BaseDirectory, "Resources");
            Device.ManifestPath = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            // A fresh temp directory per run keeps one test's stored data out of the next.
            Device.DataDirectory = Path.Combine(Path.GetTempPath(), "ui-tests-" + Guid.NewGuid().ToString("N"));
            Device.ResourceClass = typeof(Resource);
            App = new OloApp(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            App.OnCreate();
            CurbsideStore.Load(Path.Combine(AppContext.BaseDirectory, "flybuy-data.json"));
            OloApiServer.Load(Path.Combine(AppContext.BaseDirectory, "oloapi-data.json"));
            // The setup type is chosen before Reset, so the next EnsureSingletonAvailable builds
            // the app's Setup for this test's application and EnsureInitialized runs it.
            MvxAndroidSetupSingleton.SetupType = typeof(SelmeVex.Droid.Setup);
            MvxAndroidSetupSingleton.Reset();
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(App).EnsureInitialized();
        }

        /// <summary>
        /// Starts the app with fine location granted, launches the home activity and lets it
        /// settle, for tests that navigate from home.
        /// </summary>
        HomeView StartHome()
        {
            StartApp();
            Device.SetPermission(Device.FineLocation, true);
            var home = Device.Launch<HomeView>();
            Settle();
            return home;
        }

        /// <summary>
        /// Runs the main thread until it is idle and nothing is loading behind the indicator.
        /// </summary>
        static void Settle()
        {
            var display = Mvx.Resolve<AppCore.ILoadingIndicatorDisplay>();
            // The first pass always runs; later passes run only while the indicator is still
            // showing, at most 50 in all, so a load that never finishes ends the loop instead of
            // hanging the test.
            for (var i = 0; i < 50 && (i == 0 || display.IsShowing); i++)
            {
                Device.RunUntilIdle();
            }
        }

        /// <summary>
        /// The presenter is resolved afresh on each call, since every StartApp builds a new
        /// container.
        /// </summary>
        static Presenter Presenter => (Presenter)Mvx.Resolve<IMvxAndroidViewPresenter>();

        /// <summary>
        /// Converters are looked up by the name they are registered under in the running app's
        /// registry.
        /// </summary>
        IMvxValueConverter Converter(string name) => Mvx.Resolve<IMvxValueConverterRegistry>().Find(name);

        [Fact]
        public void CancelledDeliveryGivesTheCancelDrawableTintedWithBodyText()
        {
            StartApp();
            var drawable = (Android.Graphics.Drawables.Drawable)Converter("DispatchStateToDrawable").Convert(DeliveryState.Cancelled, typeof(object), null, null);

            Assert.Equal("state_cancel", drawable.ResourceName);
            // The tint is compared as an ARGB int taken from the theme's body text colour.
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_text).ToArgb(), drawable.TintColor);
        }

        [Fact]
        public void SubOptionsDescriptionColourFollowsTheFlag()
        {
            StartApp();
            var converter = Converter("SubOptionsDescriptionColor");

            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_accent), converter.Convert(true, typeof(Color), null, null));
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_text), converter.Convert(false, typeof(Color), null, null));
        }

        [Fact]
        public void IconPathResolvesToItsDrawableAndUnknownNamesToNothing()
        {
            StartApp();
            var converter = Converter("IconPathToDrawable");

            Assert.Equal("menu_search", ((Android.Graphics.Drawables.Drawable)converter.Convert("menu_search.png", typeof(object), null, null)).ResourceName);
            // The .png suffix is dropped to find the drawable, and a name with no drawable
            // converts to null.
            Assert.Null(converter.Convert("no_such_icon.png", typeof(object), null, null));
        }

        [Fact]
        public void RestaurantCustomColourUsesItsOwnColourOrTheThemeAccent()
        {
            StartApp();
            var converter = Converter("RestaurantCustomColor");

            Assert.Equal(Color.ParseColor("#336699"), converter.Convert(new Restaurant { CustomerMessageColor = "#336699" }, typeof(Color), null, null));
            // A restaurant with no colour of its own falls back to the theme accent.
            Assert.Equal(App.GetThemeColor(Resource.Attribute.olo_color_body_accent), converter.Convert(new Restaurant(), typeof(Color), null, null));
        }

        [Fact]
        public void OrientationTargetSetsTheLayoutFromTheBoundValue()
        {
            StartApp();
            var layout = new LinearLayout(App) { Orientation = Orientation.Horizontal };
            Assert.True(Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().TryCreateBinding(layout, "Orientation", out var binding));

            binding.SetValue(Orientation.Vertical);
            // A null value is ignored, so the layout keeps the vertical orientation set just
            // before.
            binding.SetValue(null);

            Assert.Equal(Orientation.Vertical, layout.Orientation);
        }

        [Fact]
        public void GroupIsReadAsOneDescriptionThenDecorated()
        {
            StartApp();
            var group = new LinearLayout(App);
            group.AddView(new TextView(App) { Text = "Burger" });
            group.AddView(new TextView(App) { Text = "5.99" });
            // This gone text and the invisible group below are both left out of the spoken
            // description.
            group.AddView(new TextView(App) { Text = "hidden", Visibility = ViewStates.Gone });
            var hiddenGroup = new LinearLayout(App) { Visibility = ViewStates.Invisible };
            hiddenGroup.AddView(new TextView(App) { Text = "sold out" });
            group.AddView(hiddenGroup);
            var info = new AccessibilityNodeInfo();

            // The visible children's texts are joined with ", ", so Burger and 5.99 become
            // "Burger, 5.99". The prefix goes on as given and the suffix after one space, giving
            // the string asserted below. The inner decorators set the selected flag and the Button
            // class name on the node.
            new ViewAccessibilityDelegate(new PrependDecorator("Special: ", new AppendDecorator("tap to add", new SelectedDecorator(true, new ButtonTypeDecorator()))))
                .OnInitializeAccessibilityNodeInfo(group, info);

            Assert.Equal("Special: Burger, 5.99 tap to add", info.ContentDescription);
            Assert.True(info.Selected);
            Assert.Equal("android.widget.Button", info.ClassName);
        }

        [Fact]
        public async Task MessagingServiceForwardsTheTokenAndAnOrderMessage()
        {
            StartApp();
            // Orders are fetched before any message arrives; the token then ends up on customer 1
            // and the message's state on order 502, as the asserts below read them back from the
            // store.
            await Mvx.Resolve<IFlyBuyService>().FetchOrdersAsync("c7f3a9e2b4d64e1d9a0b5c3e8f217d46");
            var service = new AppFirebaseMessagingService();

            service.OnNewToken("device-token-1");
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string>
            {
                { "message_source", "curbside" }, { "order_id", "502" }, { "customer_state", "waiting" }
            }));

            Assert.Equal("device-token-1", CurbsideStore.Current.Customers.Find(c => c.Id == 1).PushToken);
            Assert.Equal("waiting", CurbsideStore.Current.Orders.Find(o => o.Id == 502).CustomerState);
        }
    
        [Fact]
        public void HomeStartsWithTheHomePageInTheAppRootTitledByTheWelcomeText()
        {
            var home = StartHome();

            // Home shows its home page as the non-modal fragment with no modal open, and its
            // toolbar fragment is added under its tag.
            Assert.IsType<HomeView.HomeFragment>(Presenter.CurrentNonModalFragment);
            Assert.Null(Presenter.CurrentModalFragment);
            Assert.Equal("Welcome", home.CurrentTitle);
            Assert.NotNull(home.SupportFragmentManager.FindFragmentByTag("HomeFragmentToolbar"));
        }

        [Fact]
        public void PopupOpensInTheModalContainerAndBackClosesIt()
        {
            var home = StartHome();
            var messages = new List<ModalViewChangedMessage>();
            var token = Mvx.Resolve<IMvxMessenger>().Subscribe<ModalViewChangedMessage>(messages.Add);

            // A PopupViewModelRequest opens the view model in the modal container over home
            // instead of stacking it as a page.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new PopupViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 10)));
            Settle();

            var category = Assert.IsType<CategoryView>(Presenter.CurrentModalFragment);
            Assert.IsType<ModalContainerFragment>(category.ParentFragment);
            Assert.Equal("Bowls", ((ModalContainerFragment)category.ParentFragment).Toolbar.CurrentTitle);
            Assert.IsType<HomeView.HomeFragment>(Presenter.CurrentNonModalFragment);

            // Back closes the whole modal and removes its container fragment.
            Device.Back();
            Device.RunUntilIdle();

            // Read as (IsBlocking, IsStarted) pairs: a blocking start and a non-blocking start,
            // then a blocking end and a non-blocking end, so the blocking one ends first.
            Assert.Null(Presenter.CurrentModalFragment);
            Assert.Null(home.SupportFragmentManager.FindFragmentByTag("ModalContainer"));
            // The category loads behind the blocking loading indicator while the modal opens.
            Assert.Equal(new[] { (true, true), (false, true), (true, false), (false, false) }, messages.ConvertAll(m => (m.IsBlocking, m.IsStarted)));

            // A popup asked for while the app is paused starts its first screen before the container resumes.
            Device.Pause();
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new PopupViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 11)));
            Settle();
            Device.Resume();
            Settle();
            Assert.Equal("Drinks", ((ModalContainerFragment)Presenter.CurrentModalFragment.ParentFragment).Toolbar.CurrentTitle);
        }

        [Fact]
        public void CloseItemOfTheModalToolbarClearsTheModalStack()
        {
            var home = StartHome();
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new PopupViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 10)));
            Settle();
            // A plain request made while the modal is open is pushed onto the modal stack, not
            // onto home's page stack, which is why the modal toolbar now shows its title.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 11)));
            Settle();
            var modal = (ModalContainerFragment)Presenter.CurrentModalFragment.ParentFragment;
            Assert.Equal("Drinks", modal.Toolbar.CurrentTitle);

            // The close item is taken from the modal toolbar's own menu and handled as if it were
            // tapped.
            modal.OnOptionsItemSelected(((OloToolbar)modal.Toolbar).Menu.FindItem(Resource.Id.CloseModal));
            Device.RunUntilIdle();

            Assert.Null(Presenter.CurrentModalFragment);
            Assert.Null(home.SupportFragmentManager.FindFragmentByTag("ModalContainer"));
            // Closing drops both stacked modal pages at once, and home's title comes back.
            Assert.Equal("Welcome", home.CurrentTitle);
        }

        [Fact]
        public void PageOfAViewModelIsStackedAndBackReturnsToHome()
        {
            var home = StartHome();

            // With no modal open, the same kind of request pushes a page onto home's fragment back
            // stack and retitles home.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 11)));
            Settle();

            Assert.IsType<CategoryView>(Presenter.CurrentNonModalFragment);
            Assert.Equal("Drinks", home.CurrentTitle);
            Assert.Equal(1, home.SupportFragmentManager.BackStackEntryCount);

            Device.Back();
            Device.RunUntilIdle();

            Assert.IsType<HomeView.HomeFragment>(Presenter.CurrentNonModalFragment);
            Assert.Equal(0, home.SupportFragmentManager.BackStackEntryCount);
        }
    
        [Fact]
        public void DeprecatedDeviceGetsTheVersionWarningOnceAndOkClosesIt()
        {
            StartApp();
            // The level is set after StartApp and before home is launched, so the launch sees a
            // deprecated version.
            Device.SdkInt = 21;
            try
            {
                Device.SetPermission(Device.FineLocation, true);
                var home = Device.Launch<HomeView>();
                Device.RunUntilIdle();

                var dialog = Assert.IsType<OloAlertDialog>(Assert.Single(Device.Dialogs));
                Assert.Equal("Update Needed", dialog.TitleView.Text);
                // The warning offers only an OK button and no negative one.
                Assert.Null(dialog.GetButton(DialogButtonConstants.Negative));

                dialog.GetButton(DialogButtonConstants.Positive).PerformClick();
                Device.RunUntilIdle();
                Assert.Empty(Device.Dialogs);

                // A pause and resume brings no second warning, so it is shown only once per
                // launch.
                Device.Pause();
                Device.Resume();
                Device.RunUntilIdle();
                Assert.Empty(Device.Dialogs);
            }
            finally
            {
                // Device state outlives the test, so the usual level is put back even when an
                // assertion fails.
                Device.SdkInt = 29;
            }
        }
    
        [Fact]
        public void WebPagesLoadBehindTheIndicatorAndPhoneLinksOpenTheDialer()
        {
            StartHome();
            var messages = new List<ModalViewChangedMessage>();
            var token = Mvx.Resolve<IMvxMessenger>().Subscribe<ModalViewChangedMessage>(messages.Add);
            var webView = new WebView(App);
            // The client is tied to home's current page and to the web view, and its callback
            // counts history changes.
            var client = new OloWebViewClient(Presenter.CurrentNonModalFragment, webView);
            var historyChanges = 0;
            client.NavigationHistoryChanged = () => historyChanges++;
            webView.SetWebViewClient(client);

            webView.LoadUrl("https://selmevex.ordering.example/user-agreement");
            webView.LoadUrl("https://selmevex.ordering.example/privacy-policy");
            // A tel: link goes to the dialer as an external intent and, unlike the two page loads,
            // sends no loading messages.
            webView.FollowLink("tel:2075550142");
            Settle();

            // Each page load gives a blocking (IsBlocking, IsStarted) start and end pair, one pair
            // per URL.
            Assert.Equal(new[] { (true, true), (true, false), (true, true), (true, false) }, messages.ConvertAll(m => (m.IsBlocking, m.IsStarted)));
            // The two loads in a row count as a single history change.
            Assert.Equal(1, historyChanges);
            Assert.Equal("tel:2075550142", Assert.Single(Device.ExternalIntents).Data.ToString());

            // A page that fails to load is finished, and not loaded.
            var outcomes = new List<string>();
            client.PageLoadError = (code, description, url) => outcomes.Add("error " + url);
            client.PageLoadSuccess = url => outcomes.Add("success " + url);
            // The page lifecycle is driven by hand here: start, then error, then finish.
            client.OnPageStarted(webView, "https://selmevex.ordering.example/offline", null);
#pragma warning disable CS0612
            client.OnReceivedError(webView, default, "net::ERR_INTERNET_DISCONNECTED", "https://selmevex.ordering.example/offline");
#pragma warning restore CS0612
            client.OnPageFinished(webView, "https://selmevex.ordering.example/offline");
            // The error is reported, and the finish that follows it does not report success.
            Assert.Equal(new[] { "error https://selmevex.ordering.example/offline" }, outcomes);
        }
    }
}
