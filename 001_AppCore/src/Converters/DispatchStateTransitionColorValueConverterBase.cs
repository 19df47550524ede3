using System;
using System.Globalization;
using AppCore.ViewModels.User;
using MvvmCross.Platform.Converters;

namespace AppCore.Converters
{
    /// <summary>
    /// Colour of the line between two dispatch steps (the parameter): complete once the delivery
    /// has reached the later step. Platforms give the colours.
    /// </summary>
    public abstract class DispatchStateTransitionColorValueConverterBase : MvxValueConverter<DispatchStatusViewModel, object>
    {
        public abstract object CompleteColor { get; }
        public abstract object IncompleteColor { get; }

        protected override object Convert(DispatchStatusViewModel value, Type targetType, object parameter, CultureInfo culture)
        {
            var transition = DispatchStepParameter.Read(parameter, DispatchStepTransition.PrepareToPickup);
            var to = transition == DispatchStepTransition.PickupToDelivery ? DispatchProgressStep.Delivery : DispatchProgressStep.Pickup;
            return value != null && value.IsStepReached(to) ? CompleteColor : IncompleteColor;
        }
    }
}
