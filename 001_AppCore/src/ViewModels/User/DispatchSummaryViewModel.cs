using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppCore.ViewModels.Base;
using OloApiClient.Entities;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// Progress of a dispatch order's deliveries, loaded when the view model starts.
    /// </summary>
    public class DispatchSummaryViewModel : ViewModelBase
    {
        private DeliveryStatus _deliveryStatus;

        public class NavigationParameters
        {
            public NavigationParameters(string orderId)
            {
                OrderId = orderId;
            }

            public string OrderId { get; }
        }

        public string OrderId { get; private set; }

        public DeliveryStatus DeliveryStatus
        {
            get => _deliveryStatus;
            private set
            {
                _deliveryStatus = value;
                RaisePropertyChanged(() => DeliveryStatus);
                RaisePropertyChanged(() => Deliveries);
            }
        }

        /// <summary>
        /// Each delivery's progress, for the step icons and colours.
        /// </summary>
        public IList<DispatchStatusViewModel> Deliveries =>
            DeliveryStatus?.Deliveries?.Select(delivery => new DispatchStatusViewModel(delivery)).ToList() ?? new List<DispatchStatusViewModel>();

        public void Init(NavigationParameters parameters)
        {
            OrderId = parameters.OrderId;
            SafeOperation(LoadDeliveryStatus(), showLoading: true);
        }

        private async Task LoadDeliveryStatus()
        {
            DeliveryStatus = await UserService.GetDeliveryStatus(OrderId);
        }
    }
}
