using System.Threading.Tasks;
using AppCore.ViewModels.Base;
using OloApiClient.Entities;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// One order's details, loaded from the server when the view model starts.
    /// </summary>
    public class OrderDetailsViewModel : ViewModelBase
    {
        private OrderStatus _order;

        public class NavigationParameters
        {
            public NavigationParameters(string orderId)
            {
                OrderId = orderId;
            }

            public string OrderId { get; }
        }

        public string OrderId { get; private set; }

        public OrderStatus Order
        {
            get => _order;
            private set
            {
                _order = value;
                RaisePropertyChanged(() => Order);
            }
        }

        public void Init(NavigationParameters parameters)
        {
            OrderId = parameters.OrderId;
            SafeOperation(LoadOrder(), showLoading: true);
        }

        private async Task LoadOrder()
        {
            Order = await UserService.GetOrder(OrderId);
        }
    }
}
