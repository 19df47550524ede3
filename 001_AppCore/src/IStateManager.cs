using System.Collections.Generic;
using System.ComponentModel;

namespace AppCore
{
    /// <summary>
    /// State of the running app shared by every view model: whether a user is signed in, a
    /// pending deep link and the curbside check-in data. Changes are announced by PropertyChanged
    /// with the property's name.
    /// </summary>
    public interface IStateManager : INotifyPropertyChanged
    {
        bool IsUserLoggedIn { get; }

        /// <summary>
        /// The last link the app was opened with; must be absolute.
        /// </summary>
        string DeepLinkUrl { get; set; }

        /// <summary>
        /// Kept in the key/value store, so it survives a restart.
        /// </summary>
        string FlyBuyCustomerToken { get; set; }

        /// <summary>
        /// Olo ids of orders waiting for curbside check-in; kept in the key/value store.
        /// </summary>
        IReadOnlyCollection<string> OrderIdsPendingCheckIn { get; }

        void AddOrderIdPendingCheckIn(string orderId);

        void RemoveOrderIdPendingCheckIn(string orderId);
    }
}
