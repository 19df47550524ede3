using System;
using System.Threading.Tasks;
using OloApiClient.Entities;

namespace AppCore.Services
{
    /// <summary>
    /// The one open basket; starting a basket replaces the open one.
    /// </summary>
    public interface IBasketService
    {
        /// <summary>
        /// Null when no basket is open.
        /// </summary>
        Basket CurrentBasket { get; }

        event EventHandler CurrentBasketChanged;

        /// <summary>
        /// Starts a basket at the order's restaurant holding the order's products (reorder).
        /// </summary>
        Task<Basket> StartBasketFromOrder(string orderId);

        void CloseBasket();
    }
}
