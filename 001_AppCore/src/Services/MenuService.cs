/*
 * Passes menu requests to the ordering API client and returns the categories for the restaurant id
 * unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient;
using OloApiClient.Entities;

namespace AppCore.Services
{
    public class MenuService : IMenuService
    {
        private readonly OloApi _api;

        public MenuService(OloApi api)
        {
            _api = api;
        }

        public async Task<IEnumerable<Category>> GetCategories(long restaurantId)
        {
            return await _api.GetMenu(restaurantId);
        }
    }
}
