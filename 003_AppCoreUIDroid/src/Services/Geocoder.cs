using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AppCore.Services;
using MvvmCross.Plugins.Location;
using OloApiClient;

namespace AppCoreUI.Droid.Services
{
    /// <summary>
    /// Places an address (city, state, zip code or street) at the restaurants whose postal address
    /// holds every word of it; no match gives no coordinates.
    /// </summary>
    public class Geocoder : IGeocoder
    {
        private static readonly char[] Separators = { ' ', ',', '\t' };

        private readonly OloApi _api;

        public Geocoder(OloApi api)
        {
            _api = api;
        }

        public async Task<IEnumerable<MvxCoordinates>> GeocodeAddress(string address)
        {
            var words = address.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            var restaurants = await _api.GetRestaurants();
            return restaurants
                .Where(r => words.Length > 0 && words.All(word => $"{r.StreetAddress} {r.City} {r.State} {r.Zip}".Split(Separators).Contains(word, StringComparer.OrdinalIgnoreCase)))
                .Select(r => new MvxCoordinates { Latitude = r.Latitude, Longitude = r.Longitude })
                .ToList();
        }
    }
}
