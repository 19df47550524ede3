/*
 * Tests AppCore view models, services and converters without a device. The constructor fills a
 * fresh Mvx container with an in-memory API built from the JSON below, a recording view
 * dispatcher, a dictionary store, JSON texts, and proxies for configuration, permissions, logging
 * and analytics. View model work runs as named safe operations, so tests call Completed before
 * starting one and then await its result. The recorded requests, events and errors are the lists
 * the tests assert on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AppCore;
using AppCore.Configuration;
using AppCore.Converters;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Logging;
using AppCore.Services;
using AppCore.ViewModels;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.Checkout;
using AppCore.ViewModels.User;
using AppCore.ViewModels.Vendor;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Plugins.Location;
using MvvmCross.Plugins.Messenger;
using OloApiClient;
using OloApiClient.Entities;
using Plugin.Permissions.Abstractions;
using Xunit;
using StoreKey = AppCore.Data.Entities.KeyValuePair.StoreKey;

namespace Tests
{
    /// <summary>
    /// Shares the Mvx collection with the UI tests, since both reset the same static container.
    /// </summary>
    [Collection("Mvx")]
    public class AppCoreUiModelsTests
    {
        /// <summary>
        /// Three restaurants at growing distances north of one point, the first with a menu, and
        /// three orders in different states, one of them a guest order.
        /// </summary>
        const string Data = @"{
          ""restaurants"": [
            { ""id"": 1, ""name"": ""Harbor"", ""latitude"": 40.0, ""longitude"": -75.0, ""supportsOnlineOrdering"": true, ""supportsManualFire"": true,
              ""menu"": [ { ""id"": 10, ""name"": ""Mains"", ""products"": [ { ""id"": 100, ""name"": ""Soup"", ""cost"": 4.5 } ] } ] },
            { ""id"": 2, ""name"": ""Hill"", ""latitude"": 40.1, ""longitude"": -75.0 },
            { ""id"": 3, ""name"": ""Far"", ""latitude"": 45.0, ""longitude"": -75.0 } ],
          ""orders"": [
            { ""id"": ""1"", ""oloId"": ""olo-1"", ""vendorId"": 1, ""status"": ""Pending"", ""deliveryMode"": ""Curbside"", ""userEmail"": ""ada@example.test"",
              ""products"": [ { ""productId"": 100, ""quantity"": 2 } ] },
            { ""id"": ""2"", ""oloId"": ""olo-2"", ""vendorId"": 1, ""status"": ""InProgress"", ""userEmail"": ""ada@example.test"" },
            { ""id"": ""3"", ""oloId"": ""olo-3"", ""vendorId"": 1, ""status"": ""Completed"", ""isGuestOrder"": true,
              ""contactFirstName"": ""Bea"", ""contactLastName"": ""Cole"", ""contactEmail"": ""bea@example.test"" } ] }";

        readonly List<MvxViewModelRequest> _requests = new List<MvxViewModelRequest>();
        readonly Fake<IPermissionsService> _permissions = new Fake<IPermissionsService>();
        readonly Fake<IAppConfiguration> _config = new Fake<IAppConfiguration>();
        readonly List<IMenuItem> _mainMenuItems = new List<IMenuItem>();
        readonly List<string> _events = new List<string>();
        readonly List<Exception> _errors = new List<Exception>();

        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each test and rebuilds every
        /// registration from scratch.
        /// </summary>
        public AppCoreUiModelsTests()
        {
            // Invariant culture fixes number formatting, for example the "0.0 miles away" text.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Mvx.Reset();
            Mvx.RegisterSingleton(new OloApi(OloApiServer.FromJson(Data)));
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessenger());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new Dispatcher(_requests));
            Mvx.RegisterSingleton<IMvxTextProvider>(new MvxJsonTextProvider(Path.Combine(AppContext.BaseDirectory, "Resources", "Texts.json")));
            Mvx.RegisterSingleton<IMvxLanguageBinder>(new MvxLanguageBinder());
            Mvx.RegisterSingleton<IKeyValueStore>(new MemoryStore());
            // These are built on first resolve, so a test can still register other singletons
            // before the services are created.
            Mvx.LazyConstructAndRegisterSingleton<IUserService, UserService>();
            Mvx.LazyConstructAndRegisterSingleton<IBasketService, BasketService>();
            Mvx.LazyConstructAndRegisterSingleton<ISearchService, SearchService>();
            Mvx.LazyConstructAndRegisterSingleton<IStateManager, StateManager>();
            // The lambda returns the same list each time, so items a test adds before building the
            // menu appear in it.
            _config.Returns["MainMenuItems"] = _ => _mainMenuItems;
            Mvx.RegisterSingleton(_config.Object);
            var logger = new Fake<ILogger>();
            // Every logged error is kept through its first argument, the exception, so tests can
            // assert on it.
            logger.Returns["Error"] = args => { _errors.Add((Exception)args[0]); return null; };
            Mvx.RegisterSingleton(logger.Object);
            var analytics = new AnalyticsDispatcher();
            var engine = new Fake<IAnalyticsEngine>();
            // Events are kept as first/second argument, for example LoginView/LoadedFromMainMenu.
            engine.Returns["LogEvent"] = args => { _events.Add(args[0] + "/" + args[1]); return null; };
            analytics.AddAnalayticsEngine(engine.Object);
            Mvx.RegisterSingleton<IAnalyticsDispatcher>(analytics);
            Mvx.RegisterSingleton(_permissions.Object);
        }

        /// <summary>
        /// Builds an order details view model and waits until its Init operation reports success
        /// for the given order id.
        /// </summary>
        static async Task<OrderDetailsViewModel> Details(string orderId)
        {
            var details = Mvx.IocConstruct<OrderDetailsViewModel>();
            // The waiter is attached before Init so that a completion raised during the call is
            // not missed.
            var loaded = Completed(details, "Init");
            details.Init(new OrderDetailsViewModel.NavigationParameters(orderId));
            Assert.True((await loaded).Successful);
            return details;
        }

        static async Task<bool> Run(OrderDisplayViewModelBase viewModel, System.Windows.Input.ICommand command, string operation)
        {
            var done = Completed(viewModel, operation);
            command.Execute(null);
            return (await done).Successful;
        }

        static Task<ViewModelBase.SafeOperationCompletedEventArgs> Completed(ViewModelBase viewModel, string name)
        {
            var done = new TaskCompletionSource<ViewModelBase.SafeOperationCompletedEventArgs>();
            // Only the named operation completes the task; TrySetResult lets later completions of
            // the same name pass without throwing.
            viewModel.SafeOperationCompleted += (s, e) => { if (e.PropertyName == name) done.TrySetResult(e); };
            // A completion that never comes fails the test with a timeout after ten seconds
            // instead of hanging it.
            return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task CancellingAPendingOrderCancelsItOnTheServerAndInTheStoredRecentOrder()
        {
            var details = await Details("1");
            // The order is stored as most recent first, so the test can see that cancelling also
            // updates the stored copy.
            Mvx.Resolve<IKeyValueStore>().Store(StoreKey.MostRecentOrder, details.Order);

            Assert.True(await Run(details, details.CancelOrderCommand, "IsCancellingOrder"));

            Assert.Equal(OrderState.Cancelled, details.Order.Status);
            Assert.Equal(OrderState.Cancelled, (await Mvx.Resolve<IUserService>().GetOrder("1")).Status);
            Assert.Equal(OrderState.Cancelled, Mvx.Resolve<IKeyValueStore>().Get<OrderStatus>(StoreKey.MostRecentOrder).Status);
        }

        [Fact]
        public async Task ASuccessfulCheckInEndsTheOrdersPendingCheckIn()
        {
            // Order 1 uses the curbside delivery mode configured here, and SupportsCurbside is
            // true under these settings.
            _config.Returns["CurbsideSupportedHandoffModes"] = _ => new List<DeliveryMode> { DeliveryMode.Curbside };
            _config.Returns["CurbsideTrackingProvider"] = _ => CurbsideTrackingProvider.FlyBuy;
            _permissions.Returns["PermissionDeniedAsync"] = _ => Task.FromResult(true);
            var details = await Details("1");
            Assert.True(details.SupportsCurbside);

            await details.AddOrderIdPendingCheckIn();
            Assert.True(details.IsPendingCheckIn);
            // A failed check-in keeps the order pending; only a successful one removes it from the
            // state manager's list.
            await details.HandleCheckInStatus(false);
            Assert.True(details.IsPendingCheckIn);
            await details.HandleCheckInStatus(true);

            Assert.False(details.IsPendingCheckIn);
            Assert.Empty(details.StateManager.OrderIdsPendingCheckIn);
        }

        [Fact]
        public void DispatchStepIconsAreShippedDrawables()
        {
            var converter = new DispatchStateIconPathValueConverter();
            // The step passed as the converter parameter may be the enum value or its name as
            // text.
            string Icon(DeliveryState state, object step) =>
                (string)converter.Convert(new DispatchStatusViewModel(new Delivery { Status = state }), typeof(object), step, null);

            // While the order is in progress, the prepare step shows completed, pickup shows
            // current and delivery shows inactive.
            Assert.Equal(new[] { "state_completed.png", "state_current.png", "state_inactive.png" },
                new object[] { DispatchProgressStep.Prepare, "Pickup", DispatchProgressStep.Delivery }.Select(step => Icon(DeliveryState.InProgress, step)));
            Assert.Equal("state_cancel.png", Icon(DeliveryState.Cancelled, "Delivery"));
            // A cancelled or delivered order shows that end state on the delivery step.
            Assert.Equal("state_completed.png", Icon(DeliveryState.Delivered, "Delivery"));

            // Each icon the converter names must exist as a drawable in the Android project, which
            // is found from this test file's location.
            var drawables = Path.Combine(Root(), "003_AppCoreUIDroid", "Resources", "drawable");
            foreach (var icon in new[] { "state_cancel.png", "state_completed.png", "state_current.png", "state_inactive.png" })
                Assert.True(File.Exists(Path.Combine(drawables, icon)), icon);
        }

        [Fact]
        public async Task SearchByAddressFindsNearbyRestaurantsNearestFirst()
        {
            // The geocoder gives one point for a single exact address and no coordinates for any
            // other text.
            var geocoder = new Fake<IGeocoder>();
            geocoder.Returns["GeocodeAddress"] = args => Task.FromResult<IEnumerable<MvxCoordinates>>(
                (string)args[0] == "Harbor Road" ? new[] { new MvxCoordinates { Latitude = 40.09, Longitude = -75.0 } } : new MvxCoordinates[0]);
            Mvx.RegisterSingleton(geocoder.Object);
            var find = Mvx.IocConstruct<FindLocationsViewModel>();

            // The trailing space is trimmed before geocoding, because the geocoder matches only
            // the exact text.
            find.Address = "Harbor Road ";
            var searched = Completed(find, nameof(find.SearchByAddressCommand));
            find.SearchByAddressCommand.Execute(null);
            Assert.True((await searched).Successful);
            // The point lies 0.01 degrees from the second restaurant and 0.09 from the first, so
            // the second comes first; the third, about five degrees away, is not nearby.
            Assert.Equal(new[] { "Hill", "Harbor" }, find.Restaurants.Select(r => r.Name));

            find.Address = "Nowhere";
            searched = Completed(find, nameof(find.SearchByAddressCommand));
            find.SearchByAddressCommand.Execute(null);
            await searched;
            // An address with no coordinates leaves the list empty.
            Assert.Empty(find.Restaurants);
        }

        [Fact]
        public async Task SearchNearTheDeviceWaitsForTheFirstFix()
        {
            _permissions.Returns["PermissionGrantedAsync"] = _ => Task.FromResult(true);
            var watcher = new Watcher();
            // The service gets the hand-driven watcher, so a location arrives only when the test
            // calls Fix.
            Mvx.RegisterSingleton<ILocationService>(new LocationService(watcher, _permissions.Object, false));
            var find = Mvx.IocConstruct<FindLocationsViewModel>();
            var searched = Completed(find, nameof(find.SearchByLocationCommand));

            find.Start();
            // Starting the view model begins a location search, which waits while there is no fix
            // yet.
            Assert.True(find.IsSearchingByLocation);
            // The fix sits on the first restaurant, so it sorts first and the far one is left out.
            watcher.Fix(40.0, -75.0);

            Assert.True((await searched).Successful);
            Assert.False(find.IsSearchingByLocation);
            Assert.Equal(new[] { "Harbor", "Hill" }, find.Restaurants.Select(r => r.Name));
        }

        [Fact]
        public async Task RestaurantTextsGiveAddressAndWhatItOffers()
        {
            // The restaurant nearest that point is the first one, and the search point is its own
            // location.
            var harbor = (await Mvx.Resolve<ISearchService>().GetRestaurantsNear(40.0, -75.0)).First();
            harbor.StreetAddress = "1 Quay St";
            harbor.City = "Lewes";
            harbor.State = "DE";
            harbor.ExternalReference = "site-1";
            var attributes = new VendorAttributesValueConverter(_config.Object, Mvx.Resolve<IMvxLanguageBinder>());

            // The street goes on one line, and city and state, comma separated, go on the next.
            Assert.Equal("1 Quay St\nLewes, DE", new RestaurantAddressValueConverter().Convert(harbor, typeof(string), null, null));
            // With the search at the restaurant's own position, the distance line reads 0.0 miles.
            Assert.Equal("0.0 miles away\nOnline ordering\nCheck in when you arrive", attributes.Convert(harbor, typeof(string), null, null));
            // The converter reads the configuration on each call, so a provider set after
            // construction adds curbside pickup.
            _config.Returns["CurbsideTrackingProvider"] = _ => CurbsideTrackingProvider.FlyBuy;
            Assert.Contains("Curbside pickup", (string)attributes.Convert(harbor, typeof(string), null, null));
        }

        [Fact]
        public void LoginItemLogsAndAsksForLogin()
        {
            var menu = Mvx.IocConstruct<MainMenuViewModel>();

            // With no configured items the menu still holds exactly one item, the login item,
            // which both logs an analytics event and requests the login view.
            menu.MenuItemSelectedCommand.Execute(menu.MenuItems.Single());

            Assert.Equal(typeof(LoginViewModel), _requests.Single().ViewModelType);
            Assert.Equal(new[] { "LoginView/LoadedFromMainMenu" }, _events);
        }

        [Fact]
        public void ItemsTheMenuCannotShowGoToUnhandledMenuItem()
        {
            // The menu cannot show an image flipper item itself, so the item is raised through
            // UnhandledMenuItem and nothing is dispatched.
            var flipper = new ImageFlipperMenuItem("Gallery", "menu_gallery.png", new[] { "a.png" });
            _mainMenuItems.Add(flipper);
            var menu = Mvx.IocConstruct<MainMenuViewModel>();
            IMenuItem unhandled = null;
            menu.UnhandledMenuItem += (s, item) => unhandled = item;

            menu.MenuItemSelectedCommand.Execute(flipper);

            Assert.Same(flipper, unhandled);
            Assert.Empty(_requests);
        }

        [Fact]
        public async Task FailedSafeOperationIsLoggedAndReportedUnsuccessful()
        {
            var details = Mvx.IocConstruct<OrderDetailsViewModel>();
            var loaded = Completed(details, "Init");

            // The API throws for an order id the data lacks; the safe operation logs that
            // exception and completes unsuccessfully instead of throwing to the caller.
            details.Init(new OrderDetailsViewModel.NavigationParameters("missing"));

            Assert.False((await loaded).Successful);
            Assert.IsType<OloApiException>(Assert.Single(_errors));
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path, and going up two directories reaches
        /// the folder holding the Android project.
        /// </summary>
        static string Root([System.Runtime.CompilerServices.CallerFilePath] string path = null) => Path.GetDirectoryName(Path.GetDirectoryName(path));

        // An interface whose members answer defaults (completed tasks for async ones) unless Returns names them.
        public class Fake<T> where T : class
        {
            public readonly Dictionary<string, Func<object[], object>> Returns = new Dictionary<string, Func<object[], object>>();
            public readonly T Object;

            public Fake()
            {
                // DispatchProxy.Create needs an interface for T and a non-sealed Proxy with a
                // parameterless constructor; every call on Object then goes to Answer.
                Object = DispatchProxy.Create<T, Proxy>();
                ((Proxy)(object)Object).Answer = Answer;
            }

            object Answer(MethodInfo method, object[] args)
            {
                // Only getters lose their prefix, so a property getter such as MainMenuItems
                // matches its plain name while setters keep set_.
                var name = method.Name.StartsWith("get_") ? method.Name.Substring(4) : method.Name;
                if (Returns.TryGetValue(name, out var answer))
                    return answer(args);
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                // For Task<T> the result is built by reflection, and passing null gives null for
                // reference results and the default for value types.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                    return typeof(Task).GetMethod(nameof(Task.FromResult)).MakeGenericMethod(type.GetGenericArguments()).Invoke(null, new object[] { null });
                // Other value types get their default, and void or reference returns get null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        public class Proxy : DispatchProxy
        {
            public Func<MethodInfo, object[], object> Answer;
            protected override object Invoke(MethodInfo method, object[] args) => Answer(method, args);
        }

        /// <summary>
        /// Records each request instead of showing a view, so tests can check which view model was
        /// asked for.
        /// </summary>
        sealed class Dispatcher : IMvxViewDispatcher
        {
            readonly List<MvxViewModelRequest> _requests;
            public Dispatcher(List<MvxViewModelRequest> requests) => _requests = requests;
            public bool ShowViewModel(MvxViewModelRequest request) { _requests.Add(request); return true; }
        }

        /// <summary>
        /// A missing key reads as default(T), and storing under an existing key replaces its value.
        /// </summary>
        sealed class MemoryStore : IKeyValueStore
        {
            readonly Dictionary<StoreKey, object> _values = new Dictionary<StoreKey, object>();
            public T Get<T>(StoreKey key) => _values.TryGetValue(key, out var value) ? (T)value : default(T);
            public void Store<T>(StoreKey key, T value) => _values[key] = value;
            public void Remove(StoreKey key) => _values.Remove(key);
        }

        /// <summary>
        /// Start and stop do nothing, so locations reach listeners only through Fix.
        /// </summary>
        sealed class Watcher : MvxLocationWatcher
        {
            public void Fix(double latitude, double longitude) =>
                SendLocation(new MvxGeoLocation { Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude } });
            protected override void PlatformSpecificStart(MvxLocationOptions options) { }
            protected override void PlatformSpecificStop() { }
        }
    }
}
