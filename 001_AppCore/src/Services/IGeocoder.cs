/*
 * Turns an address string into coordinates asynchronously; the sequence may be empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross.Plugins.Location;

namespace AppCore.Services
{
    public interface IGeocoder
    {
        Task<IEnumerable<MvxCoordinates>> GeocodeAddress(string address);
    }
}
