using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using AppCore.Configuration;
using AppCore.Logging;
using AppCore.Messaging.Messages;
using AppCore.Services;
using AppCore.ViewModels.Checkout;
using AppCore.ViewModels.User;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Plugins.Messenger;
using OloApiClient.Entities;
using Plugin.Permissions.Abstractions;

namespace AppCore.ViewModels.Base
{
    /// <summary>
    /// Base of every view model: keeps the shared services, announces changes of the signed-in user
    /// and the open basket, runs background work safely and asks for other view models.
    /// The constructor services are injected; the rest are resolved from the container on first use.
    /// </summary>
    public abstract class ViewModelBase : MvxViewModel, IDisposable
    {
        private IMvxLanguageBinder _language;
        private IPermissionsService _permissionsService;
        private IFlyBuyService _flyBuyService;
        private IAccessibilityManager _accessibilityManager;

        /// <summary>
        /// For view models that take no services of their own: everything comes from the container.
        /// </summary>
        protected ViewModelBase()
            : this(Mvx.Resolve<IMvxMessenger>(), Mvx.Resolve<IBasketService>(), Mvx.Resolve<IAppConfiguration>(), Mvx.Resolve<IUserService>(), Mvx.Resolve<ILogger>(), Mvx.Resolve<IAnalyticsDispatcher>())
        {
        }

        protected ViewModelBase(IMvxMessenger messenger, IBasketService basketService, IAppConfiguration configuration, IUserService userService, ILogger logger, IAnalyticsDispatcher analyticsEngine)
        {
            Messenger = messenger;
            BasketService = basketService;
            Configuration = configuration;
            UserService = userService;
            Logger = logger;
            AnalyticsEngine = analyticsEngine;
            StateManager = Mvx.Resolve<IStateManager>();
            StateManager.PropertyChanged += OnStateManagerPropertyChanged;
            UserService.CurrentUserChanged += OnCurrentUserChanged;
            BasketService.CurrentBasketChanged += OnCurrentBasketChanged;
        }

        public IMvxMessenger Messenger { get; }
        public IBasketService BasketService { get; }
        public IAppConfiguration Configuration { get; }
        public IUserService UserService { get; }
        public ILogger Logger { get; }
        public IAnalyticsDispatcher AnalyticsEngine { get; }
        public IStateManager StateManager { get; }

        public IMvxLanguageBinder Language => _language ?? (_language = Mvx.Resolve<IMvxLanguageBinder>());
        public IPermissionsService PermissionsService => _permissionsService ?? (_permissionsService = Mvx.Resolve<IPermissionsService>());
        public IFlyBuyService FlyBuyService => _flyBuyService ?? (_flyBuyService = Mvx.Resolve<IFlyBuyService>());
        public IAccessibilityManager AccessibilityManager => _accessibilityManager ?? (_accessibilityManager = Mvx.Resolve<IAccessibilityManager>());

        public global::OloApiClient.Entities.User CurrentUser => UserService.CurrentUser;

        public Basket CurrentBasket => BasketService.CurrentBasket;

        /// <summary>
        /// The command that finished last, named by PublishCommandFinishedMessage.
        /// </summary>
        public ICommand CurrentCommand { get; protected set; }

        public ICommand ViewCurrentBasketCommand => new MvxCommand(() =>
        {
            if (CurrentBasket != null)
                ShowViewModel<BasketViewModel>();
        });

        public ICommand ClearModalStackCommand => new MvxCommand(() => Messenger.Publish(new ClearModalStackMessage(this)));

        public event EventHandler<SafeOperationCompletedEventArgs> SafeOperationCompleted;

        public class SafeOperationCompletedEventArgs : EventArgs
        {
            public SafeOperationCompletedEventArgs(string propertyName, bool successful)
            {
                PropertyName = propertyName;
                Successful = successful;
            }

            /// <summary>
            /// The name given to the operation, by default the member that started it.
            /// </summary>
            public string PropertyName { get; }
            public bool Successful { get; }
        }

        /// <summary>
        /// Awaits the operation with the loading indicator shown if asked. A failure is logged, not
        /// thrown. SafeOperationCompleted then reports the outcome under propertyName.
        /// </summary>
        protected async Task SafeOperation(Task operation, bool showLoading = false, [CallerMemberName] string propertyName = null)
        {
            ILoadingIndicatorDisplay loading = null;
            if (showLoading && Mvx.TryResolve(out loading))
                MvxMainThread.Run(() => loading.ShowIndicator(null));
            // Yield once, so that an operation started during a page's resume reports its
            // completion after that resume, when the page listens, even if it has already ended.
            await Task.Yield();

            var successful = false;
            try
            {
                await operation;
                successful = true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, new Dictionary<string, string> { { "Operation", propertyName }, { "ViewModel", GetType().Name } });
            }
            finally
            {
                if (loading != null)
                    MvxMainThread.Run(loading.HideIndicator);
            }

