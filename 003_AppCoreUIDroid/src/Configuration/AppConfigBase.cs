/*
 * Base class for per-app configuration. Derived apps supply the abstract settings, and this class
 * works out a few values from the Android context. The environment depends on whether OnDemandUrl
 * is set, and the version is read from the package info. The device id is kept in private shared
 * preferences. The two menu lists are built by the abstract factory methods on first read and then
 * cached for the life of the object.
 */
using System.Collections.Generic;
using Android.Content;
using AppCore.Configuration;
using AppCore.Data.Entities;
using OloApiClient.Entities;
using Environment = AppCore.Configuration.Environment;

namespace AppCoreUI.Droid.Configuration
{
    /// <summary>
    /// The settings every white-label app gives; the version, device id and menus come from here.
    /// </summary>
    public abstract class AppConfigBase : IAppConfiguration
    {
        /// <summary>
        /// Name of the private preferences file and of the key that hold the device id. Changing
        /// either one gives existing installs a new id.
        /// </summary>
        private const string DevicePreferences = "AppConfiguration";
        private const string DeviceIdKey = "DeviceId";

        private readonly Context _context;
        private IList<IMenuItem> _mainMenuItems;
        private IList<IMenuItem> _homeMenuItems;

        protected AppConfigBase(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// OnDemand when an on-demand server is named, otherwise Live.
        /// </summary>
        public Environment CurrentEnvironment => string.IsNullOrEmpty(OnDemandUrl) ? Environment.Live : Environment.OnDemand;

        /// <summary>
        /// Asks the package manager on every read. Flags 0 requests no extra package details.
        /// </summary>
        public string ApplicationVersion => _context.PackageManager.GetPackageInfo(_context.PackageName, 0).VersionName;

        /// <summary>
        /// A random id made on first use and kept in the app's preferences.
        /// </summary>
        public string DeviceId
        {
            get
            {
                // FileCreationMode.Private keeps the preferences file readable by this app only.
                var preferences = _context.GetSharedPreferences(DevicePreferences, FileCreationMode.Private);
                var deviceId = preferences.GetString(DeviceIdKey, null);
                // A new id is made only when no value is stored, so the id stays the same across
                // launches until the app's data is cleared.
                if (deviceId == null)
                {
                    // Format "N" gives 32 hex digits with no hyphens.
                    deviceId = System.Guid.NewGuid().ToString("N");
                    // Commit writes synchronously, so the id is stored before it is returned.
                    preferences.Edit().PutString(DeviceIdKey, deviceId).Commit();
                }

                return deviceId;
            }
        }

        /// <summary>
        /// A null field calls CreateMainMenu. Later reads return that same list object, including
        /// any changes made to it.
        /// </summary>
        public IList<IMenuItem> MainMenuItems => _mainMenuItems ?? (_mainMenuItems = CreateMainMenu());

        /// <summary>
        /// Cached the same way as MainMenuItems, using CreateHomeMenu.
        /// </summary>
        public IList<IMenuItem> HomeMenuItems => _homeMenuItems ?? (_homeMenuItems = CreateHomeMenu());

        /// <summary>
        /// Called once per instance. If it returns null, the next read of MainMenuItems calls it
        /// again.
        /// </summary>
        protected abstract IList<IMenuItem> CreateMainMenu();

        protected abstract IList<IMenuItem> CreateHomeMenu();

        /// <summary>
        /// Tags attached to every error report.
        /// </summary>
        public abstract IList<string> GetErrorTags();

        public abstract bool EnableFirebaseAnalytics { get; }

        public abstract EnvironmentKeys Keys { get; }
        public abstract string ApplicationName { get; }
        public abstract string StoreNamePrefix { get; }
        public abstract List<AuthenticationProvider> AuthenticationProviders { get; }
        public abstract LevelUpConfiguration LevelUpConfiguration { get; }
        public abstract bool PrimarilyOrderingEnabled { get; }
        public abstract string FeedbackUrl { get; }
        public abstract string ExternalLoyaltySiteUrl { get; }
        public abstract string AccountUrl { get; }
        public abstract bool DisableContactPreferences { get; }
        public abstract bool ShowLegend { get; }
        public abstract bool SupportsOffersInbox { get; }
        public abstract bool SupportsQRCode { get; }
        public abstract string OnDemandUrl { get; }
        public abstract string VersionLabel { get; }
        public abstract string UrlScheme { get; }
        public abstract string CurbsideToken { get; }
        public abstract string CurbsideAccountName { get; }
        public abstract string AppLinks { get; }
        public abstract List<DeliveryMode> CurbsideSupportedHandoffModes { get; }
        public abstract CurbsideTrackingProvider CurbsideTrackingProvider { get; }
        public abstract string FBApplicationId { get; }
        public abstract string FBApplicationDisplayName { get; }
        public abstract bool ForceWebViewLogin { get; }
        public abstract bool DisplayRewardPoints { get; }
        public abstract string DisplayGroupStyle { get; }
    }
}
