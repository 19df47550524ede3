using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AppCore;
using AppCore.Configuration;
using AppCore.Data.Entities;
using AppCore.Data.Repositories;
using AppCore.Logging;
using AppCore.Services;
using AppCore.ViewModels;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.Checkout;
using AppCore.ViewModels.User;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Plugins.Location;
using MvvmCross.Plugins.Messenger;
using OloApiClient;
using OloApiClient.Entities;
using Plugin.Permissions.Abstractions;
using Xunit;
using Environment = AppCore.Configuration.Environment;
using StoreKey = AppCore.Data.Entities.KeyValuePair.StoreKey;

namespace Tests
{
    // Every test that uses the static Mvx container runs in the "Mvx" collection, one at a time.
    [Collection("Mvx")]
    public class AppCoreViewModelTests
    {
        const string User = @"{ ""firstName"": ""Ada"", ""lastName"": ""Byron"", ""emailAddress"": ""ada@example.test"", ""password"": ""pw"" }";

        readonly List<MvxViewModelRequest> _requests = new List<MvxViewModelRequest>();
        readonly List<Exception> _errors = new List<Exception>();
        readonly List<string> _events = new List<string>();
        readonly Permissions _permissions = new Permissions();
        readonly Watcher _watcher = new Watcher();
        readonly Config _config = new Config();

