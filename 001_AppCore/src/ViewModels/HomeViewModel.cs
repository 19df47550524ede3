/*
 * Drives the home screen: it builds a menu of two quick links followed by the configured home
 * items, and keeps the state those links read to decide their visibility, labels and targets.
 * OnResume starts a delivery-status refresh for the stored most recent order and a re-listing of
 * recent orders, which sets the cached order and a pending count. Init looks up the nearest
 * restaurant once a current location is known, either at once or on the first location-change
 * event, and publishes it through ClosestLocation. Commands start and stop location tracking,
 * handle a stored deep link and open the closest location.
 */
namespace AppCore.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using AppCore.Configuration;
    using AppCore.Data.Repositories;
    using AppCore.Extensions;
    using AppCore.Logging;
    using AppCore.Services;
    using Humanizer;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Plugins.Messenger;
    using OloApiClient.Entities;
    using Plugin.Permissions.Abstractions;
    using AppCore.ViewModels.User;
    using AppCore.ViewModels.Checkout;

    /// <summary>
    /// The key-value store goes both to the base class and to a field here, which is used for
    /// reading and writing the most recent order.
    /// </summary>
    [ViewModels.Annotations.DoesNotRequireLoading]
    public class HomeViewModel : MenuViewModelBase
    {

        private readonly IKeyValueStore _keyValueStore;

        private readonly IEnumerable<IMenuItem> _allMenuItems;

        private readonly ILocationService _locationService;

        private readonly IPermissionsService _permissionsService;

        private readonly ISearchService _searchService;

        /// <summary>
        /// Last delivery-status lookup for the stored order; it is null for a non-dispatch order,
        /// and AreAllDeliveredOrCanceled treats null as all done.
        /// </summary>
        private DeliveryStatus _recentOrderDeliveryStatus;
        /// <summary>
        /// Set when a dispatch order's lookup returns null or no deliveries; the track-order link
        /// then goes by the order's own Pending or Submitted state instead of its deliveries.
        /// </summary>
        private bool _deliveryStatusError;
        /// <summary>
        /// Orders awaiting a manual fire or check-in: the pending link shows at 1 or more,
        /// pluralises its label above 1, and opens the order directly at exactly 1.
        /// </summary>
        private int _currentPendingFireCount = 0;
        /// <summary>
        /// In-memory most recent order; GetMostRecentOrder reads the store only while this is null.
        /// </summary>
        private OrderStatus _localCachedStatus;
        private Restaurant _closestLocation;
        private ICommand _startLocationServiceCommand;

        public HomeViewModel(
            IMvxMessenger messenger,
            IBasketService basketService,
            IAppConfiguration configuration,
            IUserService userService,
            IKeyValueStore keyValueStore,
            ILogger logger,
            IAnalyticsDispatcher analyticsEngine,
            ILocationService locationService,
            ISearchService searchService,
            IPermissionsService permissionsService) : base(messenger, basketService, configuration, userService, logger, analyticsEngine, keyValueStore)
        {
            _deliveryStatusError = false;
            _locationService = locationService;
            _permissionsService = permissionsService;
            _searchService = searchService;
            _keyValueStore = keyValueStore;

            // Union is lazy, so the stored sequence re-enumerates Configuration.HomeMenuItems each
            // time it is read, and drops items equal to an earlier one.
            var quickLinksMenu = new List<IMenuItem>() {
                new ViewModelCommandMenuItem(
                    () => GetMostRecentOrder(),
                    () => Language.GetText("Home_TrackOrder"),
                    () => GetMostRecentOrder().VendorName,
                    "home_checkin.png",
                    () =>
                    {
                        // Shown only for a dispatch order: after a failed delivery lookup, while
                        // the order is Pending or Submitted; otherwise while any delivery is
                        // neither cancelled nor delivered.
                        var recentOrder = GetMostRecentOrder();
                        if (recentOrder is null || recentOrder.DeliveryMode != DeliveryMode.Dispatch) return false;
                        else if (_deliveryStatusError) return recentOrder.Status == OrderState.Pending || recentOrder.Status == OrderState.Submitted;
                        else return !AreAllDeliveredOrCanceled;
                    },
                    new MvxCommand(() =>
                    {
                        var recentOrder = GetMostRecentOrder();
                        if (recentOrder is null) return;
                        ShowViewModel<DispatchSummaryViewModel>(new DispatchSummaryViewModel.NavigationParameters(recentOrder.Id));
                    })
                ),

                new ViewModelCommandMenuItem(
                    () => GetMostRecentOrder(),
                    () =>
                    {
                        // Pluralised only above one pending order, so a count of 2 uses the plural
                        // form and a count of 1 the singular.
                        string labelText = Language.GetText("Home_PendingOrder");
                        if (_currentPendingFireCount > 1)
                            labelText = labelText.Pluralize(inputIsKnownToBeSingular: true);

                        return labelText;
                    },
                    () =>
                    {
                        var recentOrder = GetMostRecentOrder();
                        // The placed time, when present, is appended after " - " in 12-hour h:mm
                        // tt form.
                        string labelText = recentOrder.VendorName;
                        if (recentOrder.TimePlaced != null)
                            labelText = labelText + " - " + recentOrder.TimePlaced.Value.ToString("h:mm tt");

                        return labelText;
                    },
                    "home_checkin.png",
                    () =>
                    {
                        var recentOrder = GetMostRecentOrder();
                        if (recentOrder is null) return false;
                        else return _currentPendingFireCount >= 1;
                    },
                    new MvxCommand(() =>
                    {
                        var recentOrder = GetMostRecentOrder();
                        if (recentOrder is null) return;

                        // One pending order opens its details; with several, the list is filtered
                        // to InProgress when the cached order is in progress, otherwise to Pending
                        // with the extra flag set.
                        if (_currentPendingFireCount == 1)
                        {
                            ShowViewModel<OrderDetailsViewModel>(new OrderDetailsViewModel.NavigationParameters(recentOrder.Id));
                        }
                        else if (recentOrder.Status == OrderState.InProgress)
                        {
                            ShowViewModel<RecentOrdersViewModel>(new RecentOrdersViewModel.NavigationParameters(true, OrderState.InProgress));
                        }
                        else
                        {
                            ShowViewModel<RecentOrdersViewModel>(new RecentOrdersViewModel.NavigationParameters(true, OrderState.Pending, true));
                        }
                    })
                ),
            }.Union(Configuration.HomeMenuItems);

            _allMenuItems = quickLinksMenu;
        }

        public bool LocationTracksInBackground => _locationService != null && _locationService.TracksInBackground;

        public void Init()
        {
            // Clearing first raises a change notification, so the view shows no location until a
            // lookup sets one.
            ClosestLocation = null;
            if (_locationService.CurrentLocation != null)
            {
                // allows view model to be recreated after navigating back from search location and still bind closest
                UpdateClosestLocation();
            }
            else
                _locationService.CurrentLocationChanged += OnCurrentLocationChanged;
        }

        /// <summary>
        /// Both refreshes are started without awaiting, so they can overlap and finish in either
        /// order.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            UpdateDeliveryStatus();
            UpdateMostRecentOrder();
        }

        protected override void OnDispose()
        {
            // Detaches the handler in case no location arrived before disposal.
            if (_locationService != null)
                _locationService.CurrentLocationChanged -= OnCurrentLocationChanged;
            base.OnDispose();
        }

        private void OnCurrentLocationChanged(object sender, EventArgs e)
        {
            UpdateClosestLocation();
        }

        private bool AreAllDeliveredOrCanceled
        {
            get
            {
                // An empty delivery list also counts as all done, because All returns true for no
                // elements.
                var result = _recentOrderDeliveryStatus is null || _recentOrderDeliveryStatus.Deliveries is null ||
                    _recentOrderDeliveryStatus.Deliveries.All(delivery => delivery.Status
                            .In(DeliveryState.Cancelled,
                                DeliveryState.Delivered));
                return result;
            }
        }

        /// <summary>
        /// Runs on a background task inside SafeOperation and picks the order to cache: first an
        /// in-progress order, else a pending check-in order, else the first order listed.
        /// </summary>
        protected override async System.Threading.Tasks.Task UpdateMostRecentOrder()
        {
            await SafeOperation(Task.Run(async () =>
            {
                var recentOrders = await UserService.ListRecentOrders();
                if (recentOrders != null)
                {
                    var mostRecentOrder = (OrderStatus)null;
                    // Counted afresh on every refresh so an earlier count never carries over; the
                    // count is published with the cached order below, never a half-done zero.
                    var pendingFireCount = 0;

                    // In-progress orders count as pending a manual fire; the first of them becomes
                    // the cached order.
                    var recentOrdersPendingManualFire = recentOrders.Where(x => x.Status == OrderState.InProgress);
                    if (!recentOrdersPendingManualFire.IsNullOrEmpty())
                    {
                        pendingFireCount = recentOrdersPendingManualFire.Count();

                        mostRecentOrder = recentOrdersPendingManualFire.FirstOrDefault();
                    }

                    // Check-in orders are considered only when nothing is in progress, the
                    // curbside provider matches the one checked, and location permission is
                    // denied.
                    var shouldProcessPendingCheckInOrders = recentOrdersPendingManualFire.IsNullOrEmpty() && Configuration.CurbsideTrackingProvider == CurbsideTrackingProvider.FlyBuy;
                    if (shouldProcessPendingCheckInOrders)
                        shouldProcessPendingCheckInOrders = await PermissionsService.PermissionDeniedAsync(Permission.Location);

                    if (shouldProcessPendingCheckInOrders)
                    {
                        // An order qualifies when its OloId is marked pending check-in, it is
                        // Pending, and its handoff mode supports curbside; for example, two such
                        // orders set the count to 2 and cache the first.
                        var recentOrdersPendingCheckIn = recentOrders.Where(order => StateManager.OrderIdsPendingCheckIn.Contains(order.OloId) && order.Status == OrderState.Pending && Configuration.CurbsideSupportedHandoffModes.Contains(order.DeliveryMode));

                        pendingFireCount = recentOrdersPendingCheckIn.Count();

                        mostRecentOrder = recentOrdersPendingCheckIn.FirstOrDefault();
                    }

                    // With no in-progress or check-in match, the first listed order is cached and
                    // the count stays 0.
                    if (mostRecentOrder is null)
                    {
                        mostRecentOrder = recentOrders.FirstOrDefault();
                    }

                    // The finally publishes the new order and count to the fields even when
                    // writing to the store throws; the exception still leaves the task.
                    try
                    {
                        _keyValueStore.UpdateMostRecentOrder(mostRecentOrder, Messenger, false);
                    }
                    finally
                    {
                        _localCachedStatus = mostRecentOrder;
                        _currentPendingFireCount = pendingFireCount;
                    }
                }
                else
                {
                    // Without a list, the stored order counts as one pending order if in progress,
                    // or if pending and awaiting check-in under the checked provider; otherwise
                    // the count drops to 0 and the cached order is left as it was.
                    var recentOrder = _keyValueStore.GetMostRecentOrder();

                    if (recentOrder != null &&
                        (recentOrder.Status == OrderState.InProgress ||
                         (Configuration.CurbsideTrackingProvider == CurbsideTrackingProvider.FlyBuy &&
                          recentOrder.Status == OrderState.Pending && await GetPendingCheckInStatusForOrderAsync(recentOrder))))
                    {
                        _currentPendingFireCount = 1;
                        _localCachedStatus = recentOrder;
                    }
                    else
                        _currentPendingFireCount = 0;
                }
            }));
        }

        private async Task UpdateClosestLocation()
        {
            // Unsubscribing before the lookup means only the first location change triggers a
            // search, and later moves do not refresh the result.
            _locationService.CurrentLocationChanged -= OnCurrentLocationChanged;
            await SafeOperation(Task.Run(async () =>
            {
                var latitude = _locationService.CurrentLocation.Coordinates.Latitude;
                var longitude = _locationService.CurrentLocation.Coordinates.Longitude;

                var restaurants = await _searchService.GetRestaurantsNear(latitude, longitude);

                // No results clear ClosestLocation; otherwise the smallest Distance wins, so
                // distances 2.5 and 0.8 pick the 0.8 restaurant.
                if (restaurants == null || !restaurants.Any())
                    ClosestLocation = null;
                else
                    ClosestLocation = restaurants.OrderBy(restaurant => restaurant.Distance).First();
            }), showLoading: true);
        }

        private async Task UpdateDeliveryStatus()
        {
            // Both fields are reset first, so a missing or non-dispatch order leaves no stale
            // status behind.
            _recentOrderDeliveryStatus = null;
            _deliveryStatusError = false;
            var recentOrder = _keyValueStore.GetMostRecentOrder();

            if (recentOrder == null || recentOrder.DeliveryMode != DeliveryMode.Dispatch) return;

            _recentOrderDeliveryStatus = await UserService.GetDeliveryStatus(recentOrder.Id);
            _deliveryStatusError = _recentOrderDeliveryStatus is null || _recentOrderDeliveryStatus.Deliveries.IsNullOrEmpty();

            // On a failed lookup the order is fetched again and written to the store; only a
            // successful lookup recomputes the visible menu items here.
            if (_deliveryStatusError)
                _keyValueStore.UpdateMostRecentOrder(await UserService.GetOrder(recentOrder.Id), Messenger, false);
            else
                UpdateVisibleMenuItems();
        }

        public Restaurant ClosestLocation
        {
            get
            {
                return _closestLocation;
            }
            private set
            {
                _closestLocation = value;
                RaisePropertyChanged(() => ClosestLocation);
            }
        }

        /// <summary>
        /// Created once and cached. With true, it starts the service only when permission is
        /// already granted and the service is not running; with false, it requests permission,
        /// starts on success, and reports the command as finished either way.
        /// </summary>
        public ICommand StartLocationServiceCommand => _startLocationServiceCommand ?? (_startLocationServiceCommand = new MvxCommand<bool>(async checkCurrentPermission =>
        {
            if (checkCurrentPermission)
            {
                if (await _permissionsService.PermissionGrantedAsync(Permission.Location) && !_locationService.LocationServiceStarted)
                    await _locationService.Start();
            }
            else
            {
                var permissionResult = await _permissionsService.RequestPermissionAsync(Permission.Location);
                if (permissionResult) await _locationService.Start();
                CurrentCommand = StartLocationServiceCommand;
                PublishCommandFinishedMessage();
            }
        }));

        /// <summary>
        /// A new command is built on each read. It acts only when a link is stored and its
        /// lower-cased host equals Configuration.AppLinks under the checked provider; new Uri
        /// throws for text that is not an absolute URI.
        /// </summary>
        public IMvxCommand HandleDeepLinkCommand => new MvxCommand(async () =>
        {
            var deepLinkUrl = StateManager.DeepLinkUrl;
            if (string.IsNullOrEmpty(deepLinkUrl))
                return;

            var deepLinkUri = new Uri(deepLinkUrl);
            var hostUri = deepLinkUri.Host.ToLowerInvariant();
            if (Configuration.AppLinks == hostUri && Configuration.CurbsideTrackingProvider == CurbsideTrackingProvider.FlyBuy)
                await ProcessFlyBuyRedemptionCodeAsync(deepLinkUri);
        });

        /// <summary>
        /// Orders are fetched only when a customer token is stored.
        /// </summary>
        public IMvxCommand FlyBuyOrdersFetchCommand => new MvxAsyncCommand(async () =>
        {
            if (!string.IsNullOrEmpty(StateManager.FlyBuyCustomerToken))
                await FlyBuyService.FetchOrdersAsync(StateManager.FlyBuyCustomerToken);
        });

        public IMvxCommand StopLocationServiceCommand => new MvxCommand(() =>
        {
            _locationService?.Stop();
        });

        /// <summary>
        /// Closes the basket before navigating: online ordering goes to order setup, else a
        /// national menu goes to the vendor menu, else vendor info opens as a popup.
        /// </summary>
        public ICommand ShowClosestLocationCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    if (ClosestLocation is null)
                        return;

                    BasketService.CloseBasket();

                    if (ClosestLocation.SupportsOnlineOrdering)
                        ShowViewModel<OrderSetupViewModel>(OrderSetupViewModel.NavigationParameters.CreateOrderSetup(OrderMode.Ordering, ClosestLocation.Id));
                    else if (ClosestLocation.SupportsNationalMenu)
                        ShowViewModel<ViewModels.Vendor.VendorMenuViewModel>(new ViewModels.Vendor.VendorMenuViewModel.NavigationParameters(ClosestLocation.Id));
                    else
                        ShowPopupViewModel<ViewModels.Vendor.VendorInfoViewModel>(new ViewModels.Vendor.VendorInfoViewModel.NavigationParameters(ClosestLocation.Id));
                });
            }
        }

        protected override IEnumerable<IMenuItem> AllMenuItems
        {
            get
            {
                return _allMenuItems;
            }
        }

        /// <summary>
        /// A null from the store leaves the cache empty, so the next call reads the store again.
        /// </summary>
        private OrderStatus GetMostRecentOrder()
        {
            if (_localCachedStatus is object)
                return _localCachedStatus;
            else
                return _localCachedStatus = _keyValueStore.GetMostRecentOrder();
        }
    }
}