            var handler = SafeOperationCompleted;
            if (handler != null)
                MvxMainThread.Run(() => handler(this, new SafeOperationCompletedEventArgs(propertyName, successful)));
        }

        public void LogEvent(string category, string action)
        {
            AnalyticsEngine?.LogEvent(category, action, null);
        }

        /// <summary>
        /// Shows the view model as a popup over the current screen: the request is a
        /// PopupViewModelRequest, which the presenter tells apart.
        /// </summary>
        protected bool ShowPopupViewModel<TViewModel>(object parameters) where TViewModel : IMvxViewModel
        {
            return Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new PopupViewModelRequest(typeof(TViewModel), parameters));
        }

        /// <summary>
        /// Shows the login screen; onResult is told whether the user signed in.
        /// </summary>
        protected void ShowLoginSubViewModel(Action<bool> onResult)
        {
            ShowViewModel<LoginViewModel>(new LoginViewModel.NavigationParameters(onResult));
        }

        protected void PublishCommandFinishedMessage()
        {
            Messenger.Publish(new CommandFinishedMessage(this, CurrentCommand));
        }

        /// <summary>
        /// True when the order waits for curbside check-in: it was claimed for check-in, its handoff
        /// mode takes part in curbside tracking, and location permission is denied, so the user has
        /// to check in by hand.
        /// </summary>
        protected async Task<bool> GetPendingCheckInStatusForOrderAsync(OrderStatus order)
        {
            if (order == null || !StateManager.OrderIdsPendingCheckIn.Contains(order.OloId))
                return false;
            if (Configuration.CurbsideSupportedHandoffModes == null || !Configuration.CurbsideSupportedHandoffModes.Contains(order.DeliveryMode))
                return false;
            return await PermissionsService.PermissionDeniedAsync(Permission.Location);
        }

        /// <summary>
        /// The redemption code is the last path segment of the link. The link is consumed, the
        /// code claimed, and the returned customer token and order id kept for check-in.
        /// </summary>
        protected async Task ProcessFlyBuyRedemptionCodeAsync(Uri deepLink)
        {
            StateManager.DeepLinkUrl = null;
            var redemptionCode = deepLink.Segments.LastOrDefault()?.Trim('/');
            if (string.IsNullOrEmpty(redemptionCode))
                return;

            await SafeOperation(ClaimRedemptionCodeAsync(redemptionCode), showLoading: true);
        }

        private async Task ClaimRedemptionCodeAsync(string redemptionCode)
        {
            var payload = await FlyBuyService.ClaimRedemptionCodeAsync(redemptionCode, StateManager.FlyBuyCustomerToken);
            if (payload == null)
                return;

            if (!string.IsNullOrEmpty(payload.FlyBuyCustomerToken))
                StateManager.FlyBuyCustomerToken = payload.FlyBuyCustomerToken;
            StateManager.AddOrderIdPendingCheckIn(payload.OrderId);
        }

        /// <summary>
        /// Called by the view each time it comes back to the front.
        /// </summary>
        public virtual void OnResume()
        {
        }

        /// <summary>
        /// Called when the user signs in or out; announces CurrentUser.
        /// </summary>
        protected virtual void OnCurrentUserChanged()
        {
            RaisePropertyChanged(() => CurrentUser);
        }

        /// <summary>
        /// Called when a state manager property changes, with its name.
        /// </summary>
        protected virtual void OnStateChanged(string propertyName)
        {
        }

        private void OnCurrentUserChanged(object sender, EventArgs e) => OnCurrentUserChanged();

        private void OnCurrentBasketChanged(object sender, EventArgs e) => RaisePropertyChanged(() => CurrentBasket);

        private void OnStateManagerPropertyChanged(object sender, PropertyChangedEventArgs e) => OnStateChanged(e.PropertyName);

        public void Dispose()
        {
            OnDispose();
        }

        /// <summary>
        /// Stops listening to the shared services; overrides release their own handlers first.
        /// </summary>
        protected virtual void OnDispose()
        {
            StateManager.PropertyChanged -= OnStateManagerPropertyChanged;
            UserService.CurrentUserChanged -= OnCurrentUserChanged;
            BasketService.CurrentBasketChanged -= OnCurrentBasketChanged;
        }
    }
}
