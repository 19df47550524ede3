/*
 * Wraps the ordering API client for restaurant lookups. Nearby searches add the fixed search
 * radius.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient;
using OloApiClient.Entities;

namespace AppCore.Services
{
    public class SearchService : ISearchService
    {
        /// <summary>
        /// Restaurants farther than this from the searched point are not returned.
        /// </summary>
        public const double SearchRadiusMiles = 25;

        private readonly OloApi _api;

        public SearchService(OloApi api)
        {
            _api = api;
        }

        public async Task<IEnumerable<Restaurant>> GetRestaurantsNear(double latitude, double longitude)
        {
            return await _api.GetRestaurantsNear(latitude, longitude, SearchRadiusMiles);
        }

        public Task<Restaurant> GetRestaurant(long restaurantId)
        {
            // Returns the client's task without awaiting it, so any failure appears when the
            // caller awaits the result.
            return _api.GetRestaurant(restaurantId);
        }
    }
}
