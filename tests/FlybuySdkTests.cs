/*
 * Exercises the curbside SDK, reached directly and through the app's curbside service, over the
 * shipped curbside data. The constructor reloads that data and reconfigures the SDK singleton, so
 * each test starts with no current customer. SDK calls go through Call, which needs the callback
 * to finish before the call returns. Assertions compare SDK results, SdkError user messages, the
 * service's logged error messages and the store's records. The "FlybuySdk" collection keeps these
 * tests from running in parallel with others in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;
using AppCore.Logging;
using AppCoreUI.Droid.CurbsideSupport;
using AppCoreUI.Droid.DependencyGlue;
using Flybuy;
using Flybuy.Data;
using FlybuySdk;
using Xunit;
using FlyBuyApi = Com.Belderel.Flybuy.Api.FlyBuyApi;
using UpdateOrderRequestData = Com.Belderel.Flybuy.Api.Model.UpdateOrderRequestData;

namespace Tests
{
    /// <summary>The curbside SDK reached through the app's curbside service and the 002/004 bindings, over the seeded service.</summary>
    [Collection("FlybuySdk")]
    public class FlybuySdkTests
    {
        /// <summary>
        /// Token of the seeded customer with id 1, who owns orders 502 and 503.
        /// </summary>
        const string SeededToken = "c7f3a9e2b4d64e1d9a0b5c3e8f217d46";
        /// <summary>
        /// The store returned by Load; the SDK calls read and write it, so tests check their
        /// effects here.
        /// </summary>
        readonly CurbsideStore store;
        readonly Log log = new Log();
        readonly FlyBuyService service;

        /// <summary>
        /// Keeps only the message of each error so tests can assert exact texts; traces are
        /// dropped.
        /// </summary>
        class Log : ILogger
        {
            public readonly List<string> Errors = new List<string>();
            public void Error(Exception ex, IDictionary customData = null) => Errors.Add(ex.Message);
            public void Trace(string message) { }
        }

        /// <summary>
        /// Runs before every test, so each test starts from the shipped data and an SDK with no
        /// current customer.
        /// </summary>
        public FlybuySdkTests()
        {
            store = CurbsideStore.Load(Path.Combine(AppContext.BaseDirectory, "flybuy-data.json"));
            FlyBuy.Configure(null, "app-token");
            service = new FlyBuyService(log);
        }

        /// <summary>Runs one SDK call with a KotlinCallback and returns what the callback received (it must be called at once).</summary>
        static KotlinEventArgs Call(Action<KotlinCallback> call)
        {
            // Stays null if the SDK never invokes the callback.
            KotlinEventArgs received = null;
            var callback = new KotlinCallback("failed - ");
            callback.OnInvoke += (sender, e) => received = e;
            call(callback);
            // Fails unless the SDK completed the callback before the call returned; otherwise
            // received could still be null.
            Assert.True(callback.tcs.Task.IsCompleted);
            return received;
        }

        /// <summary>
        /// Fixed phone and vehicle details; only the name varies between calls.
        /// </summary>
        static CustomerInfo Info(string name) => new CustomerInfo(name, "207-555-0100", "Ford Focus", "Red", "9AB 123");

        /// <summary>
        /// Obj1 carries the result and is null on failure, so this returns null for a bad token.
        /// </summary>
        static Customer Login(string token) => (Customer) Call(cb => FlyBuy.Instance.Customer.LoginWithToken(token, cb)).Obj1;

        static Customer Create(string name) =>
            (Customer) Call(cb => FlyBuy.Instance.Customer.Create(Info(name), new CustomerConsent(true, true), cb)).Obj1;

        [Fact]
        public async Task ClaimsAnOrderByItsRedemptionCodeForANewCustomer()
        {
            // Claiming for a new customer makes one and returns the Olo order id with that
            // customer's token.
            var payload = await service.ClaimRedemptionCodeAsync("HX7Q2P", null);

            var customer = store.Customers.Single(c => c.Name == "Ari Lind");
            Assert.Equal(("70004", customer.ApiToken), (payload.OrderId, payload.FlyBuyCustomerToken));
            Assert.Equal(customer.Id, store.Orders.Single(o => o.Id == 501).CustomerId);
            Assert.Empty(log.Errors);
        }

        [Fact]
        public void LogsInWithTheTokenOfACreatedCustomerOnAFreshSdk()
        {
            var token = Create("Lee Park").ApiToken;
            // Reconfiguring drops the current customer, but the store keeps the created one, so
            // its token still logs in.
            FlyBuy.Configure(null, "app-token");
            Assert.Null(FlyBuy.Instance.Customer.Current);

            var customer = Login(token);

            Assert.Equal(token, customer.ApiToken);
            Assert.Equal(token, FlyBuy.Instance.Customer.Current.ApiToken);
            // Login also gives the token to the API client singleton.
            Assert.Equal(token, FlyBuyApi.Instance.CustomerApiToken);
        }

        [Fact]
        public void UnknownTokenGivesAnSdkErrorAndNoCustomer()
        {
            var received = Call(cb => FlyBuy.Instance.Customer.LoginWithToken("no-such-token", cb));

            Assert.Null(received.Obj1);
            Assert.Equal("The customer token is not valid.", (received.Obj2 as SdkError).UserError());
            Assert.Null(FlyBuy.Instance.Customer.Current);
        }

        [Fact]
        public void ACustomerIsNotCreatedWithoutAcceptedTerms()
        {
            // The first consent flag is false here, and the error asks for terms; the store still
            // holds only the seeded customer.
            var received = Call(cb => FlyBuy.Instance.Customer.Create(Info("Lee Park"), new CustomerConsent(false, true), cb));

            Assert.Equal("The terms of service must be accepted.", (received.Obj2 as SdkError).UserError());
            Assert.Single(store.Customers);
        }

        [Fact]
        public void FetchesAllOfTheCustomersOrdersAsAnArrayList()
        {
            Login(SeededToken);

            // Obj1 is a Java object and must be cast to ArrayList before its items can be read.
            var orders = Call(cb => FlyBuy.Instance.Orders.Fetch(cb)).Obj1.JavaCast<Java.Util.ArrayList>().ToArray();

            Assert.Equal(new[] { "70001", "69874" }, orders.Select(o => (o as Order).PartnerIdentifier));
        }

        [Fact]
        public void CreatesAnOrderForAFetchedSiteAndChecksInAsWaiting()
        {
            var customer = Create("Lee Park");
            // Fetches page 1 of the sites matching the partner id; exactly one site is expected.
            var sites = Call(cb => FlyBuy.Instance.Sites.Fetch("SV-BACKCOVE", new Java.Lang.Integer(1), cb));
            var site = sites.Obj1.JavaCast<Java.Util.ArrayList>().ToArray().Single() as Site;
            Assert.Null(sites.Obj3);
            Assert.Equal(site.Id, FlyBuy.Instance.Sites.All.Single(s => s.PartnerIdentifier == "SV-BACKCOVE").Id);

            var window = new PickupWindow(ThreeTen.BP.Instant.Parse("2026-12-13T18:00:00Z"), ThreeTen.BP.Instant.Parse("2026-12-13T18:15:00Z"));
            // The created order keeps the pickup window and the Ready state passed here.
            var created = Call(cb => FlyBuy.Instance.Orders.Create(site.Id, "OLO-7731", Info("Lee Park"), window, OrderState.Ready, cb)).Obj1 as Order;
            var checkedIn = Call(cb => FlyBuy.Instance.Orders.Event(created.Id, CustomerState.Waiting, cb)).Obj1 as Order;

            Assert.True(checkedIn.CustomerState == CustomerState.Waiting);
            var stored = store.Orders.Single(o => o.PartnerIdentifier == "OLO-7731");
            // The store keeps states as lowercase strings and the window start as an ISO instant;
            // site 12 is the fetched site.
            Assert.Equal((12, "ready", "waiting", "2026-12-13T18:00:00Z"), (stored.SiteId, stored.State, stored.CustomerState, stored.PickupWindowStart));
            // Checking in also records exactly one event for the order.
            Assert.Equal("waiting", store.Events.Single(e => e.OrderId == created.Id).CustomerState);
        }

        [Fact]
        public async Task UnknownRedemptionCodeGivesAnSdkError()
        {
            // The service returns null and logs the SDK error with its tracking prefix.
            Assert.Null(await service.ClaimRedemptionCodeAsync("ZZZZZZ", null));

            Assert.Equal("FlyBuy Tracking Exception - Fetch Order - No order has the redemption code ZZZZZZ.", log.Errors.Single());
        }

        [Fact]
        public void AnOrderClaimedByAnotherCustomerCannotBeClaimed()
        {
            Create("Lee Park");

            // Order M4RT9K already belongs to customer 1, so the claim fails and ownership does
            // not change.
            var received = Call(cb => FlyBuy.Instance.Orders.Claim("M4RT9K", Info("Lee Park"), "curbside", cb));

            Assert.IsType<SdkError>(received.Obj2);
            Assert.Equal(1, store.Orders.Single(o => o.Id == 502).CustomerId);
        }

        [Fact]
        public void ACompletedOrderTakesNoMoreCustomerStateEvents()
        {
            Login(SeededToken);

            // Order 503 is completed, so the event is refused and no event is stored.
            var received = Call(cb => FlyBuy.Instance.Orders.Event(503, CustomerState.Waiting, cb));

            Assert.Equal("Order 503 is completed.", (received.Obj2 as SdkError).UserError());
            Assert.Empty(store.Events);
        }

        [Fact]
        public async Task FetchesTheOrdersOfTheCustomerWithTheToken()
        {
            // The service logs in by token and loads that customer's orders into the SDK, ids 502
            // then 503.
            await service.FetchOrdersAsync(SeededToken);

            Assert.Equal(new[] { 502, 503 }, FlyBuy.Instance.Orders.All.Select(o => o.Id));
        }

        [Fact]
        public void APushMessageUpdatesTheOrderAndReportsTheEvent()
        {
            Login(SeededToken);

            // A curbside message updates both the SDK's cached order and the store's record.
            service.OnMessageReceived<IDictionary<string, string>>(new Dictionary<string, string>
                { ["message_source"] = "curbside", ["order_id"] = "502", ["customer_state"] = "waiting" });

            Assert.Empty(log.Errors);
            Assert.True(FlyBuy.Instance.Orders.All.Single(o => o.Id == 502).CustomerState == CustomerState.Waiting);
            Assert.Equal("waiting", store.Orders.Single(o => o.Id == 502).CustomerState);
        }

        [Fact]
        public void AMessageOfAnotherServiceGivesAnSdkError()
        {
            // With no message_source entry, the message is refused and one error is logged.
            service.OnMessageReceived<IDictionary<string, string>>(new Dictionary<string, string> { ["title"] = "Hello" });

            Assert.Equal("The message is not a curbside order message.", log.Errors.Single());
        }

        [Fact]
        public void ANewPushTokenIsKeptWithTheCurrentCustomer()
        {
            Login(SeededToken);

            // The token goes to the current customer, id 1 after the login, and to the API client.
            service.OnNewPushToken("push-token-1");

            Assert.Equal("push-token-1", store.Customers.Single(c => c.Id == 1).PushToken);
            Assert.Equal("push-token-1", FlyBuyApi.Instance.PushToken);
        }

        [Fact]
        public void AnOrderUpdatedThroughTheApiClientIsWhatTheSdkFetches()
        {
            Login(SeededToken);

            // Only the name and car colour are set; the car type keeps its stored value, as the
            // fetched order shows.
            FlyBuyApi.UpdateOrder("M4RT9K", new UpdateOrderRequestData(0, "Dana R.", null, "Blue", null, null, null));
            var order = Call(cb => FlyBuy.Instance.Orders.Fetch("M4RT9K", cb)).Obj1 as Order;

            Assert.Equal(("Dana R.", "Blue", "Subaru Outback"), (order.Customer.Name, order.Customer.CarColor, order.Customer.CarType));
        }
    }
}
