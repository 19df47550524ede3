/*
 * Picks one of the four icon names for a single dispatch step. The step comes from the binding
 * parameter and goes to a per-step virtual method, and by default each of those methods uses the
 * same shared status rule on the view model. A subclass can override one step without touching the
 * others.
 */
using System;
using System.Globalization;
using AppCore.ViewModels.User;
using MvvmCross.Platform.Converters;

namespace AppCore.Converters
{
    /// <summary>
    /// Icon path of one dispatch step (the parameter) of a delivery: cancelled, completed, current
    /// or not reached yet. Platforms turn the path into an image.
    /// </summary>
    public class DispatchStateIconPathValueConverter : MvxValueConverter<DispatchStatusViewModel, object>
    {
        public const string CancelIcon = "state_cancel.png";
        public const string CompletedIcon = "state_completed.png";
        public const string CurrentIcon = "state_current.png";
        public const string InactiveIcon = "state_inactive.png";

        protected override object Convert(DispatchStatusViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            // With no status view model there is nothing to show, so no icon path is returned.
            if (value == null)
                return null;

            // A parameter that is neither a DispatchProgressStep nor a recognised step name,
            // including null, falls back to Prepare. A binding without a parameter therefore shows
            // the first step.
            switch (DispatchStepParameter.Read(parameter, DispatchProgressStep.Prepare))
            {
                case DispatchProgressStep.Pickup: return ConvertForPickupStep(value);
                case DispatchProgressStep.Delivery: return ConvertForDeliveryStep(value);
                default: return ConvertForPrepareStep(value);
            }
        }

        protected virtual object ConvertForPrepareStep(DispatchStatusViewModel viewModel) => IconPath(viewModel, DispatchProgressStep.Prepare);

        protected virtual object ConvertForPickupStep(DispatchStatusViewModel viewModel) => IconPath(viewModel, DispatchProgressStep.Pickup);

        protected virtual object ConvertForDeliveryStep(DispatchStatusViewModel viewModel) => IconPath(viewModel, DispatchProgressStep.Delivery);

        private static string IconPath(DispatchStatusViewModel viewModel, DispatchProgressStep step)
        {
            // Cancellation is checked first, so every step of a cancelled delivery shows the
            // cancel icon, even steps already finished. Completion is then checked before the
            // current step.
            if (viewModel.IsCancelled)
                return CancelIcon;
            if (viewModel.IsStepComplete(step))
                return CompletedIcon;
            return viewModel.IsStepCurrent(step) ? CurrentIcon : InactiveIcon;
        }
    }
}
