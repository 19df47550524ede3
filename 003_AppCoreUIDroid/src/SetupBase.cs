/*
 * Registers the app's services in the MvvmCross container when start-up begins. Each app's
 * configuration comes from the subclass through GetConfiguration. One API client is shared by the
 * ordering services. Some services are built at once; others are built when first resolved. Setup
 * also makes the presenter (registered as IPresenter as well), loads the texts from a JSON file
 * and adds three custom binding targets.
 */
using System;
using System.IO;
using Android.Views;
using Android.Widget;
using AppCore;
using AppCore.Configuration;
using AppCore.Data.Repositories;
using AppCore.Instrumentation.Diagnostics;
using AppCore.Logging;
using AppCore.Services;
using AppCoreUI.Droid.Configuration;
using AppCoreUI.Droid.CurbsideSupport;
using AppCoreUI.Droid.Services;
using AppCoreUI.Droid.Views;
using AppCoreUI.Shared;
using Android.Content;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Droid.Platform;
using MvvmCross.Droid.Views;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Plugins.Location;
using MvvmCross.Plugins.Messenger;
using OloApiClient;

namespace AppCoreUI.Droid
{
    /// <summary>
    /// Start-up shared by the white-label apps: the app's configuration, the ordering and
    /// curbside services, the Android services, the presenter, the texts and the custom bindings.
    /// </summary>
    public abstract class SetupBase : MvxAndroidSetup
    {
        /// <summary>
        /// The texts file, beside the app's assemblies.
        /// </summary>
        public static readonly string TextsPath = Path.Combine(AppContext.BaseDirectory, "Resources", "Texts.json");

        protected SetupBase(Context applicationContext) : base(applicationContext)
        {
        }

        /// <summary>
        /// Called once, inside InitializeFirstChance, and its result becomes the IAppConfiguration
        /// singleton.
        /// </summary>
        protected abstract AppConfigBase GetConfiguration();

        /// <summary>
        /// Everything the view models and converters are built with, registered before the app's
        /// converters are.
        /// </summary>
        protected override void InitializeFirstChance()
        {
            // The resolves below need IMvxAndroidCurrentTopActivity and IMvxMessenger to be
            // registered already, so the base call must come first.
            base.InitializeFirstChance();

            Mvx.RegisterSingleton<IAppConfiguration>(GetConfiguration());
            Mvx.RegisterSingleton<IStackTraceProvider>(new StackTraceProvider());
            Mvx.RegisterSingleton<ILogger>(new Logger());
            // The store is given the application context, not an activity, so its preferences
            // outlive any single activity.
            Mvx.RegisterSingleton<IKeyValueStore>(new KeyValueStore(ApplicationContext));
            Mvx.RegisterSingleton<IPermissionsService>(new PermissionsService());
            // These get the current-top-activity tracker rather than an activity, so they act on
            // whichever activity is on top when they are used.
            Mvx.RegisterSingleton<IAccessibilityManager>(new AccessibilityManager(Mvx.Resolve<IMvxAndroidCurrentTopActivity>(), Mvx.Resolve<IMvxMessenger>()));
            Mvx.RegisterSingleton<IDialogInputService>(new DialogInputService(Mvx.Resolve<IMvxAndroidCurrentTopActivity>()));

            // One OloApi client is shared by the four ordering services that follow.
            var api = new OloApi();
            Mvx.RegisterSingleton<IUserService>(new UserService(api));
            Mvx.RegisterSingleton<ISearchService>(new SearchService(api));
            Mvx.RegisterSingleton<IMenuService>(new MenuService(api));
            Mvx.RegisterSingleton<IBasketService>(new BasketService(api));
            Mvx.RegisterSingleton<IGeocoder>(new Geocoder());

            // These are built on their first resolve, with their constructor arguments resolved at
            // that moment, so their dependencies only need to be registered by then.
            Mvx.LazyConstructAndRegisterSingleton<IStateManager, StateManager>();
            Mvx.LazyConstructAndRegisterSingleton<IAnalyticsDispatcher, AnalyticsDispatcher>();
            Mvx.LazyConstructAndRegisterSingleton<IFlyBuyService, FlyBuyService>();
            // The factory overload also delays construction to the first resolve, so
            // IMvxLocationWatcher need not be registered yet.
            Mvx.RegisterSingleton<ILocationService>(() => new LocationService(Mvx.Resolve<IMvxLocationWatcher>(), Mvx.Resolve<IPermissionsService>(), false));

            // The same display instance is registered under its interface and is wrapped by the
            // LoadingIndicator, which is registered under its own type, so both share one display.
            var loadingIndicatorDisplay = new LoadingIndicatorDisplay(Mvx.Resolve<IMvxAndroidCurrentTopActivity>(), Mvx.Resolve<IMvxMessenger>());
            Mvx.RegisterSingleton<ILoadingIndicatorDisplay>(loadingIndicatorDisplay);
            Mvx.RegisterSingleton(new LoadingIndicator(loadingIndicatorDisplay));
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            // Also registered as IPresenter so other code reaches the very instance MvvmCross
            // shows views with.
            var presenter = new Presenter();
            Mvx.RegisterSingleton<IPresenter>(presenter);
            return presenter;
        }

        protected override IMvxTextProvider CreateTextProvider()
        {
            return new MvxJsonTextProvider(TextsPath);
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            base.FillTargetFactories(registry);
            // Each name becomes a bindable target on views of the given type, and the factory
            // builds one binding per bound view.
            registry.RegisterCustomBindingFactory<View>("InlineOptionSelectionHighlight", view => new InlineOptionSelectionHighlightBinding(view));
            registry.RegisterCustomBindingFactory<View>("LeftBorderOverrideTint", view => new LeftBorderOverrideTintBinding(view));
            registry.RegisterCustomBindingFactory<LinearLayout>("Orientation", layout => new LinearLayoutOrientationBinding(layout));
        }
    }
}
