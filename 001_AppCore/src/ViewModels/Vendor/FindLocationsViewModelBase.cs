using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using AppCore.Services;
using AppCore.ViewModels.Base;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Location;
using OloApiClient.Entities;

namespace AppCore.ViewModels.Vendor
{
    /// <summary>
    /// Finds restaurants near an address or near the device, shown as a list or on a map. The
    /// search near the device starts with the view model; an address search waits for it.
    /// </summary>
    public abstract class FindLocationsViewModelBase : ViewModelBase
    {
        /// <summary>
        /// How long a search near the device waits for a first location fix.
        /// </summary>
        private static readonly TimeSpan LocationTimeout = TimeSpan.FromSeconds(10);

        private LocationViewType _locationViewType;
        private string _address;
        private bool _isSearchingByLocation;
        private IList<Restaurant> _restaurants = new List<Restaurant>();

        public LocationViewType LocationViewType
        {
            get { return _locationViewType; }
            private set
            {
                _locationViewType = value;
                RaisePropertyChanged(() => LocationViewType);
            }
        }

        public ICommand SetLocationViewTypeCommand => new MvxCommand<LocationViewType>(type => LocationViewType = type);

        public string Address
        {
            get { return _address; }
            set
            {
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        public bool IsSearchingByLocation
        {
            get { return _isSearchingByLocation; }
            private set
            {
                _isSearchingByLocation = value;
                RaisePropertyChanged(() => IsSearchingByLocation);
            }
        }

        /// <summary>
        /// Nearest first.
        /// </summary>
        public IList<Restaurant> Restaurants
        {
            get { return _restaurants; }
            private set
            {
                _restaurants = value;
                RaisePropertyChanged(() => Restaurants);
            }
        }

        /// <summary>
        /// An address with no geocoded match finds nothing; a blank address searches nothing.
        /// </summary>
        public ICommand SearchByAddressCommand => new MvxAsyncCommand(() => string.IsNullOrWhiteSpace(Address)
            ? Task.CompletedTask
            : SafeOperation(SearchByAddress(Address.Trim()), true, nameof(SearchByAddressCommand)));

        public ICommand SearchByLocationCommand => new MvxAsyncCommand(() => SafeOperation(SearchByLocation(), true, nameof(SearchByLocationCommand)));

        public override void Start()
        {
            base.Start();
            SearchByLocationCommand.Execute(null);
        }

        private async Task SearchByAddress(string address)
        {
            var match = (await Mvx.Resolve<IGeocoder>().GeocodeAddress(address))?.FirstOrDefault();
            Restaurants = match == null ? new List<Restaurant>() : await Search(match);
        }

        private async Task SearchByLocation()
        {
            IsSearchingByLocation = true;
            try
            {
                var location = await CurrentLocation(Mvx.Resolve<ILocationService>());
                if (location != null)
                    Restaurants = await Search(location.Coordinates);
            }
            finally
            {
                IsSearchingByLocation = false;
            }
        }

        private async Task<IList<Restaurant>> Search(MvxCoordinates coordinates)
        {
            return (await Mvx.Resolve<ISearchService>().GetRestaurantsNear(coordinates.Latitude, coordinates.Longitude))?.ToList() ?? new List<Restaurant>();
        }

        /// <summary>
        /// The known location, else the first fix after starting the service; null when the service
        /// cannot start or no fix comes in time.
        /// </summary>
        private static async Task<MvxGeoLocation> CurrentLocation(ILocationService locationService)
        {
            if (locationService.CurrentLocation != null)
                return locationService.CurrentLocation;

            var fix = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            EventHandler onChanged = (sender, args) => fix.TrySetResult(true);
            locationService.CurrentLocationChanged += onChanged;
            try
            {
                if (!locationService.LocationServiceStarted && !await locationService.Start())
                    return null;
                if (locationService.CurrentLocation == null)
                    await Task.WhenAny(fix.Task, Task.Delay(LocationTimeout));
                return locationService.CurrentLocation;
            }
            finally
            {
                locationService.CurrentLocationChanged -= onChanged;
            }
        }
    }
}
