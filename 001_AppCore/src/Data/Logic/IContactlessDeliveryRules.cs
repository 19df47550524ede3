/*
 * Contract for contactless-delivery rules: thresholds and text length limits, flags for showing
 * the instructions input, the checkbox and the banner, and the banner text. It extends the
 * MvvmCross property-changed interface, so views bound to it can be told when these values change.
 */
using MvvmCross.Core.ViewModels;

namespace AppCore.Data.Logic
{
    public interface IContactlessDeliveryRules : IMvxNotifyPropertyChanged
    {
        int CheckboxContactlessDeliveryThreshold { get; }
        /// <summary>
        /// Unlike the user-facing limit, the API limit has a setter.
        /// </summary>
        int DeliveryInstructionsMaxApiLength { get; set; }
        int DeliveryInstructionsMaxUserLength { get; }

        bool ShowDeliveryInstructionsInput { get; }

        bool ShowCheckbox { get; }
        
        string ContactlessDeliveryInstructions { get; }

        bool ShowBanner { get; }
        string CheckboxBannerMessage { get; set; }
        string ManualBannerMessage { get; set; }
        string BannerMessage { get; }

        void RegisterBannerViewed();
    }
}
