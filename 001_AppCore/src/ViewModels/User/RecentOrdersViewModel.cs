using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppCore.Services;
using AppCore.ViewModels.Base;
using OloApiClient.Entities;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// The user's recent orders, optionally only those in one state, and optionally only those
    /// waiting for curbside check-in.
    /// </summary>
    public class RecentOrdersViewModel : ViewModelBase
    {
        private IList<OrderStatus> _orders = new List<OrderStatus>();

        public class NavigationParameters
        {
            public NavigationParameters(bool filterByState, OrderState state, bool pendingCheckInOnly = false)
            {
                FilterByState = filterByState;
                State = state;
                PendingCheckInOnly = pendingCheckInOnly;
            }

            public bool FilterByState { get; }
            public OrderState State { get; }
            public bool PendingCheckInOnly { get; }
        }

        public NavigationParameters Filter { get; private set; } = new NavigationParameters(false, default(OrderState));

        public IList<OrderStatus> Orders
        {
            get => _orders;
            private set
            {
                _orders = value;
                RaisePropertyChanged(() => Orders);
            }
        }

        public void Init(NavigationParameters parameters)
        {
            Filter = parameters ?? Filter;
            SafeOperation(LoadOrders(), showLoading: true);
        }

        private async Task LoadOrders()
        {
            var orders = await UserService.ListRecentOrders() ?? Enumerable.Empty<OrderStatus>();
            if (Filter.FilterByState)
                orders = orders.Where(order => order.Status == Filter.State);
            if (Filter.PendingCheckInOnly)
                orders = orders.Where(order => StateManager.OrderIdsPendingCheckIn.Contains(order.OloId));
            Orders = orders.ToList();
        }
    }
}
