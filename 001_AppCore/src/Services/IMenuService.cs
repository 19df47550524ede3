using System.Collections.Generic;
using System.Threading.Tasks;
using OloApiClient.Entities;

namespace AppCore.Services
{
    /// <summary>
    /// A restaurant's menu, as categories of products.
    /// </summary>
    public interface IMenuService
    {
        Task<IEnumerable<Category>> GetCategories(long restaurantId);
    }
}
