/*
 * Read-only application settings contract covering the current environment and its keys, app
 * identity, menu definitions, login providers, feature switches, external URLs and curbside
 * options. Every member has only a getter, so consumers can read configuration but cannot change
 * it through this interface. IMenuItem pairs an icon path and text with a visibility check, so
 * each menu entry decides on every call whether it is shown.
 */
using System.Collections.Generic;
using AppCore.Data.Entities;
using AppCore.Data.Repositories;
using OloApiClient.Entities;

namespace AppCore.Configuration
{
    public interface IAppConfiguration
    {
        Environment CurrentEnvironment { get; }

        EnvironmentKeys Keys { get; }

        string ApplicationName { get; }
        string ApplicationVersion { get; }
        string DeviceId { get; }
        string StoreNamePrefix { get; }

        IList<IMenuItem> MainMenuItems { get; }
        IList<IMenuItem> HomeMenuItems { get; }

        List<AuthenticationProvider> AuthenticationProviders { get; }

        LevelUpConfiguration LevelUpConfiguration { get; }

        bool PrimarilyOrderingEnabled { get; }
        
        string FeedbackUrl { get; }
        string ExternalLoyaltySiteUrl { get; }
        string AccountUrl { get; }
        bool DisableContactPreferences { get; }
        bool ShowLegend { get; }
        bool SupportsOffersInbox { get; }
        bool SupportsQRCode { get; }
        string OnDemandUrl { get; }
        string VersionLabel { get; }
        string UrlScheme { get; }
        string CurbsideToken { get; }
        string CurbsideAccountName { get; }
        string AppLinks { get; }
        List<DeliveryMode> CurbsideSupportedHandoffModes { get; }
        CurbsideTrackingProvider CurbsideTrackingProvider { get; }
        string FBApplicationId { get; }
        string FBApplicationDisplayName { get; }
        bool ForceWebViewLogin { get; }
        bool DisplayRewardPoints { get; }
        string DisplayGroupStyle { get; }
    }

    public interface IMenuItem
    {
        string IconPath { get; }
        string Text { get; }

        /// <summary>
        /// The user and the key-value store are passed in on each call, so an item's visibility can
        /// change between calls without the menu lists being rebuilt.
        /// </summary>
        bool IsVisible(User user, IKeyValueStore keyValueStore);
    }
}