        // Builds the container the way the app's setup does, over an ordering API seeded with json.
        void Start(string json)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Mvx.Reset();
            Mvx.RegisterSingleton(new OloApi(OloApiServer.FromJson(json)));
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessenger());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new Dispatcher(_requests));
            Mvx.RegisterSingleton<IMvxTextProvider>(new MvxJsonTextProvider(Path.Combine(AppContext.BaseDirectory, "Resources", "Texts.json")));
            Mvx.RegisterSingleton<IMvxLanguageBinder>(new MvxLanguageBinder());
            Mvx.RegisterSingleton<IKeyValueStore>(new MemoryStore());
            Mvx.LazyConstructAndRegisterSingleton<IUserService, UserService>();
            Mvx.LazyConstructAndRegisterSingleton<IBasketService, BasketService>();
            Mvx.LazyConstructAndRegisterSingleton<ISearchService, SearchService>();
            Mvx.LazyConstructAndRegisterSingleton<IStateManager, StateManager>();
            Mvx.RegisterSingleton<IAppConfiguration>(_config);
            Mvx.RegisterSingleton<ILogger>(new Logger(_errors));
            var analytics = new AnalyticsDispatcher();
            analytics.AddAnalayticsEngine(new Analytics(_events));
            Mvx.RegisterSingleton<IAnalyticsDispatcher>(analytics);
            Mvx.RegisterSingleton<IPermissionsService>(_permissions);
            Mvx.RegisterSingleton<ILocationService>(new LocationService(_watcher, _permissions, false));
        }

        static string Orders(params string[] orders) =>
            @"{ ""restaurants"": [ { ""id"": 1, ""name"": ""Harbor"" } ], ""users"": [" + User + @"], ""orders"": [" + string.Join(",", orders) + "] }";

        static string Order(string id, string status, string mode = "Pickup", string deliveries = "null") =>
            $@"{{ ""id"": ""{id}"", ""oloId"": ""olo-{id}"", ""vendorId"": 1, ""status"": ""{status}"", ""deliveryMode"": ""{mode}"",
                 ""timePlaced"": ""2026-12-13T17:30:00"", ""userEmail"": ""ada@example.test"", ""deliveries"": {deliveries} }}";

        async Task<HomeViewModel> ResumedHome()
        {
            await Mvx.Resolve<IUserService>().SignIn("ada@example.test", "pw");
            var home = Mvx.IocConstruct<HomeViewModel>();
            await Resume(home);
            return home;
        }

        // OnResume starts the most-recent-order refresh; its safe operation reports when it is done.
        static async Task Resume(HomeViewModel home)
        {
            var done = Completed(home, "UpdateMostRecentOrder");
            home.OnResume();
            Assert.True((await done).Successful);
        }

        static Task<ViewModelBase.SafeOperationCompletedEventArgs> Completed(ViewModelBase viewModel, string name)
        {
            var done = new TaskCompletionSource<ViewModelBase.SafeOperationCompletedEventArgs>();
            viewModel.SafeOperationCompleted += (s, e) => { if (e.PropertyName == name) done.TrySetResult(e); };
            return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        static async Task Eventually(Func<bool> condition)
        {
            for (var i = 0; i < 250 && !condition(); i++)
                await Task.Delay(20);
            Assert.True(condition());
        }

        static ViewModelCommandMenuItem Item(MenuViewModelBase viewModel, string text) =>
            viewModel.MenuItems.OfType<ViewModelCommandMenuItem>().SingleOrDefault(item => item.Text == text);

        [Fact]
        public async Task TwoInProgressOrdersShowPluralPendingItemThatOpensFilteredRecentOrders()
        {
            Start(Orders(Order("1", "InProgress"), Order("2", "InProgress"), Order("3", "Completed")));
            var home = await ResumedHome();

            var pending = Item(home, "Pending Orders");
            Assert.NotNull(pending);
            home.MenuItemSelectedCommand.Execute(pending);

            var parameters = Assert.IsType<RecentOrdersViewModel.NavigationParameters>(_requests.Single().ParameterValuesObject);
            Assert.True(parameters.FilterByState);
            Assert.Equal(OrderState.InProgress, parameters.State);
        }

        [Fact]
        public async Task OneInProgressOrderShowsSingularPendingItemThatOpensItsDetails()
        {
            Start(Orders(Order("1", "Completed"), Order("2", "InProgress")));
            var home = await ResumedHome();

            var pending = Item(home, "Pending Order");
            Assert.Equal("Harbor - 5:30 PM", pending.DetailText);
            home.MenuItemSelectedCommand.Execute(pending);

            Assert.Equal(typeof(OrderDetailsViewModel), _requests.Single().ViewModelType);
            Assert.Equal("2", ((OrderDetailsViewModel.NavigationParameters)_requests.Single().ParameterValuesObject).OrderId);
        }

        [Fact]
        public async Task DispatchOrderKeepsTrackItemUntilEveryDeliveryIsDeliveredOrCancelled()
        {
            Start(Orders(Order("7", "Pending", "Dispatch", @"[ { ""id"": ""d1"", ""status"": ""Delivered"" }, { ""id"": ""d2"", ""status"": ""InProgress"" } ]")));
            // The first resume stores the most recent order; the next ones read its deliveries.
            var home = await ResumedHome();
            await Resume(home);
            await Eventually(() => Item(home, "Track Order") != null);

            await Mvx.Resolve<IUserService>().CancelOrder("7");
            await Resume(home);
            await Eventually(() => Item(home, "Track Order") == null);
            await Task.Delay(100);
            Assert.Null(Item(home, "Track Order"));
        }

        [Fact]
        public async Task FlyBuyDeepLinkClaimsTheOrderWhichThenWaitsForCheckIn()
        {
            Start(Orders(Order("5", "Pending", "Curbside")));
            _config.CurbsideTrackingProvider = CurbsideTrackingProvider.FlyBuy;
            _permissions.Status = PermissionStatus.Denied;
            Mvx.RegisterSingleton<IFlyBuyService>(new FlyBuy());
            var home = await ResumedHome();
            Assert.Null(Item(home, "Pending Order"));
            var state = Mvx.Resolve<IStateManager>();
            var refreshed = Completed(home, "UpdateMostRecentOrder");

            state.DeepLinkUrl = "https://FlyBuy.Links.Example/r/ABC";
            home.HandleDeepLinkCommand.Execute(null);

            Assert.True((await refreshed).Successful);
            Assert.NotNull(Item(home, "Pending Order"));
            Assert.Equal(("token-ABC", null), (state.FlyBuyCustomerToken, state.DeepLinkUrl));
        }

        [Fact]
        public async Task LocationFixPicksNearestRestaurantWhoseTapClosesBasketAndAsksForOrderSetup()
        {
            Start(@"{ ""restaurants"": [
                { ""id"": 1, ""name"": ""Far"", ""latitude"": 43.70, ""longitude"": -70.30, ""supportsOnlineOrdering"": true },
                { ""id"": 2, ""name"": ""Near"", ""latitude"": 43.66, ""longitude"": -70.26, ""supportsOnlineOrdering"": true } ] }");
            var basketService = Mvx.Resolve<IBasketService>();
            await basketService.StartBasket(1, OrderMode.PickUp);
            var home = Mvx.IocConstruct<HomeViewModel>();
            home.Init();
            var located = Completed(home, "UpdateClosestLocation");

            home.StartLocationServiceCommand.Execute(true);
            _watcher.Fix(43.6561, -70.2553);
            Assert.True((await located).Successful);
            Assert.Equal(2, home.ClosestLocation.Id);

            home.ShowClosestLocationCommand.Execute(null);
            Assert.Null(basketService.CurrentBasket);
            var setup = Assert.IsType<OrderSetupViewModel.NavigationParameters>(_requests.Single().ParameterValuesObject);
            Assert.Equal((OrderMode.Ordering, 2L), (setup.Mode, setup.RestaurantId));
        }

        [Fact]
        public async Task SignedInUserSeesProfileItemAndNotLoginItem()
        {
            Start(Orders());
            _config.MainMenuItems.Add(new RecentOrdersMenuItem("Your recent orders", "menu_recentorders.png"));
            var menu = Mvx.IocConstruct<MainMenuViewModel>();
            Assert.Equal(new[] { "Sign In" }, menu.MenuItems.Select(item => item.Text));

            var changes = new List<string>();
            menu.PropertyChanged += (s, e) => changes.Add(e.PropertyName);
            await Mvx.Resolve<IUserService>().SignIn("ada@example.test", "pw");

            Assert.Equal(new[] { "Ada Byron", "Your recent orders" }, menu.MenuItems.Select(item => item.Text));
            Assert.Equal("Profile & Settings", ((ViewModelCommandMenuItem)menu.MenuItems[0]).DetailText);
            Assert.Contains(nameof(menu.CurrentUser), changes);
            menu.MenuItemSelectedCommand.Execute(menu.MenuItems[0]);
            Assert.Equal(typeof(UserMenuViewModel), _requests.Single().ViewModelType);
        }

        [Fact]
        public void LoginItemLogsAndAsksForLogin()
        {
            Start(Orders());
            var menu = Mvx.IocConstruct<MainMenuViewModel>();

            menu.MenuItemSelectedCommand.Execute(menu.MenuItems.Single());

            Assert.Equal(typeof(LoginViewModel), _requests.Single().ViewModelType);
            Assert.Equal(new[] { "LoginView/LoadedFromMainMenu" }, _events);
        }

        [Fact]
        public void VersionInfoToggles()
        {
            Start(Orders());
            var menu = Mvx.IocConstruct<MainMenuViewModel>();
            Assert.Equal("v1.0\nLive", menu.VersionInfo);

            menu.ToggleShowsVersionInfoCommand.Execute(null);
            Assert.True(menu.ShowsVersionInfo);
            menu.ToggleShowsVersionInfoCommand.Execute(null);
            Assert.False(menu.ShowsVersionInfo);
        }

        [Fact]
        public void ItemsTheMenuCannotShowGoToUnhandledMenuItem()
        {
            Start(Orders());
            var flipper = new ImageFlipperMenuItem("Gallery", "menu_gallery.png", new[] { "a.png" });
            _config.MainMenuItems.Add(flipper);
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
            Start(Orders());
            var details = Mvx.IocConstruct<OrderDetailsViewModel>();
            var loaded = Completed(details, "Init");

            details.Init(new OrderDetailsViewModel.NavigationParameters("missing"));

            Assert.False((await loaded).Successful);
            Assert.IsType<OloApiException>(Assert.Single(_errors));
        }

        sealed class Dispatcher : IMvxViewDispatcher
        {
            readonly List<MvxViewModelRequest> _requests;
            public Dispatcher(List<MvxViewModelRequest> requests) => _requests = requests;
            public bool ShowViewModel(MvxViewModelRequest request) { _requests.Add(request); return true; }
        }

        sealed class MemoryStore : IKeyValueStore
        {
            readonly Dictionary<StoreKey, object> _values = new Dictionary<StoreKey, object>();
            public T Get<T>(StoreKey key) => _values.TryGetValue(key, out var value) ? (T)value : default(T);
            public void Store<T>(StoreKey key, T value) => _values[key] = value;
            public void Remove(StoreKey key) => _values.Remove(key);
        }

        sealed class Logger : ILogger
        {
            readonly List<Exception> _errors;
            public Logger(List<Exception> errors) => _errors = errors;
            public void Error(Exception ex, IDictionary customData = null) => _errors.Add(ex);
            public void Trace(string message) { }
        }

        sealed class Analytics : IAnalyticsEngine
        {
            readonly List<string> _events;
            public Analytics(List<string> events) => _events = events;
            public void LogTransaction(OrderStatus order, Basket basket, Restaurant restaurant) { }
            public void LogAddItemToBasket(Basket currentBasket, long productId) { }
            public void LogScreenHit(string name) { }
            public void LogEvent(string category, string action, string label, decimal? value = null) => _events.Add(category + "/" + action);
        }

        sealed class Permissions : IPermissionsService
        {
            public PermissionStatus Status = PermissionStatus.Granted;
            public Task<PermissionStatus> GetPermissionStatusAsync(Permission permission) => Task.FromResult(Status);
            public Task<bool> PermissionGrantedAsync(Permission permission) => Task.FromResult(Status == PermissionStatus.Granted);
            public Task<bool> PermissionDeniedAsync(Permission permission) => Task.FromResult(Status == PermissionStatus.Denied);
            public Task<bool> RequestPermissionAsync(Permission permission, string title = null, string message = null) => PermissionGrantedAsync(permission);
            public Task<bool> DisplayAppSettingsPromptAsync(Permission permission, string title, string message) => Task.FromResult(false);
            public Task<bool> ShouldRequestPermissionAsync(Permission permission) => Task.FromResult(Status != PermissionStatus.Granted);
        }

        sealed class FlyBuy : IFlyBuyService
        {
            public Task<FlyBuyOrderRedemptionPayload> ClaimRedemptionCodeAsync(string redemptionCode, string customerToken) =>
                Task.FromResult(new FlyBuyOrderRedemptionPayload { FlyBuyCustomerToken = "token-" + redemptionCode, OrderId = "olo-5" });
            public void OnMessageReceived<T>(T data) { }
            public void OnNewPushToken<T>(T token) { }
            public Task FetchOrdersAsync(string customerToken) => Task.CompletedTask;
        }

        sealed class Watcher : MvxLocationWatcher
        {
            public void Fix(double latitude, double longitude) =>
                SendLocation(new MvxGeoLocation { Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude } });
            protected override void PlatformSpecificStart(MvxLocationOptions options) { }
            protected override void PlatformSpecificStop() { }
        }

        sealed class Config : IAppConfiguration
        {
            public Environment CurrentEnvironment => Environment.Live;
            public EnvironmentKeys Keys => new EnvironmentKeys("test");
            public string ApplicationName => "Test";
            public string ApplicationVersion => "1.0";
            public string DeviceId => "device";
            public string StoreNamePrefix => "Test";
            public IList<IMenuItem> MainMenuItems { get; } = new List<IMenuItem>();
            public IList<IMenuItem> HomeMenuItems { get; } = new List<IMenuItem>();
            public List<AuthenticationProvider> AuthenticationProviders => new List<AuthenticationProvider> { AuthenticationProvider.Native };
            public LevelUpConfiguration LevelUpConfiguration => null;
            public bool PrimarilyOrderingEnabled => true;
            public string FeedbackUrl => "";
            public string ExternalLoyaltySiteUrl => "";
            public string AccountUrl => "";
            public bool DisableContactPreferences => false;
            public bool ShowLegend => false;
            public bool SupportsOffersInbox => false;
            public bool SupportsQRCode => false;
            public string OnDemandUrl => "";
            public string VersionLabel => "v1.0";
            public string UrlScheme => "test";
            public string CurbsideToken => "";
            public string CurbsideAccountName => "";
            public string AppLinks => "flybuy.links.example";
            public List<DeliveryMode> CurbsideSupportedHandoffModes => new List<DeliveryMode> { DeliveryMode.Curbside };
            public CurbsideTrackingProvider CurbsideTrackingProvider { get; set; } = CurbsideTrackingProvider.None;
            public string FBApplicationId => "";
            public string FBApplicationDisplayName => "";
            public bool ForceWebViewLogin => false;
            public bool DisplayRewardPoints => false;
            public string DisplayGroupStyle => "default";
        }
    }
}
