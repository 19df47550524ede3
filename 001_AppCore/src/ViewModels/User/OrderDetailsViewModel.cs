using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// One order's details, loaded from the server when the view model starts.
    /// </summary>
    public class OrderDetailsViewModel : OrderDisplayViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(string orderId)
            {
                OrderId = orderId;
            }

            public string OrderId { get; }
        }

        public string OrderId { get; private set; }

        public void Init(NavigationParameters parameters)
        {
            OrderId = parameters.OrderId;
            SafeOperation(LoadOrder(OrderId), showLoading: true);
        }
    }
}
