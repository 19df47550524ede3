/*
 * Names the order whose deliveries are shown by a single string id, which the nested navigation
 * parameters carry unchanged.
 */
using AppCore.ViewModels.Base;

namespace AppCore.ViewModels.User
{
    /// <summary>
    /// Progress of a dispatch order's deliveries.
    /// </summary>
    public class DispatchSummaryViewModel : ViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(string orderId)
            {
                OrderId = orderId;
            }

            public string OrderId { get; }
        }
    }
}
