/*
 * Keeps the open basket in memory. Every assignment goes through the private setter, which raises
 * CurrentBasketChanged, so subscribers hear about every replacement.
 */
using System;
using System.Threading.Tasks;
using OloApiClient;
using OloApiClient.Entities;

namespace AppCore.Services
{
    public class BasketService : IBasketService
    {
        private readonly OloApi _api;
        private Basket _currentBasket;

        public BasketService(OloApi api)
        {
            _api = api;
        }

        public Basket CurrentBasket
        {
            get { return _currentBasket; }
            private set
            {
                _currentBasket = value;
                CurrentBasketChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentBasketChanged;

        public async Task<Basket> StartBasketFromOrder(string orderId)
        {
            // The basket is replaced only after the API call returns. If the call throws, the
            // current basket stays and no event is raised.
            return CurrentBasket = await _api.CreateBasketFromOrder(orderId);
        }

        public void CloseBasket()
        {
            // Only announced when a basket was open.
            if (CurrentBasket != null)
                CurrentBasket = null;
        }
    }
}
