/*
 * Drives the home screen and main menu through AppDriver, which starts the app and returns the
 * visible screen as text lines. Each test asserts on those lines and on the view model requests
 * that reach the dispatcher. Start registers a Recorder around the dispatcher after each start, so
 * _requests collects every later request in order, and tests read its last entry to see what a tap
 * asked for. Order and Orders build ordering data as JSON, which Start writes to a file for
 * AppDriver.Start. SignIn acts on the running app, so it comes after Start. The Mvx collection
 * keeps these tests from running in parallel with others that share the static container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Emulation;
using Android.Views;
using AppCore;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Logging;
using AppCore.Services;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using OloApiClient.Entities;
using Xunit;
using Resource = AppCoreUI.DroidResources.Resource;

namespace Tests
{
    /// <summary>The home screen and the main menu driven from the app's start, as a person would.</summary>
    [Collection("Mvx")]
    public class HomeTests
    {
        // The view model requests that reach the presenter, in order, as "Name Key=Value, ...".
        readonly List<string> _requests = new List<string>();

        /// <summary>
        /// Logs each request as the view model type name followed by its parameters, then forwards
        /// it so navigation still happens. The inner dispatcher's result is returned unchanged.
        /// </summary>
        sealed class Recorder : IMvxViewDispatcher
        {
            readonly IMvxViewDispatcher _inner;
            readonly List<string> _log;
            public Recorder(IMvxViewDispatcher inner, List<string> log) { _inner = inner; _log = log; }
            public bool ShowViewModel(MvxViewModelRequest r)
            {
                // Trim drops the trailing space when there are no parameters, so a bare request
                // reads as just the type name, e.g. "FavoritesViewModel". Parameters are joined as
                // Key=Value in the order ParameterValues yields them, which is the order the
                // assertions spell out.
                _log.Add((r.ViewModelType.Name + " " + string.Join(", ", r.ParameterValues.Select(p => $"{p.Key}={p.Value}"))).Trim());
                return _inner.ShowViewModel(r);
            }
        }

        /// <summary>
        /// With JSON given, writes it to a temporary file named with a new Guid, so repeated starts
        /// in one test never share a file. With null, no file is written and null is passed on.
        /// </summary>
        IList<string> Start(string orderingJson = null)
        {
            string file = null;
            if (orderingJson != null) File.WriteAllText(file = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N") + ".json"), orderingJson);
            var screen = AppDriver.Start(file);
            // Registered only after the start, so requests made during startup are not recorded.
            // Earlier entries in _requests stay unless a test clears them.
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new Recorder(Mvx.Resolve<IMvxViewDispatcher>(), _requests));
            return screen;
        }

        /// <summary>
        /// Compares whole trimmed lines, so a label that only appears inside a longer line does not
        /// count as shown.
        /// </summary>
        static bool Shows(IList<string> screen, string text) => screen.Any(l => l.Trim() == text);

        // Signs in as the app does, with an account made from a guest order on its details page; then back home, which comes to the front again.
        static IList<string> SignIn(string orderId, string shows)
        {
            AppDriver.CreateAccount(orderId);
            // The shows text lets each caller wait for what it checks next, such as the favorites
            // item or the pending order item.
            return AppDriver.Until(shows, "back", "pause", "resume");
        }

        // Dana's orders, and her guest order "g" to make her account from.
        static string Orders(string orders) => @"{ ""restaurants"": [ { ""id"": 1001, ""name"": ""Harbor"", ""latitude"": 43.6561, ""longitude"": -70.2553, ""supportsOnlineOrdering"": true } ],
            ""orders"": [ { ""id"": ""g"", ""vendorId"": 1001, ""isGuestOrder"": true, ""status"": ""Completed"", ""contactFirstName"": ""Dana"", ""contactEmail"": ""dana@example.com"", ""products"": [ { ""name"": ""Tea"", ""quantity"": 1 } ] }, " + orders + " ] }";

        /// <summary>
        /// The userEmail matches the guest order's contactEmail in Orders, so these orders belong
        /// to the account made from "g". A null deliveries argument leaves the array out. Otherwise
        /// the text is inserted as the array's contents as given.
        /// </summary>
        static string Order(string id, string status, string mode = "Pickup", string time = "2026-12-13T11:30:00", string deliveries = null)
            => $@"{{ ""id"": ""{id}"", ""vendorId"": 1001, ""userEmail"": ""dana@example.com"", ""status"": ""{status}"", ""deliveryMode"": ""{mode}"", ""timePlaced"": ""{time}"", ""products"": []"
               + (deliveries == null ? "" : $@", ""deliveries"": [ {deliveries} ]") + " }";

        [Fact]
        public void GuestHomeShowsTheLastGuestOrderWhichOpensItsDetails()
        {
            var screen = Start();
            // A fresh start with no stored recent order has no recent orders item.
            Assert.False(Shows(screen, "Your recent orders"));

            // The order details screen keeps the order it showed as the most recent one.
            Mvx.Resolve<IKeyValueStore>().UpdateMostRecentOrder(OloApiClient.OloApiServer.Default.Order("ord-4"), Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>(), false);
            // The action "screen" reads the screen again after the stored order changed, and the
            // item now shows.
            screen = AppDriver.Do("screen");

            Assert.True(Shows(screen, "Your recent orders"));
            // A guest sees recent orders but no favorites item.
            Assert.False(Shows(screen, "Your favorites"));
            AppDriver.Do("tap Your recent orders");
            // The tap asks for the details of the stored order, by its id.
            Assert.Equal("OrderDetailsViewModel OrderId=ord-4", _requests.Last());
        }

        [Fact]
        public void SignedInHomeIsWelcomedByNameWithRecentOrdersFavoritesAndTheMenuProfile()
        {
            Start();
            // Favorites only show for a signed-in user, so waiting for them also waits for the
            // sign-in to reach home.
            var screen = SignIn("ord-5", "Your favorites");

            Assert.Contains("Welcome, Kim", screen);
            Assert.True(Shows(screen, "Your recent orders") && Shows(screen, "Your favorites"));
            AppDriver.Do("tap Your favorites");
            Assert.Equal("FavoritesViewModel", _requests.Last());

            screen = AppDriver.Do("tap Open menu");
            // The open menu shows the user's full name and profile item in place of Sign In.
            Assert.True(Shows(screen, "Kim Osei") && Shows(screen, "Profile & Settings"));
            Assert.False(Shows(screen, "Sign In"));
            AppDriver.Do("tap Kim Osei");
            Assert.Equal("UserMenuViewModel", _requests.Last());
        }

        [Fact]
        public void OnePendingOrderShowsItsVendorAndTimeAndOpensItsDetails()
        {
            Start();
            var screen = SignIn("ord-5", "Pending Order");

            var item = screen.Select(l => l.Trim()).ToList();
            // The line right after the item's label holds the vendor name and the order's time.
            Assert.Equal("Selme Vex Harbor Street - 11:40 AM", item[item.IndexOf("Pending Order") + 1]);
            AppDriver.Do("tap Pending Order");
            Assert.Equal("OrderDetailsViewModel OrderId=ord-5", _requests.Last());
        }

        [Fact]
        public void SeveralPendingOrdersShowOrdersAndOpenTheRecentOrdersOfTheirState()
        {
            // Two in-progress orders with different times placed. With more than one pending
            // order, the item opens a filtered list instead of one order's details.
            Start(Orders(Order("a", "InProgress") + "," + Order("b", "InProgress", time: "2026-12-13T11:00:00")));
            var screen = SignIn("g", "Pending Orders");

            Assert.True(Shows(screen, "Pending Orders"));
            AppDriver.Do("tap Pending Orders");
            // The list is filtered by the shared state InProgress, without restricting it to
            // orders pending check-in.
            Assert.Equal("RecentOrdersViewModel FilterByState=True, State=InProgress, PendingCheckInOnly=False", _requests.Last());
        }

        [Fact]
        public void DispatchOrderIsTrackedUntilEveryDeliveryIsDoneAndByItsStateWhenStatusIsUnread()
        {
            // Each row gives a dispatch order's deliveries, its status, and whether Track Order
            // shows. One delivery still in progress beside a delivered one keeps tracking.
            // Cancelled plus delivered ends it. With no deliveries, status decides: Submitted
            // shows the item and Completed does not.
            foreach (var (deliveries, status, shown) in new[] {
                (@"{ ""id"": ""d1"", ""status"": ""InProgress"" }, { ""id"": ""d2"", ""status"": ""Delivered"" }", "Pending", true),
                (@"{ ""id"": ""d1"", ""status"": ""Cancelled"" }, { ""id"": ""d2"", ""status"": ""Delivered"" }", "Pending", false),
                (null, "Submitted", true),
                (null, "Completed", false) })
            {
                // Cleared so the request checked at the end comes from this round only.
                _requests.Clear();
                // Each round restarts the app with its own data file, so rounds do not see each
                // other's orders.
                Start(Orders(Order("t", status, "Dispatch", deliveries: deliveries)));
                SignIn("g", "Welcome, Dana");
                // The delivery status is read for the stored most recent order on the next resume.
                var screen = AppDriver.Do("pause", "resume");

                // Compares the expected flag with presence, so both the shown and the hidden cases
                // are checked.
                Assert.Equal(shown, Shows(screen, "Track Order"));
                if (shown)
                {
                    AppDriver.Do("tap Track Order");
                    // Tracking asks for the dispatch summary of the tracked order by its id.
                    Assert.Equal("DispatchSummaryViewModel OrderId=t", _requests.Last());
                }
            }
        }

        [Fact]
        public void RequestWithoutAScreenEndsAtThePresenterWhichShowsIt()
        {
            Start();
            var screen = AppDriver.Do("tap Open menu", "tap Sign In");

            // Sign In asks for a login view model that no page shows, so the presenter shows the
            // request as a toast of the type and parameters. The callback parameter appears by its
            // type name.
            Assert.Contains("toast: LoginViewModel OnResult=System.Action`1[System.Boolean]", screen);
            // The toast line is gone by the next screen read.
            Assert.False(Shows(AppDriver.Do("screen"), "toast: LoginViewModel OnResult=System.Action`1[System.Boolean]"));
        }

        /// <summary>
        /// Resolved on each use, so it follows the container of the latest start.
        /// </summary>
        static ILocationService Location => Mvx.Resolve<ILocationService>();

        [Fact]
        public void LocationIsAskedOnCreateAndTheFirstFixShowsTheClosestRestaurantWhoseTapSetsUpAnOrder()
        {
            Start();
            // Creating the activity asks for fine location, and the service stays off until
            // permission is granted.
            Assert.Contains(Device.FineLocation, Device.PendingPermissionRequests.SelectMany(r => r.Permissions));
            Assert.False(Location.LocationServiceStarted);
            // A basket open from a reorder, back home.
            AppDriver.Reorder("ord-2");
            AppDriver.Do("back");

            // Grants location, then sends a fix close to the only restaurant. Until repeats the
            // actions until its name shows.
            var screen = AppDriver.Until("Selme Vex Harbor Street", "permission location grant", "location 43.657 -70.256");
            Assert.True(Location.LocationServiceStarted);
            Assert.True(Shows(screen, "Selme Vex Harbor Street"));
            // Found once: a later fix does not search again.
            Assert.True(Shows(AppDriver.Do("location 43.6795 -70.2648"), "Selme Vex Harbor Street"));

            AppDriver.Do("tap Selme Vex Harbor Street");
            // Tapping the closest restaurant drops the basket opened by the reorder before asking
            // for order setup there.
            Assert.Null(Mvx.Resolve<IBasketService>().CurrentBasket);
            Assert.Equal("OrderSetupViewModel Mode=Ordering, RestaurantId=1001", _requests.Last());
        }

        [Fact]
        public void ClosestRestaurantWithoutOnlineOrderingOpensItsMenuOrItsInfoPopup()
        {
            // supportsNationalMenu picks the request: true opens the restaurant's menu, false
            // opens its info popup.
            foreach (var (national, request) in new[] { ("true", "VendorMenuViewModel RestaurantId=7"), ("false", "VendorInfoViewModel RestaurantId=7") })
            {
                // A single restaurant without online ordering, at the spot the fix reports.
                Start(@"{ ""restaurants"": [ { ""id"": 7, ""name"": ""Kiosk"", ""latitude"": 43.65, ""longitude"": -70.25, ""supportsOnlineOrdering"": false, ""supportsNationalMenu"": " + national + " } ] }");
                AppDriver.Until("Kiosk", "permission location grant", "location 43.65 -70.25");
                AppDriver.Do("tap Kiosk");
                Assert.Equal(request, _requests.Last());
            }
        }

        [Fact]
        public void DeniedLocationStartsOnlyOnAResumeAfterItIsGrantedAndStopsWhenTheActivityCloses()
        {
            Start();
            AppDriver.Do("permission location deny");
            // A denial leaves the location service off.
            Assert.False(Location.LocationServiceStarted);

            // Granted later in the system settings: the next resume starts the service.
            AppDriver.Do("permission location grant");
            // A grant made outside the app does not start the service by itself.
            Assert.False(Location.LocationServiceStarted);
            AppDriver.Do("pause", "resume");
            Assert.True(Location.LocationServiceStarted);

            // Back on home closes the activity, and closing it stops the service.
            AppDriver.Do("back");
            Assert.Null(Device.CurrentActivity);
            Assert.False(Location.LocationServiceStarted);
        }

        /// <summary>
        /// An analytics engine that records each event as category/action and ignores screen hits,
        /// transactions and basket additions.
        /// </summary>
        sealed class Events : IAnalyticsEngine
        {
            public readonly List<string> Logged = new List<string>();
            public void LogEvent(string category, string action, string label, decimal? value = null) => Logged.Add(category + "/" + action);
            public void LogScreenHit(string name) { }
            public void LogTransaction(OrderStatus order, Basket basket, Restaurant restaurant) { }
            public void LogAddItemToBasket(Basket currentBasket, long productId) { }
        }

        [Fact]
        public void DrawerOpensWithAnEventAndFocusOnTheFirstItemShowsVersionInfoAndBackClosesIt()
        {
            Start();
            var events = new Events();
            // Added after start, so only events from this point on are recorded.
            Mvx.Resolve<IAnalyticsDispatcher>().AddAnalayticsEngine(events);
            // The home page's own first focus has gone by.
            System.Threading.Thread.Sleep(1500);
            AppDriver.Do("screen");

            AppDriver.Do("tap Open menu");
            // Opening the drawer logs exactly one event.
            Assert.Equal(new[] { "MainMenu/Opened" }, events.Logged);
            // Accessibility focus moves to the first row of the main menu list.
            var first = Device.CurrentActivity.FindViewById<ViewGroup>(Resource.Id.MainMenuList).GetChildAt(0);
            Assert.Same(first, Device.AccessibilityFocusedView);

            // Tapping the bottom of the menu reveals version info, a line ending in a newline and
            // "Live". Tapping Live hides it again.
            var screen = AppDriver.Do("tap mainmenu_bottom");
            Assert.Contains(screen, l => l.EndsWith("\nLive"));
            Assert.DoesNotContain(AppDriver.Do("tap Live"), l => l.EndsWith("\nLive"));
            AppDriver.Do("tap mainmenu_bottom");
            // Closing the menu brings back the Open menu button.
            Assert.Contains("<menu> \"Open menu\"", AppDriver.Do("tap Close menu"));
            // Reopening the drawer after a close shows no version info, so the toggle does not
            // carry over.
            Assert.DoesNotContain(AppDriver.Do("tap Open menu"), l => l.EndsWith("\nLive"));
            // With the drawer open, back closes it instead of leaving the activity.
            screen = AppDriver.Do("back");
            Assert.Contains("<menu> \"Open menu\"", screen);
            Assert.NotNull(Device.CurrentActivity);
        }

        [Fact]
        public void BasketItemShowsWhileABasketIsOpenAndOpensIt()
        {
            Start();
            // With no basket open there is no basket item.
            Assert.False(Shows(AppDriver.Do("screen"), "<basket> \"Basket\""));

            // A reorder on an order's details starts the basket; back home.
            AppDriver.Reorder("ord-2");
            var screen = AppDriver.Do("back");
            // Kept so the same line can be checked for absence after the basket closes.
            var basket = screen.Single(l => l.Contains("Basket")).Trim();
            AppDriver.Do("tap Basket");
            Assert.Equal("BasketViewModel", _requests.Last());

            // Closing the basket through the service removes the item on the next screen read.
            Mvx.Resolve<IBasketService>().CloseBasket();
            Assert.DoesNotContain(basket, AppDriver.Do("screen").Select(l => l.Trim()));
        }

        [Fact]
        public void BeforeAndroid6TheDeprecationWarningShowsOnceByItselfAndAlwaysFromItsMenuItem()
        {
            // SdkInt is device state that later starts read, so the original value is restored in
            // finally even when an assertion fails.
            var sdk = Device.SdkInt;
            // API level 22 is below Android 6, which is API 23.
            Device.SdkInt = 22;
            try
            {
                var screen = Start();
                Assert.Contains("--- dialog ---", screen);
                // After OK, a pause and resume does not show the warning again.
                Assert.DoesNotContain("--- dialog ---", AppDriver.Do("tap OK", "pause", "resume"));
                // The shown flag is kept in the activity's private shared preferences, which is
                // what makes the warning show once.
                Assert.True(Device.CurrentActivity.GetSharedPreferences("VersionDeprecationPrefs", Android.Content.FileCreationMode.Private).GetBoolean("LollipopWarningShown", false));

                // The menu item shows the message each time it is tapped.
                screen = AppDriver.Do("tap Update Needed");
                Assert.Contains("This version of the app will stop working soon. Please update it from the Play Store.", screen.Select(l => l.Trim()));
            }
            finally
            {
                Device.SdkInt = sdk;
            }
            // With the original SDK level a new start shows no warning.
            Assert.DoesNotContain("--- dialog ---", Start());
        }

        [Fact]
        public void BackIsBlockedBehindABlockingModalClosesAPopupWhileTheMainContainerIsHiddenFromAccessibility()
        {
            Start();
            // The main container whose accessibility importance tracks modals.
            var main = Device.CurrentActivity.FindViewById(Resource.Id.MainAppContainer);
            var loading = Mvx.Resolve<ILoadingIndicatorDisplay>();

            // A view model's safe operation shows the blocking loading indicator.
            loading.ShowIndicator(null);
            // While the blocking indicator is up, back does not close the activity.
            AppDriver.Do("back");
            Assert.NotNull(Device.CurrentActivity);
            // Hiding descendants keeps accessibility services away from the content behind the
            // modal.
            Assert.Equal(ImportantForAccessibility.NoHideDescendants, main.ImportantForAccessibility);
            loading.HideIndicator();
            // Reading the screen lets the hide take effect before the check.
            AppDriver.Do("screen");
            Assert.Equal(ImportantForAccessibility.Auto, main.ImportantForAccessibility);

            // A restaurant's menu opens one of its categories as a popup.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new PopupViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 10)));
            // Waits until the category's product shows in the popup.
            var screen = AppDriver.Until("Harvest Bowl");
            Assert.Equal(ImportantForAccessibility.NoHideDescendants, main.ImportantForAccessibility);

            // Back closes the popup only: the activity stays and the container is visible to
            // accessibility again.
            screen = AppDriver.Do("back");
            Assert.False(Shows(screen, "Harvest Bowl"));
            Assert.Equal(ImportantForAccessibility.Auto, main.ImportantForAccessibility);
            Assert.NotNull(Device.CurrentActivity);
        }

        [Fact]
        public void WithAPageStackedTheNavigationButtonGoesBackAndTheDrawerStaysLocked()
        {
            Start();
            // The drawer is opened first so the check below shows the stacked page closes it.
            AppDriver.Do("tap Open menu");
            // A page opened from the menu stacks over home and locks the drawer closed.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(CategoryViewModel), new CategoryViewModel.NavigationParameters(1001, 11)));
            var screen = AppDriver.Until("Iced Tea");
            // The stacked page shows no drawer items.
            Assert.False(Shows(screen, "Find Locations"));

            // Finds the line with the back arrow and taps the label quoted on it, so the test does
            // not depend on that label's text.
            screen = AppDriver.Do("tap " + screen.First(l => l.Contains("<arrow_back>")).Trim().Split('"')[1]);
            Assert.False(Shows(screen, "Iced Tea"));
            // Home shows again with the drawer still closed.
            Assert.True(Shows(screen, "Start new order") && !Shows(screen, "Find Locations"));
        }

        [Fact]
        public void ConfiguredItemsAskForTheirScreens()
        {
            Start();
            // Each item is tapped from a freshly opened menu, then back returns home. StartsWith
            // allows requests that carry further parameters.
            foreach (var (item, request) in new[] { ("Find Locations", "FindLocationsViewModel Mode=PickUp"), ("Feedback", "FeedbackTargetViewModel"), ("Privacy & Agreements", "SubMenuViewModel Title=Privacy & Agreements") })
            {
                AppDriver.Do("tap Open menu", "tap " + item, "back");
                Assert.StartsWith(request, _requests.Last());
            }
            // The home button asks for the same location search as the menu item.
            AppDriver.Do("tap Start new order");
            Assert.Equal("FindLocationsViewModel Mode=PickUp", _requests.Last());
        }
    }
}
