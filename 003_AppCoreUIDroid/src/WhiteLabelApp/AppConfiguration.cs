/*
 * Supplies the SelmeVex app's settings to the AppConfigBase framework by overriding its members:
 * brand names, menus, error tags, authentication, curbside handoff and feature flags. Most values
 * are constants. The keys and LevelUp configuration are built lazily once per instance, while
 * list-returning members build a new list on every call or read, so callers cannot alter one
 * another's copy.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using AppCore.Configuration;
using AppCore.ViewModels.Feedback;
using AppCoreUI.Droid.Configuration;
using Lang = System.Collections.Generic;
using OloApiClient.Entities;

namespace WhiteLabelApp
{
    public class AppConfiguration : AppConfigBase
    {
        /// <summary>
        /// Created on first read of Keys and then reused for this instance.
        /// </summary>
        private readonly Lazy<EnvironmentKeys> _keys = new Lazy<EnvironmentKeys>(() =>
        {
            return new EnvironmentKeys("YOUR_ENVIRONMENT_KEY");
        });

        /// <summary>
        /// Same lazy pattern, read through LevelUpConfiguration.
        /// </summary>
        private readonly Lazy<LevelUpConfiguration> _levelUpConfig = new Lazy<LevelUpConfiguration>(() =>
        {
            return new LevelUpConfiguration("", "", "", true);
        });

        /// <summary>
        /// Only forwards the context to the base class.
        /// </summary>
        public AppConfiguration(Context context) : base(context)
        {
        }
        
        #region Brand & UI

        public override string ApplicationName => "SelmeVex";
        public override string StoreNamePrefix => "SelmeVex";

        public override string FBApplicationId => "YOUR_FACEBOOK_APP_ID";

        public override string FBApplicationDisplayName => "SelmeVex Online Ordering";

        public override bool ForceWebViewLogin => false;

        #endregion Brand & UI

        #region Single App Configuration
        /// <summary>
        /// Main menu: a search entry that starts a pick-up order, a feedback entry opening
        /// FeedbackTargetViewModel, and a submenu of web-view pages whose icon argument is empty.
        /// </summary>
        protected override IList<IMenuItem> CreateMainMenu()
        {
            return new Lang.List<IMenuItem>
            {
                new StartOrderMenuItem("Find Locations", "menu_search.png", OrderMode.PickUp),
                new StandardMenuItem("Feedback", "menu_feedback.png", typeof(FeedbackTargetViewModel)),
                new SubMenuItem("Privacy & Agreements", "menu_info.png", new Lang.List<IMenuItem>
                    {
                        new WebViewMenuItem("User Agreement", "", "https://selmevex.ordering.example/user-agreement?restrictedFlow=true"),
                        new WebViewMenuItem("Privacy Policy", "", "https://selmevex.ordering.example/privacy-policy?restrictedFlow=true"),
                        new WebViewMenuItem("Online Tracking Opt Out Guide", "", "https://www.vendor.example/on-line-tracking-opt-out-guide/"),
                        new WebViewMenuItem("Open Source Licenses", "", "local://LicenseInfo.txt")
                    })
            };
        }

        /// <summary>
        /// The recent-orders and most-recent-guest-order items share the same label and icon.
        /// </summary>
        protected override IList<IMenuItem> CreateHomeMenu()
        {
            return new Lang.List<IMenuItem>
            {
                new StartOrderMenuItem("Start new order", "menu_startorder.png", OrderMode.PickUp),
                new RecentOrdersMenuItem("Your recent orders", "menu_recentorders.png"),
                new ViewMostRecentGuestOrderMenuItem("Your recent orders", "menu_recentorders.png"),
                new FavoritesMenuItem("Your favorites", "menu_favorites.png"),
            };
        }

        /// <summary>
        /// The release and commit values here repeat those in VersionLabel, so changing one means
        /// checking the other.
        /// </summary>
        public override IList<string> GetErrorTags()
        {
            return new Lang.List<string>
            {
                "app:SelmeVex",
                "release:53.1",
                "commit:5db188d90",
            };
        }

        /// <summary>
        /// Only native sign-in is listed; a new list is built on each read.
        /// </summary>
        public override Lang.List<AuthenticationProvider> AuthenticationProviders =>
            new Lang.List<AuthenticationProvider> {
                AuthenticationProvider.Native
            };

        #endregion Single App Configuration

        #region Unusually Varied Configuration

        public override LevelUpConfiguration LevelUpConfiguration => _levelUpConfig.Value;

        public override bool PrimarilyOrderingEnabled => true;

        /// <summary>
        /// UrlScheme is the only non-empty value among these four strings.
        /// </summary>
        public override string FeedbackUrl => "";
        public override string ExternalLoyaltySiteUrl => "";
        public override string UrlScheme => "selmevex";
        public override string AccountUrl => "";

        public override bool DisableContactPreferences => false;

        public override bool ShowLegend => true;

        public override bool SupportsOffersInbox => false;

        public override bool SupportsQRCode => false;

        /// <summary>
        /// Returns the lazily built instance, so repeated reads give the same EnvironmentKeys
        /// object.
        /// </summary>
        public override EnvironmentKeys Keys => _keys.Value;
        public override string OnDemandUrl => "";

        #endregion Unusually Varied Configuration

        #region Release Management

        public override string VersionLabel
        {
            get
            {
                return @"v53.1 #5db188d90";
            }
        }

        #endregion Release Management

        #region Curbside

        /// <summary>
        /// Read by Setup when configuring FlyBuy, which matches CurbsideTrackingProvider below.
        /// </summary>
        public override string CurbsideToken => "YOUR_FLYBUY_TOKEN";

        public override string CurbsideAccountName => "";

        /// <summary>
        /// Lists curbside and drive-through; a new list is built on each read.
        /// </summary>
        public override List<DeliveryMode> CurbsideSupportedHandoffModes => new List<DeliveryMode>() { DeliveryMode.Curbside, DeliveryMode.DriveThrough };

        public override CurbsideTrackingProvider CurbsideTrackingProvider => CurbsideTrackingProvider.FlyBuy;

        public override string AppLinks => "flybuy.selmevex.example";

        #endregion Curbside

        #region Rewards

        public override bool DisplayRewardPoints => true;

        /// <summary>
        /// Setup initializes Firebase regardless of this flag.
        /// </summary>
        public override bool EnableFirebaseAnalytics => true;
        #endregion Rewards

        public override string DisplayGroupStyle => "default";
    }
}
