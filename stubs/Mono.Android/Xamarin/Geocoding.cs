// Stand-in for Xamarin.Essentials geocoding, which asks the platform's geocoding service: places come from a gazetteer
// file (the setting GEOCODER_DATA_FILE, else places.json beside the app), and an address matches the places whose
// name holds every word of it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class Location
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class Geocoding
    {
        public const string Setting = "GEOCODER_DATA_FILE";
        static readonly char[] Separators = { ' ', ',', '\t' };

        sealed class Place
        {
            public string Name { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }
        }

        public static Task<IEnumerable<Location>> GetLocationsAsync(string address) => Task.Run(() =>
        {
            var path = Environment.GetEnvironmentVariable(Setting);
            if (string.IsNullOrEmpty(path)) path = Path.Combine(AppContext.BaseDirectory, "places.json");
            var places = File.Exists(path)
                ? JsonSerializer.Deserialize<List<Place>>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true })
                : new List<Place>();
            var words = address.Split(Separators, StringSplitOptions.RemoveEmptyEntries);
            return (IEnumerable<Location>)places
                .Where(p => words.Length > 0 && words.All(w => p.Name.Split(Separators, StringSplitOptions.RemoveEmptyEntries).Contains(w, StringComparer.OrdinalIgnoreCase)))
                .Select(p => new Location { Latitude = p.Latitude, Longitude = p.Longitude })
                .ToList();
        });
    }
}
