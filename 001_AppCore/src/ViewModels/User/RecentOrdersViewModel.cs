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
    }
}
