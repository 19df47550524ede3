using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// Finds a restaurant to start an order of the given mode at.
    /// </summary>
    public class FindLocationsViewModel : FindLocationsViewModelBase
    {
        public class NavigationParameters
        {
            public NavigationParameters(OrderMode mode)
            {
                Mode = mode;
            }

            public OrderMode Mode { get; }
        }

        public OrderMode Mode { get; private set; }

        public void Init(NavigationParameters parameters)
        {
            Mode = parameters.Mode;
        }
    }
}
