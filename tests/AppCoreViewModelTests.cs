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

        static Task<ViewModelBase.SafeOperationCompletedEventArgs> Completed(ViewModelBase viewModel, string name)
        {
            var done = new TaskCompletionSource<ViewModelBase.SafeOperationCompletedEventArgs>();
            viewModel.SafeOperationCompleted += (s, e) => { if (e.PropertyName == name) done.TrySetResult(e); };
            return done.Task.WaitAsync(TimeSpan.FromSeconds(10));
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

        sealed class Watcher : MvxLocationWatcher
        {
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
