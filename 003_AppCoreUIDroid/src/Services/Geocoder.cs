using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppCore.Services;
using MvvmCross.Plugins.Location;
using Xamarin.Essentials;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Places an address through the platform's geocoding; no match gives no coordinates.
    /// </summary>
    public class Geocoder : IGeocoder
    {
        public async Task<IEnumerable<MvxCoordinates>> GeocodeAddress(string address)
        {
            var locations = await Geocoding.GetLocationsAsync(address);
            return locations.Select(location => new MvxCoordinates { Latitude = location.Latitude, Longitude = location.Longitude }).ToList();
        }
    }
}
