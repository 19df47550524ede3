using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient.Entities;

namespace AppCore.Services
{
    /// <summary>
    /// Finds restaurants; each result carries its Distance in miles from the searched point.
    /// </summary>
    public interface ISearchService
    {
        Task<IEnumerable<Restaurant>> GetRestaurantsNear(double latitude, double longitude);

        Task<Restaurant> GetRestaurant(long restaurantId);
    }
}
