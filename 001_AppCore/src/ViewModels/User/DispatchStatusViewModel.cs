using AppCore.Converters;
using MvvmCross.Core.ViewModels;
using OloApiClient.Entities;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// Where one delivery of a dispatch order is on its way through the steps Prepare, Pickup and
    /// Delivery. NotStarted is at Prepare, InProgress at Pickup, Complete (picked up) at Delivery;
    /// Delivered has finished every step, and a cancelled delivery reaches none.
    /// </summary>
    public class DispatchStatusViewModel : MvxViewModel
    {
        public DispatchStatusViewModel(Delivery delivery)
        {
            Delivery = delivery;
        }

        public Delivery Delivery { get; }

        public DeliveryState State => Delivery.Status;

        public bool IsCancelled => State == DeliveryState.Cancelled;

        /// <summary>
        /// The step under way; past the last step once delivered.
        /// </summary>
        private int CurrentStepIndex
        {
            get
            {
                switch (State)
                {
                    case DeliveryState.InProgress: return (int)DispatchProgressStep.Pickup;
                    case DeliveryState.Complete: return (int)DispatchProgressStep.Delivery;
                    case DeliveryState.Delivered: return (int)DispatchProgressStep.Delivery + 1;
                    default: return (int)DispatchProgressStep.Prepare;
                }
            }
        }

        public bool IsStepComplete(DispatchProgressStep step) => !IsCancelled && (int)step < CurrentStepIndex;

        public bool IsStepCurrent(DispatchProgressStep step) => !IsCancelled && (int)step == CurrentStepIndex;

        /// <summary>
        /// Reached: under way or done.
        /// </summary>
        public bool IsStepReached(DispatchProgressStep step) => IsStepComplete(step) || IsStepCurrent(step);
    }
}
