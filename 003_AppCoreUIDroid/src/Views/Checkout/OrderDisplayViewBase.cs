/*
 * Shows a placed order's product lines and action buttons, and runs curbside check-in through the
 * Flybuy SDK for an OrderDisplayViewModelBase. OnViewCreated finds the views, sets up the check-in
 * button and subscribes to view-model events. OnLoadingComplete fills the product list and
 * attaches click handlers once an order exists, and OnDestroyView detaches all of them. Buttons
 * open confirm or text-input dialogs, whose results come back either as request codes in
 * OnActivityResult or as DialogButtonClicked events. Each Flybuy SDK call takes a KotlinCallback:
 * its OnInvoke handler stores a chosen value in e.Result, and the caller awaits the callback's tcs
 * task and casts what it gets.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AppCore;
using AppCore.Extensions;
using AppCore.ViewModels.Base;

using AppCoreUI.Droid.Controls;
using AppCoreUI.Droid.Dialogs;
using AppCoreUI.Droid.DependencyGlue;
using AppCoreUI.Droid.Extensions;

using AppCoreUI.DroidResources;

using Flybuy;
using Flybuy.Data;

using Kotlin.Jvm.Functions;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

using OloApiClient.Entities;
using OloApiClient.Entities.Base;

using ThreeTen.BP;

using Customer = Flybuy.Data.Customer;
using Order = Flybuy.Data.Order;
using OrderState = Flybuy.Data.OrderState;
using ViewModelBase = AppCore.ViewModels.Base.ViewModelBase;

namespace AppCoreUI.Droid.Views.Checkout
{
    /// <summary>
    /// Abstract order-display fragment. It keeps views, dialog lookups and a cached Flybuy customer
    /// per fragment instance, and reads all order data from the view model cast below.
    /// </summary>
    public abstract class OrderDisplayViewBase : FragmentBase
    {
        private LinearLayout    _linearLayoutProducts;
        private ImageView       _checkInTutorial;
        private TextView        _reviewButton;
        private TextView        _cancelOrderButton;
        private TextView        _saveFavoriteButton;
        private TextView        _createAccountButton;
        private TextView        _reorderButton;

        /// <summary>
        /// Its ActionClick command decides whether it is shown at all; see UpdateCheckInButton.
        /// </summary>
        private FloatingCallToActionButton _checkInButton;

        /// <summary>
        /// These request codes tell dialog results apart in OnActivityResult, so each must differ
        /// from the others. The create-account dialog is never given a target fragment, so
        /// REQUEST_CODE_CREATE_ACCOUNT_DIALOG is not checked there.
        /// </summary>
        private const int REQUEST_ORDER_CANCEL_CONFIRM_DIALOG = 20006;
        private const int REQUEST_CODE_FAVORITE_NAME_INPUT_DIALOG = 20007;
        private const int REQUEST_CODE_CREATE_ACCOUNT_DIALOG = 20008;
        private const int RequestCodeShowManualFireTutorial = 20015;

        /// <summary>
        /// The tags let FragmentManager.FindFragmentByTag find a dialog that is already showing, so
        /// the same instance is reused instead of a second one being stacked.
        /// </summary>
        private const string CREATE_ACCOUNT_DIALOG_FRAGMENT_TAG = "CreateAccountDialogFragment";
        private const string SAVE_FAVORITE_DIALOG_FRAGMENT_TAG = "SaveFavoriteDialogFragment";

        /// <summary>
        /// Used as the prefix of every curbside log message and KotlinCallback label, so all Flybuy
        /// tracking errors share one searchable text.
        /// </summary>
        protected const string FlyBuyTrackingException = "FlyBuy Tracking Exception";

        /// <summary>
        /// Filled by GetFlyBuyCustomer on its first success and returned from then on, so login or
        /// creation runs at most once per fragment instance.
        /// </summary>
        Customer _cachedCustomer;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            _reviewButton = view.FindViewById<TextView>(Resource.Id.ButtonReview);
            _linearLayoutProducts = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutItems);
            _cancelOrderButton = View.FindViewById<TextView>(Resource.Id.CancelOrder);
            _saveFavoriteButton = view.FindViewById<TextView>(Resource.Id.SaveFavorite);
            _createAccountButton = view.FindViewById<TextView>(Resource.Id.CreateAccount);
            _reorderButton = view.FindViewById<TextView>(Resource.Id.Reorder);
            _checkInTutorial = view.FindViewById<ImageView>(Resource.Id.checkin_tutorial);
            // The restaurant's manual-fire text serves as the image's accessibility description,
            // and ClickCheckInTutorial also uses it as the dialog title.
            _checkInTutorial.ContentDescription = ViewModel.Restaurant.GetAboutManualFire(ViewModel.Language);
            _checkInButton = view.FindViewById<FloatingCallToActionButton>(Resource.Id.CheckInButton);
            
            // Sets the check-in button once from the current view-model state. Later changes
            // arrive through OnViewModelPropertyChanged, which is subscribed two lines below.
            UpdateCheckInButton();
            // Reattaches this fragment's handlers to any create-account or save-favorite dialog
            // that FragmentManager still holds under its tag.
            RegisterDialogEvents();

            // Both subscriptions are removed in OnDestroyView. Without that, the view model would
            // keep calling into a destroyed view.
            ViewModel.SafeOperationCompleted += OnSafeOperationCompleted;
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two properties feed UpdateCheckInButton, so other property changes leave
            // the button alone.
            if (e.PropertyName == nameof(OrderDisplayViewModelBase.CanManualFire) || e.PropertyName == nameof(OrderDisplayViewModelBase.IsPendingCheckIn))
                UpdateCheckInButton();
        }

        protected override void OnLoadingComplete()
        {
            base.OnLoadingComplete();

            // Cleared before the null-order check, so a reload with no order shows an empty list
            // rather than old items.
            _linearLayoutProducts.RemoveAllViews();

            if (ViewModel.Order == null) return;

            // Click handlers are attached only once an order is loaded, and removed first so a
            // reload attaches each once; the matching removals in OnDestroyView are null-guarded
            // so that a view with no loaded order is handled.
            _checkInTutorial.Click -= ClickCheckInTutorial;
            _checkInTutorial.Click += ClickCheckInTutorial;
            _reviewButton.Click -= LoadPlayStoreAppPage;
            _reviewButton.Click += LoadPlayStoreAppPage;
            _cancelOrderButton.Click -= ConfirmOrderCancellation;
            _cancelOrderButton.Click += ConfirmOrderCancellation;
            _saveFavoriteButton.Click -= ClickSaveFavorite;
            _saveFavoriteButton.Click += ClickSaveFavorite;
            _createAccountButton.Click -= ClickCreateAccount;
            _createAccountButton.Click += ClickCreateAccount;

            foreach (var product in ViewModel.Order.Products)
            {
                var view = this.BindingInflate(Resource.Layout.OrderDisplay_Item, null);

                // Each item row is filled from the "OrderDisplay_ProductQuantity" language string,
                // with the quantity and the product name as its arguments.
                view.FindViewById<TextView>(Resource.Id.OrderDetailItem).Text = GetLanguage("OrderDisplay_ProductQuantity", product.Quantity, product.Name);

                _linearLayoutProducts.AddView(view);
            }

            // Links each action button to the view-model command it triggers, through the
            // AddFocusCommand helper.
            AddFocusCommand(_createAccountButton, 1000, ViewModel.ConvertToAccountCommand);
            AddFocusCommand(_reorderButton, ViewModel.ReOrderCommand);
            AddFocusCommand(_saveFavoriteButton, ViewModel.SaveFavoriteCommand);
            AddFocusCommand(_cancelOrderButton, ViewModel.CancelOrderCommand);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs off the UI thread and is not awaited, so OnResume returns at once. Any change
            // this makes to IsPendingCheckIn reaches the button through
            // OnViewModelPropertyChanged.
            Task.Run(async () => await ViewModel.UpdatePendingCheckInStatus());
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // The request codes differ, so at most one of these blocks matches a given result.
            if (requestCode == REQUEST_ORDER_CANCEL_CONFIRM_DIALOG)
            {
                // Any result other than Ok, including Canceled, counts as "No". Focus goes back to
                // the cancel button and the order is kept.
                if (resultCode != (int) Result.Ok)
                {
                    _cancelOrderButton?.DoubleSetAdaFocus();
                    return;
                }

                // The order is cancelled only after the user confirms in the dialog.
                ViewModel.CancelOrderCommand.Execute(null);
            }

            // On Ok nothing happens here, because OnSaveFavoriteDialogButtonClicked has already
            // executed SaveFavoriteCommand.
            if (requestCode == REQUEST_CODE_FAVORITE_NAME_INPUT_DIALOG)
            {
                if (resultCode != (int) Result.Ok)
                {
                    _saveFavoriteButton.DoubleSetAdaFocus();
                    return;
                }
            }

            // The tutorial dialog has no outcome to act on, so every result just returns focus to
            // the tutorial image.
            if (requestCode == RequestCodeShowManualFireTutorial)
            {
                _checkInTutorial?.DoubleSetAdaFocus();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            if (_checkInTutorial != null)
                _checkInTutorial.Click -= ClickCheckInTutorial;

            if (_reviewButton != null)
                _reviewButton.Click -= LoadPlayStoreAppPage;

            if (_cancelOrderButton != null)
                _cancelOrderButton.Click -= ConfirmOrderCancellation;

            if (_saveFavoriteButton != null)
                _saveFavoriteButton.Click -= ClickSaveFavorite;

            if (_createAccountButton != null)
                _createAccountButton.Click -= ClickCreateAccount;

            // Removes the dialog handlers that RegisterDialogEvents or the dialog getters
            // attached, for any dialog still found under its tag.
            UnregisterDialogEvents();

            ViewModel.SafeOperationCompleted -= OnSafeOperationCompleted;
            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        /// <summary>
        /// Passes no createIfNeeded, so this only finds dialogs that already exist and never
        /// creates one.
        /// </summary>
        private void RegisterDialogEvents()
        {
            var createAccountDialog = GetCreateAccountDialog();
            if (createAccountDialog != null)
                createAccountDialog.DialogButtonClicked += OnCreateAccountDialogButtonClicked;

            var saveFavoriteDialog = GetSaveFavoriteDialog();
            if (saveFavoriteDialog != null)
                saveFavoriteDialog.DialogButtonClicked += OnSaveFavoriteDialogButtonClicked;
        }

        private void UnregisterDialogEvents()
        {
            var createAccountDialog = GetCreateAccountDialog();
            if (createAccountDialog != null)
                createAccountDialog.DialogButtonClicked -= OnCreateAccountDialogButtonClicked;

            var saveFavoriteDialog = GetSaveFavoriteDialog();
            if (saveFavoriteDialog != null)
                saveFavoriteDialog.DialogButtonClicked -= OnSaveFavoriteDialogButtonClicked;
        }

        /// <summary>
        /// Manual fire takes precedence over curbside. For example, CanManualFire false,
        /// SupportsCurbside true and IsPendingCheckIn true gives an async command that runs
        /// OnUserCheckIn. If both flags are false, ActionClick becomes null and the button is
        /// hidden.
        /// </summary>
        private void UpdateCheckInButton()
        {
            if (ViewModel.CanManualFire)
                _checkInButton.ActionClick = ViewModel.ManualFireOrderCommand;
            else if (ViewModel.SupportsCurbside && ViewModel.IsPendingCheckIn)
                _checkInButton.ActionClick = new MvxAsyncCommand(OnUserCheckIn);
            else
                _checkInButton.ActionClick = null;

            // Visibility follows ActionClick alone, so a hidden button never carries a live
            // command.
            _checkInButton.Visibility = (_checkInButton.ActionClick == null) ? ViewStates.Gone : ViewStates.Visible;
        }

        void LoadPlayStoreAppPage(object sender, EventArgs eventArgs)
        {
            // The review event is logged before any attempt to open the store.
            ViewModel.LogStoreReviewEvent();

            var appPackageName = Activity.PackageName;

            try
            {
                // First tries the Play Store app through its market URI, using the app's own
                // package name as the id.
                var playStoreIntent = new Intent(Intent.ActionView).SetData(Android.Net.Uri.Parse($"market://details?id={appPackageName}"));

                StartActivity(playStoreIntent);
            }
            catch (ActivityNotFoundException)
            {
                // ActivityNotFoundException means no app handles the market URI, so the same
                // listing is opened as a web page in a browser.
                var webIntent = new Intent(Intent.ActionView).SetData(Android.Net.Uri.Parse($"http://play.google.com/store/apps/details?id={appPackageName}"));

                StartActivity(webIntent);
            }
        }

        private void ClickCheckInTutorial(object sender, EventArgs e)
        {
            // The title is the restaurant's manual-fire text, the body is the
            // "ManualFire_Tutorial" language string, and the single button shows a literal "Ok".
            var dialogFragment = ConfirmDialogFragment.GetInstanceWithTitle(ViewModel.Restaurant.GetAboutManualFire(ViewModel.Language),
                                                                            GetLanguage("ManualFire_Tutorial"), "Ok");

            dialogFragment.SetTargetFragment(this, RequestCodeShowManualFireTutorial);
            // Setting Cancelable to false stops back-press and outside touches from closing the
            // dialog, so only its button dismisses it.
            dialogFragment.Cancelable = false;

            dialogFragment.Show(FragmentManager, "checkInTutorial");
        }

        void ClickSaveFavorite(object sender, EventArgs eventArgs)
        {
            // Reuses a save-favorite dialog already under its tag, or creates one with its button
            // handler attached.
            var dlog = GetSaveFavoriteDialog(true);

            dlog.SetTargetFragment(this, REQUEST_CODE_FAVORITE_NAME_INPUT_DIALOG);
            dlog.Show(FragmentManager, SAVE_FAVORITE_DIALOG_FRAGMENT_TAG);
        }

        void ClickCreateAccount(object sender, EventArgs eventArgs)
        {
            // No target fragment is set, so this dialog's outcome reaches the fragment only
            // through OnCreateAccountDialogButtonClicked.
            GetCreateAccountDialog(true).Show(FragmentManager, CREATE_ACCOUNT_DIALOG_FRAGMENT_TAG);
        }

        void ConfirmOrderCancellation(object sender, EventArgs e)
        {
            var dialog = ConfirmDialogFragment.GetInstance(GetLanguage("OrderDisplay_CancelConfirm"),
                                                           GetLanguage("Dialog_Yes"), GetLanguage("Dialog_No"));

            dialog.SetTargetFragment(this, REQUEST_ORDER_CANCEL_CONFIRM_DIALOG);
            dialog.Show(FragmentManager, "orderCancelConfirmDlg");
        }

        /// <summary>
        /// The dialogs are created with AutoDismissOnButtonClick off, so Submit leaves this one
        /// open. OnSafeOperationCompleted closes it once the account exists, or clears the password
        /// so the user can retry.
        /// </summary>
        void OnCreateAccountDialogButtonClicked(object sender, DialogFragmentBase.ButtonClickEventArgs args)
        {
            var dialog = sender as TextInputDialogFragment;

            // Any button other than Negative counts as a submit.
            if (args.Button == DialogButtonConstants.Negative)
            {
                // Clears the typed password before the dialog goes away and the view model is told
                // the command was cancelled.
                ViewModel.Password = string.Empty;
                dialog?.DismissAllowingStateLoss();
                ViewModel.DialogCanceledFromCommand(ViewModel.ConvertToAccountCommand);
            }
            else
            {
                // If sender is not a TextInputDialogFragment, dialog is null and an empty password
                // is submitted.
                ViewModel.Password = dialog?.InputText ?? string.Empty;
                ViewModel.ConvertToAccountCommand.Execute(null);
            }
        }

        /// <summary>
        /// Same submit and cancel pattern as the create-account handler, applied to the favorite
        /// name and SaveFavoriteCommand.
        /// </summary>
        void OnSaveFavoriteDialogButtonClicked(object sender, DialogFragmentBase.ButtonClickEventArgs args)
        {
            var dialog = sender as TextInputDialogFragment;

            if (args.Button == DialogButtonConstants.Negative)
            {
                ViewModel.FavoriteName = string.Empty;
                dialog?.DismissAllowingStateLoss();
                ViewModel.DialogCanceledFromCommand(ViewModel.SaveFavoriteCommand);
            }
            else
            {
                ViewModel.FavoriteName = dialog?.InputText ?? string.Empty;
                ViewModel.SaveFavoriteCommand.Execute(null);
            }
        }

        /// <summary>
        /// Operations are matched by the literal property names "IsCreatingAccount" and
        /// "IsSavingFavorite", so a renamed view-model property would silently stop reaching these
        /// branches.
        /// </summary>
        private void OnSafeOperationCompleted(object sender, ViewModelBase.SafeOperationCompletedEventArgs args)
        {
            if (args.PropertyName == "IsCreatingAccount")
            {
                // Account creation is judged by whether the user is now logged in, not by
                // args.Successful. On failure the dialog stays open with its password cleared.
                if (ViewModel.StateManager.IsUserLoggedIn)
                    GetCreateAccountDialog()?.DismissAllowingStateLoss();
                else
                    ViewModel.Password = string.Empty;
            }
            else if (args.PropertyName == "IsSavingFavorite")
            {
                // On failure the dialog stays open and the favorite name is reset to empty.
                if (args.Successful)
                    GetSaveFavoriteDialog()?.DismissAllowingStateLoss();
                else
                    ViewModel.FavoriteName = string.Empty;
            }
        }

        /// <summary>
        /// Returns null when no dialog has the tag and createIfNeeded is false; callers use ?. or
        /// check for null.
        /// </summary>
        TextInputDialogFragment GetCreateAccountDialog(bool createIfNeeded = false)
        {
            var dlog = FragmentManager.FindFragmentByTag(CREATE_ACCOUNT_DIALOG_FRAGMENT_TAG) as TextInputDialogFragment;

            if (dlog == null && createIfNeeded)
            {
                dlog = TextInputDialogFragment.GetInstance(GetLanguage("OrderDisplay_CreateAccount_PasswordPromptTitle"),
                                                           GetLanguage("OrderDisplay_CreateAccount_PasswordPromptHint"),
                                                           GetLanguage("OrderDisplay_CreateAccount_PasswordPromptMessage"),
                                                           GetLanguage("Button_Submit"), GetLanguage("Button_Cancel"));

                dlog.AutoDismissOnButtonClick = false;
                // The password variation of the text input class makes the field hide the typed
                // characters.
                dlog.TextInputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
                dlog.DialogButtonClicked += OnCreateAccountDialogButtonClicked;
            }

            return dlog;
        }

        /// <summary>
        /// Unlike the create-account dialog, this one is built with a null message and default text
        /// input.
        /// </summary>
        TextInputDialogFragment GetSaveFavoriteDialog(bool createIfNeeded = false)
        {
            var dlog = FragmentManager.FindFragmentByTag(SAVE_FAVORITE_DIALOG_FRAGMENT_TAG) as TextInputDialogFragment;

            if (dlog == null && createIfNeeded)
            {
                dlog = TextInputDialogFragment.GetInstance(GetLanguage("OrderDisplay_FavoritePrompt"),
                                                           GetLanguage("OrderDisplay_FavoritePromptPlaceholder"),
                                                           null,
                                                           GetLanguage("Button_Submit"), GetLanguage("Button_Cancel"));

                dlog.AutoDismissOnButtonClick = false;
                dlog.DialogButtonClicked += OnSaveFavoriteDialogButtonClicked;
            }

            return dlog;

        }

        /// <summary>
        /// Hides the base ViewModel property with the order-display type. Every access casts, so a
        /// different view-model type would throw at first use.
        /// </summary>
        private OrderDisplayViewModelBase ViewModel => (OrderDisplayViewModelBase) base.ViewModel;

        /// <summary>
        /// Builds a new CustomerInfo on each access. Null optional fields become empty strings, and
        /// the vehicle field falls back from make to model. For example, make null and model
        /// "Civic" gives "Civic"; both null gives "".
        /// </summary>
        private CustomerInfo FlyBuyCustomerInfo =>
            new CustomerInfo(ViewModel.UserFullName,
                             ViewModel.ContactNumber ?? "",
                             ViewModel.VehicleMake ?? ViewModel.VehicleModel ?? "",
                             ViewModel.VehicleColor ?? "",
                             ViewModel.VehicleLicensePlate ?? "");

        /// <summary>
        /// Passes no createIfNeeded, so a user with no existing or token-based Flybuy customer
        /// fails check-in here. Every failing path, exceptions included, reports false through
        /// HandleCheckInStatus.
        /// </summary>
        protected async Task OnUserCheckIn()
        {
            try
            {
                var flyBuyCustomer = await GetFlyBuyCustomer();
                if (flyBuyCustomer == null)
                {
                    await ViewModel.HandleCheckInStatus(false);
                    return;
                }

                // Fetch the Fly Buy order from the olo order Id before sending the CustomerState event
                var fetchOrderCallback = new KotlinCallback($"{FlyBuyTrackingException} - Fetch Order");
                // OnFetchOrderCallBackInvoke stores only the fetched order whose partner id equals
                // this order's Olo id, so anything else arrives as a non-Order result.
                fetchOrderCallback.OnInvoke += OnFetchOrderCallBackInvoke;
                FlyBuy.Instance.Orders.Fetch(fetchOrderCallback);

                var fetchedOrder = await fetchOrderCallback.tcs.Task;
                fetchOrderCallback.OnInvoke -= OnFetchOrderCallBackInvoke;

                if (fetchedOrder is Order flyBuyOrder)
                {
                    // Successfully checked in on Fly Buy, now we can send the Waiting customer state event
                    var customerStateEventCallback = new KotlinCallback($"{FlyBuyTrackingException} - Update Order - CustomerState.Waiting");
                    customerStateEventCallback.OnInvoke += OnInvokeKotlinCallback;
                    FlyBuy.Instance.Orders.Event(flyBuyOrder.Id, CustomerState.Waiting, customerStateEventCallback);
                    flyBuyOrder = await customerStateEventCallback.tcs.Task as Order;
                    customerStateEventCallback.OnInvoke -= OnInvokeKotlinCallback;

                    // Check-in counts as successful only when the order returned by the event call
                    // reports CustomerState.Waiting; a null result compares unequal and gives
                    // false.
                    await ViewModel.HandleCheckInStatus(flyBuyOrder?.CustomerState == CustomerState.Waiting);
                }
                else
                    await ViewModel.HandleCheckInStatus(false);          
            }
            catch (Exception ex)
            {
                ViewModel.LogCurbsideErrorMessage(FlyBuyTrackingException, ex);
                await ViewModel.HandleCheckInStatus(false);
            }
        }

        /// <summary>
        /// Registers this order with Flybuy: it gets or creates the customer, resolves the Flybuy
        /// site for the restaurant, creates a Ready order, then records the customer token and the
        /// pending check-in. Any missing piece returns silently, and exceptions are only logged.
        /// </summary>
        protected async Task StartFlyBuyCurbsideTracking()
        {
            try
            {
                var customer = await GetFlyBuyCustomer(true);

                // Tries the SDK's locally held sites first, matching PartnerIdentifier to the
                // restaurant's ExternalReference. A network fetch happens only when no match is
                // found.
                var allSites = FlyBuy.Instance.Sites.All;

                var siteId = allSites?.FirstOrDefault(site => site.PartnerIdentifier == ViewModel.Restaurant.ExternalReference)?.Id;

                if (!siteId.HasValue)
                {
                    var fetchSiteCallback = new KotlinCallback($"{FlyBuyTrackingException} - Fetch Site - ");
                    fetchSiteCallback.OnInvoke += OnFetchSiteCallBackInvoke;
                    FlyBuy.Instance.Sites.Fetch(ViewModel.Restaurant.ExternalReference, new Java.Lang.Integer(1), fetchSiteCallback);

                    siteId = (await fetchSiteCallback.tcs.Task as Site)?.Id;
                    fetchSiteCallback.OnInvoke -= OnFetchSiteCallBackInvoke;
                }

                // The customer is checked only after the site lookup, so a missing customer still
                // costs a site fetch before returning.
                if (!siteId.HasValue || customer == null) return;

                var createOrderCallback = new KotlinCallback($"{FlyBuyTrackingException} - Create Order - ");
                createOrderCallback.OnInvoke += OnInvokeKotlinCallback;

                PickupWindow pickupWindow = null;

                // A pickup window is sent only for ASAP orders with a known ready time; otherwise
                // the order is created with a null window.
                if (ViewModel.Order.ReadyTime.HasValue && ViewModel.Order.TimeMode == TimeMode.ASAP)
                {
                    // The "u" format puts a space between date and time and ends in Z. Replacing
                    // the space with 'T' gives the ISO-8601 instant text that Instant.Parse reads.
                    var completeTime = ViewModel.Order.ReadyTime.Value.ToString("u").Replace(' ', 'T');
                    pickupWindow = new PickupWindow(Instant.Parse(ViewModel.Order.TimePlaced.Value.ToString("u").Replace(' ', 'T')), ThreeTen.BP.Instant.Parse(completeTime));
                }

                FlyBuy.Instance.Orders.Create(siteId.Value, ViewModel.Order.OloId, FlyBuyCustomerInfo, pickupWindow, OrderState.Ready, createOrderCallback);
                var flyOrder = await createOrderCallback.tcs.Task as Order;
                createOrderCallback.OnInvoke -= OnInvokeKotlinCallback;

                // If order creation fails, neither the token nor the pending check-in is stored,
                // so OnUserCheckIn will not find this order later.
                if (flyOrder == null) return;

                // Save the Fly Buy customer api token for future use with this order Id
                ViewModel.StoreFlyBuyCustomerToken(customer.ApiToken);

                // Associate this order's Olo Id with curbside check in
                await ViewModel.AddOrderIdPendingCheckIn();
            }
            catch (Exception ex)
            {
                ViewModel.LogCurbsideErrorMessage(FlyBuyTrackingException, ex);
            }
        }

        /// <summary>
        /// Tries, in order: the cache, the SDK's current customer, a login with the stored token,
        /// and creation only when createIfNeeded is true. A failed token login falls through to
        /// creation.
        /// </summary>
        private async Task<Customer> GetFlyBuyCustomer(bool createIfNeeded = false)
        {
            // Use the cached Fly Buy customer instance
            if (_cachedCustomer != null) return _cachedCustomer;

            // Check if Fly Buy already has a current customer instance
            if (FlyBuy.Instance.Customer?.Current != null)
            {
                _cachedCustomer = FlyBuy.Instance.Customer.Current;

                return _cachedCustomer;
            }

            // See if we have a Fly Buy customer token we can use to login to Fly Buy
            if (!string.IsNullOrEmpty(ViewModel.FlyBuyCustomerToken))
            {
                var customerLoginCallback = new KotlinCallback($"{FlyBuyTrackingException} - Login Customer");
                customerLoginCallback.OnInvoke += OnInvokeKotlinCallback;
                FlyBuy.Instance.Customer.LoginWithToken(ViewModel.FlyBuyCustomerToken, customerLoginCallback);

                var result = await customerLoginCallback.tcs.Task;

                // A non-Customer result, such as a failed login, leaves the cache null.
                _cachedCustomer = result as Customer;
                customerLoginCallback.OnInvoke -= OnInvokeKotlinCallback;
            }

            if (_cachedCustomer == null && createIfNeeded)
            {
                var customerCreateCallback = new KotlinCallback($"{FlyBuyTrackingException} - Create Customer - ");
                customerCreateCallback.OnInvoke += OnInvokeKotlinCallback;
                FlyBuy.Instance.Customer.Create(FlyBuyCustomerInfo, new CustomerConsent(true, true), customerCreateCallback);

                var result = await customerCreateCallback.tcs.Task;

                _cachedCustomer = result as Customer;
                customerCreateCallback.OnInvoke -= OnInvokeKotlinCallback;
            }

            return _cachedCustomer;
        }

        /// <summary>
        /// Stores a result only when the fetched list has a Site matching the restaurant's
        /// ExternalReference. In every other case it logs and leaves e.Result unset.
        /// </summary>
        private void OnFetchSiteCallBackInvoke(object sender, KotlinEventArgs e)
        {
            try
            {
                // Error Handling
                if (e.Obj3 is SdkError errorMessage)
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Site Id - {errorMessage.UserError()}", null);
                }

                var oloLocations = e.Obj1.JavaCast<Java.Util.ArrayList>().ToArray();

                // Valid Site Handling
                if (oloLocations.IsNullOrEmpty())
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Site Id - Site Not Found", null);
                    return;
                }

                // The `as Site` cast turns non-Site entries into null, and the predicate skips
                // them.
                var restaurant = oloLocations.Select(obj => obj as Site)
                                             .FirstOrDefault(site => site != null && site.PartnerIdentifier ==
                                                                     ViewModel.Restaurant
                                                                              ?.ExternalReference);
                if (restaurant == null)
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Site Id - Site Not Found", null);
                    return;
                }

                e.Result = restaurant;

            }
            catch (Exception ex)
            {
                // Any exception, for example while casting Obj1, is logged and leaves e.Result
                // unset.
                ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - OnFetchSiteCallBackInvoke", ex);
            }
        }



        /// <summary>
        /// Picks the Flybuy order whose PartnerIdentifier equals this order's Olo id. It has the
        /// same shape as the site handler, but reads the error from Obj2.
        /// </summary>
        private void OnFetchOrderCallBackInvoke(object sender, KotlinEventArgs e)
        {
            try
            {
                // Error Handling
                if (e.Obj2 is SdkError errorMessage)
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Orders - {errorMessage.UserError()}", null);
                }

                var flyBuyOrders = e.Obj1.JavaCast<Java.Util.ArrayList>().ToArray();

                // Valid Order Handling
                if (flyBuyOrders.IsNullOrEmpty())
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Orders - No orders found", null);
                    return;
                }

                // When several orders share the Olo id, the first one in the list is used.
                var matchingOrder = flyBuyOrders.Select(obj => obj as Order)
                                             .FirstOrDefault(order => order != null && order.PartnerIdentifier ==
                                                                      ViewModel.Order.OloId);
                if (matchingOrder == null)
                {
                    ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - Fetch Orders - No orders with Olo Id {ViewModel.Order.OloId} found", null);
                    return;
                }

                e.Result = matchingOrder;

            }
            catch (Exception ex)
            {
                ViewModel.LogCurbsideErrorMessage($"{FlyBuyTrackingException} - OnFetchOrderCallBackInvoke", ex);
            }
        }

        /// <summary>
        /// Shared handler for the calls that need no filtering: on an SDK error it only logs, and
        /// otherwise it passes Obj1 through unchanged as the result.
        /// </summary>
        private void OnInvokeKotlinCallback(object sender, KotlinEventArgs e)
        {
            // Check if we got an error message from FlyBuy sdk
            if (e.Obj2 is SdkError errorMessage)
            {
                // The callback's ErrorMessage label comes first, followed by the SDK's user-facing
                // error text.
                ViewModel.LogCurbsideErrorMessage($"{e.ErrorMessage}{errorMessage.UserError()}", null);
            }
            else
            {
                // The raw object is passed back, and callers cast it with `as`, so a value of the
                // wrong type becomes null there.
                e.Result = e.Obj1;
            }
        }


    }
}
