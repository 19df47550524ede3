/*
 * Connects the app's curbside features to the FlyBuy Android SDK. Each SDK call gets its own
 * KotlinCallback: an OnInvoke handler is attached before the call, and the callback's task is
 * awaited or continued to detach it. Redemption fetches the order by code and resolves a FlyBuy
 * customer. That customer is the current one, one logged in by token, or a new one created from
 * the order's customer details. The order is then claimed, and the call returns the customer's API
 * token with the partner order id. The public methods catch and log exceptions instead of throwing
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AppCore.Data.Entities;
using AppCore.Logging;
using AppCore.Services;
using Flybuy;
using Flybuy.Data;
using Kotlin.Jvm.Functions;
using CustomerInfo = Flybuy.Data.CustomerInfo;
using Order = OloApiClient.Entities.Order;

namespace AppCoreUI.Droid.CurbsideSupport
{
    public class FlyBuyService : IFlyBuyService
    {
        /// <summary>
        /// Prefix for every logged message; each call site appends a step name.
        /// </summary>
        private const string FlyBuyTrackingException = "FlyBuy Tracking Exception";
        private readonly ILogger _logger;

        public FlyBuyService(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Returns null when the fetched order, the customer or the claimed order is missing, or
        /// when anything throws. A thrown exception is logged first.
        /// </summary>
        public async Task<FlyBuyOrderRedemptionPayload> ClaimRedemptionCodeAsync(string redemptionCode, string customerToken)
        {
            try
            {
                var fetchOrderCallback = new DependencyGlue.KotlinCallback($"{FlyBuyTrackingException} - Fetch Order - ");
                fetchOrderCallback.OnInvoke += OnInvokeKotlinCallback;

                FlyBuy.Instance.Orders.Fetch(redemptionCode, fetchOrderCallback);

                // The result is cast with as, so a null or non-Order result becomes null and ends
                // the flow.
                var order = await fetchOrderCallback.tcs.Task as Flybuy.Data.Order;
                fetchOrderCallback.OnInvoke -= OnInvokeKotlinCallback;

                if (order == null)
                {
                    return null;
                }

                // The order's own customer details are used for the claim and also seed a new
                // customer if one has to be created.
                var customerInfo = new CustomerInfo(order.Customer.Name, order.Customer.Phone, order.Customer.CarType, order.Customer.CarColor, order.Customer.LicensePlate);
                var customer = await GetFlyBuyCustomer(customerToken, customerInfo, true);

                if (customer == null)
                {
                    return null;
                }

                var claimOrderCallback = new DependencyGlue.KotlinCallback($"{FlyBuyTrackingException} - Redeem Order - ");
                claimOrderCallback.OnInvoke += OnInvokeKotlinCallback;
            
                FlyBuy.Instance.Orders.Claim(redemptionCode, customerInfo, order.PickupType, claimOrderCallback);

                var claimedOrder = await claimOrderCallback.tcs.Task as Flybuy.Data.Order;
                claimOrderCallback.OnInvoke -= OnInvokeKotlinCallback;

                if (claimedOrder == null)
                {
                    return null;
                }

                var flyBuyOrder = new FlyBuyOrderRedemptionPayload
                {
                    FlyBuyCustomerToken = customer.ApiToken,
                    OrderId = claimedOrder.PartnerIdentifier
                };

                return flyBuyOrder;
            }
            catch (Exception e)
            {
                LogFlyBuyErrorMessage(FlyBuyTrackingException, e);
                return null;
            }
        }

        /// <summary>
        /// Resolves the customer in this order: the SDK's current customer; then a login with
        /// customerToken when it is non-empty; then, only when createIfNeeded is true, a new
        /// customer from customerInfo with both consent flags true. Example: with no current
        /// customer, an empty token and createIfNeeded false, it returns null without any SDK call.
        /// </summary>
        private async Task<Flybuy.Data.Customer> GetFlyBuyCustomer(string customerToken, CustomerInfo customerInfo = null, bool createIfNeeded = false)
        {
            Flybuy.Data.Customer customer = null;

            if (FlyBuy.Instance.Customer?.Current != null)
            {
                customer = FlyBuy.Instance.Customer.Current;
                return customer;
            }

            if (!string.IsNullOrEmpty(customerToken))
            {
                var customerLoginCallback = new DependencyGlue.KotlinCallback($"{FlyBuyTrackingException} - Login Customer - ");
                customerLoginCallback.OnInvoke += OnInvokeKotlinCallback;

                FlyBuy.Instance.Customer.LoginWithToken(customerToken, customerLoginCallback);

                customer = await customerLoginCallback.tcs.Task as Flybuy.Data.Customer;
                customerLoginCallback.OnInvoke -= OnInvokeKotlinCallback;
            }

            if (customer == null && createIfNeeded)
            {
                var customerLoginCallback = new DependencyGlue.KotlinCallback($"{FlyBuyTrackingException} - Create Customer - ");
                customerLoginCallback.OnInvoke += OnInvokeKotlinCallback;

                FlyBuy.Instance.Customer.Create(customerInfo, new Flybuy.Data.CustomerConsent(true, true), customerLoginCallback);

                customer = await customerLoginCallback.tcs.Task as Flybuy.Data.Customer;
                customerLoginCallback.OnInvoke -= OnInvokeKotlinCallback;
            }

            return customer;
        }

        /// <summary>
        /// Shared handler for order and customer calls. An SdkError in Obj2 is logged with the
        /// SDK's user error text; otherwise Obj1 is stored as the result.
        /// </summary>
        private void OnInvokeKotlinCallback(object sender, DependencyGlue.KotlinEventArgs e)
        {            
            if (e.Obj2 is SdkError error)
            {
                LogFlyBuyErrorMessage($"{e.ErrorMessage}{error.UserError()}");
            }
            else
            {
                e.Result = e.Obj1;
            }
        }

        /// <summary>
        /// Without an exception, the message is wrapped in a new Exception. With one, only the
        /// exception is logged, not the message. The property map always carries the order id key,
        /// with a null value when orderId is omitted.
        /// </summary>
        private void LogFlyBuyErrorMessage(string errorMessage, Exception exception = null, string orderId = null)
        {
            var props = new Dictionary<string, string>{ {"Order Olo Id", orderId } };
            _logger.Error(exception ?? new Exception(errorMessage), props);
        }

        /// <summary>
        /// Only a string-to-string dictionary, such as Firebase message data, is passed to the SDK.
        /// Any other payload is ignored.
        /// </summary>
        public void OnMessageReceived<T>(T messageData)
        {
            var customInvokeMessage = $"{FlyBuyTrackingException} - On Message Received - ";

            try
            {
                if (!(messageData is IDictionary<string, string> data))
                {
                    return;
                }

                var firebaseMessageCallback = new DependencyGlue.KotlinCallback(customInvokeMessage);
                firebaseMessageCallback.OnInvoke += OnMessageReceivedCallback;

                FlyBuy.OnMessageReceived(data, firebaseMessageCallback);

                // The SDK may answer later, so the handler stays until it has.
                firebaseMessageCallback.tcs.Task.ContinueWith(_ => firebaseMessageCallback.OnInvoke -= OnMessageReceivedCallback);
            }
            catch (Exception e)
            {
                LogFlyBuyErrorMessage(customInvokeMessage, e);
            }
        }

        /// <summary>
        /// Only non-empty string tokens are forwarded.
        /// </summary>
        public void OnNewPushToken<T>(T deviceToken)
        {
            try
            {
                if (deviceToken is string token && !string.IsNullOrEmpty(token))
                {
                    FlyBuy.OnNewPushToken(token);
                }
            }
            catch (Exception e)
            {
                var customInvokeMessage = $"{FlyBuyTrackingException} - On New Push Token - ";
                LogFlyBuyErrorMessage(customInvokeMessage, e);
            }
        }

        /// <summary>
        /// Push-message handler. Unlike the shared handler, it looks for the SdkError in Obj1.
        /// </summary>
        private void OnMessageReceivedCallback(object sender, DependencyGlue.KotlinEventArgs e)
        {
            if (e.Obj1 is SdkError error)
            {
                LogFlyBuyErrorMessage($"{e.ErrorMessage}{error.UserError()}");
            }
            else
            {
                e.Result = e.Obj1;
            }
        }

        /// <summary>
        /// Refreshes the SDK's orders for an existing customer. It logs in with the token if needed
        /// but never creates a customer, and it returns as soon as the fetch has started.
        /// </summary>
        public async Task FetchOrdersAsync(string customerToken)
        {
            var customInvokeMessage = $"{FlyBuyTrackingException} - On Message Received - ";

            try
            {
                var customer = await GetFlyBuyCustomer(customerToken);
                if (customer == null)
                {
                    return;
                }

                var fetchOrderCallback = new DependencyGlue.KotlinCallback(customInvokeMessage);
                fetchOrderCallback.OnInvoke += OnInvokeKotlinCallback;

                FlyBuy.Instance.Orders.Fetch(fetchOrderCallback);

                // Not awaited; the handler stays until the SDK has answered, so an error is logged.
                fetchOrderCallback.tcs.Task.ContinueWith(_ => fetchOrderCallback.OnInvoke -= OnInvokeKotlinCallback);
            }
            catch (Exception e)
            {
                LogFlyBuyErrorMessage(customInvokeMessage, e);
            }
        }
    }
}
