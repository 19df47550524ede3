/*
 * Runs the curbside flows from the app's start through AppDriver, sometimes on a data folder whose
 * key-value store is seeded first. Tests then drive device actions such as links, push messages,
 * notifications, permission answers and pause/resume. They check the curbside store's customers
 * and orders, the app's key-value store, the screen, and everything the app wrote to standard
 * error. Device, container and store state are static, so the "Mvx" collection keeps these tests
 * from running in parallel with the others in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml.Linq;
using Android.Content;
using Android.Emulation;
using AppCore.Data.Repositories;
using AppCore.ViewModels.User;
using FlybuySdk;
using FlybuySdk.Api;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using OloApiClient;
using Xunit;
using FlyBuyApi = Com.Belderel.Flybuy.Api.FlyBuyApi;
using StoreKey = AppCore.Data.Entities.KeyValuePair.StoreKey;

namespace Tests
{
    /// <summary>The curbside flows run from the app's start: push tokens, redemption links, push messages, the resume fetch, pending check-in, tracking and check-in.</summary>
    [Collection("Mvx")]
    public class CurbsideTests : IDisposable
    {
        /// <summary>
        /// Device action that opens a redemption link; claiming it attaches curbside order 501 to a
        /// newly created customer, as the claim tests check.
        /// </summary>
        const string Link = "open https://flybuy.selmevex.example/r/HX7Q2P";
        /// <summary>
        /// Customer API token present in the shipped curbside data; storing it lets the app log in
        /// as that existing customer on resume.
        /// </summary>
        const string DanaToken = "c7f3a9e2b4d64e1d9a0b5c3e8f217d46";
        static readonly string Shipped = AppContext.BaseDirectory;
        /// <summary>
        /// Collects standard error for one test; tests that expect no errors compare it with an
        /// empty string.
        /// </summary>
        readonly StringWriter log = new StringWriter();
        readonly TextWriter error = Console.Error;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test's log starts empty.
        /// </summary>
        public CurbsideTests() => Console.SetError(log);

        /// <summary>
        /// Restores the real stream so tests outside this class write to it again.
        /// </summary>
        public void Dispose() => Console.SetError(error);

        /// <summary>Starts the app on a data folder whose key-value store holds the given values (JSON, as the app stores them).</summary>
        static IList<string> StartWith(IDictionary<string, string> stored, string orderingData = null, string curbsideData = null)
        {
            // A fresh folder for each call, so no stored value leaks from an earlier test.
            var folder = Path.Combine(Path.GetTempPath(), "curb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "shared_prefs"));
            // Writes the Android shared-preferences XML form, a map of string elements keyed by
            // name; each value must already be JSON, so a plain token has to be serialized with
            // its quotes first.
            new XElement("map", stored.Select(p => new XElement("string", new XAttribute("name", p.Key), p.Value)))
                .Save(Path.Combine(folder, "shared_prefs", "KeyValueStore.xml"));
            return AppDriver.Start(orderingData, curbsideData, folder);
        }

        /// <summary>The guest's order ord-4 (70004, pending curbside) as the device stored it when it was placed here.</summary>
        static string GuestOrder() => JsonSerializer.Serialize(OloApiServer.FromFile(Path.Combine(Shipped, "oloapi-data.json")).Order("ord-4"));

        /// <summary>
        /// Reads through the key-value store the running app resolved from the container, so it
        /// sees what the app saved; the tests expect null for a key the app never wrote.
        /// </summary>
        static T Stored<T>(StoreKey key) => Mvx.Resolve<IKeyValueStore>().Get<T>(key);

        /// <summary>
        /// The token the device's messaging service issued, kept in its shared preferences; null
        /// until the token task has run.
        /// </summary>
        static string PushToken() => Device.Application.GetSharedPreferences("com.google.android.gms.appid", FileCreationMode.Private).GetString("token", null);

        /// <summary>Runs the device until the condition holds (HomeView's token task runs off the main thread).</summary>
        static void Until(Func<bool> done) => AppDriver.Until(_ => done());

        /// <summary>
        /// Both conditions are needed: the token is issued off the main thread and only later
        /// handed to the SDK.
        /// </summary>
        static void TokenReachesSdk() => Until(() => PushToken() != null && FlyBuyApi.Instance.PushToken == PushToken());

        /// <summary>
        /// Single throws unless exactly one customer has the name.
        /// </summary>
        static ApiCustomer Customer(string name) => CurbsideStore.Current.Customers.Single(c => c.Name == name);

        static ApiOrder CurbsideOrder(int id) => CurbsideStore.Current.Orders.Single(o => o.Id == id);

        /// <summary>
        /// Screen lines carry indentation, so each line is trimmed before it is compared.
        /// </summary>
        static bool Shows(IList<string> screen, string text) => screen.Any(l => l.Trim() == text);

        /// <summary>
        /// The seeded store holds one customer; the count of 2 after the refresh shows the new
        /// token updated the customer created by the claim and did not add a customer.
        /// </summary>
        [Fact]
        public void StartConfiguresTheSdkAndTheIssuedAndRefreshedPushTokensReachTheCustomer()
        {
            AppDriver.Start();
            Assert.Equal("YOUR_FLYBUY_TOKEN", FlyBuyApi.Instance.AppTokenKey);
            TokenReachesSdk();

            AppDriver.Do(Link);
            Assert.Equal(PushToken(), Customer("Ari Lind").PushToken);

            AppDriver.Do("token");
            Assert.Equal(PushToken(), Customer("Ari Lind").PushToken);
            Assert.Equal(2, CurbsideStore.Current.Customers.Count);
        }

        /// <summary>
        /// A refresh with no app customer leaves the seeded customer's token null; the customer the
        /// claim creates afterwards receives the refreshed token, not the first one issued.
        /// </summary>
        [Fact]
        public void ATokenRefreshedWithNoCustomerIsKeptForTheCustomerMadeLater()
        {
            AppDriver.Start();
            TokenReachesSdk();
            var issued = PushToken();

            AppDriver.Do("token");
            Assert.Null(Customer("Dana Reyes").PushToken);
            AppDriver.Do(Link);

            Assert.NotEqual(issued, PushToken());
            Assert.Equal(PushToken(), Customer("Ari Lind").PushToken);
        }

        /// <summary>
        /// A stored guest order alone shows no pending item; the claim stores the new customer's
        /// token, holds 70004 for check-in, assigns order 501, and logs nothing.
        /// </summary>
        [Fact]
        public void RedemptionLinkClaimsTheOrderKeepsTheTokenAndTheStoredGuestOrderWaitsForCheckIn()
        {
            var screen = StartWith(new Dictionary<string, string> { { "MostRecentOrder", GuestOrder() } });
            Assert.False(Shows(screen, "Pending Order"));

            screen = AppDriver.Do(Link);

            var customer = Customer("Ari Lind");
            Assert.True(Shows(screen, "Pending Order"));
            Assert.Equal(customer.ApiToken, Stored<string>(StoreKey.FlyBuyCustomerToken));
            Assert.Equal(new[] { "70004" }, Stored<List<string>>(StoreKey.OrderIdsPendingCheckIn));
            Assert.Equal(customer.Id, CurbsideOrder(501).CustomerId);
            Assert.Equal("", log.ToString());
        }

        /// <summary>
        /// After the first denial, back leaves the app, and the link launches it again; nothing is
        /// claimed until the location request that follows is answered, even with a denial.
        /// </summary>
        [Fact]
        public void ALinkThatLaunchesTheAppIsClaimedOnceTheLocationRequestIsAnswered()
        {
            AppDriver.Start();
            AppDriver.Do("permission location deny");
            AppDriver.Do("back");
            AppDriver.Do(Link);
            Assert.Null(Stored<string>(StoreKey.FlyBuyCustomerToken));

            AppDriver.Do("permission location deny");

            Assert.Equal(Customer("Ari Lind").ApiToken, Stored<string>(StoreKey.FlyBuyCustomerToken));
        }

        /// <summary>
        /// The unknown code leaves the screen identical to the start screen and stores nothing, and
        /// the store keeps only its seeded customer.
        /// </summary>
        [Fact]
        public void AnUnknownRedemptionCodeIsLoggedAndChangesNothing()
        {
            var before = StartWith(new Dictionary<string, string> { { "MostRecentOrder", GuestOrder() } });

            var screen = AppDriver.Do("open https://flybuy.selmevex.example/r/ZZZZZZ");

            Assert.Contains("FlyBuy Tracking Exception - Fetch Order - No order has the redemption code ZZZZZZ.", log.ToString());
            Assert.Equal(before, screen);
            Assert.Null(Stored<string>(StoreKey.FlyBuyCustomerToken));
            Assert.Null(Stored<List<string>>(StoreKey.OrderIdsPendingCheckIn));
            Assert.Single(CurbsideStore.Current.Customers);
        }

        /// <summary>
        /// The push message sets the order state and ETA but leaves the customer state; the
        /// notification's extras then set the customer state.
        /// </summary>
        [Fact]
        public void PushMessagesAndNotificationExtrasUpdateTheClaimedOrder()
        {
            AppDriver.Start();
            AppDriver.Do(Link);

            AppDriver.Do("push message_source=curbside order_id=501 order_state=ready eta_at=2026-12-13T11:20:00Z");
            Assert.Equal(("ready", "created", "2026-12-13T11:20:00Z"), (CurbsideOrder(501).State, CurbsideOrder(501).CustomerState, CurbsideOrder(501).EtaAt));

            AppDriver.Do("notify message_source=curbside order_id=501 customer_state=arrived profile=p1");
            Assert.Equal(("ready", "arrived"), (CurbsideOrder(501).State, CurbsideOrder(501).CustomerState));
            Assert.Equal("", log.ToString());
        }

        /// <summary>
        /// Order 502 belongs to the seeded customer, so the push message for it only logs an error
        /// and its states stay unchanged; the profile-only notification adds nothing to the log.
        /// </summary>
        [Fact]
        public void AMessageForAnotherCustomersOrderIsLoggedAndAProfileOnlyNotificationSendsNothing()
        {
            AppDriver.Start();
            AppDriver.Do(Link);

            AppDriver.Do("push message_source=curbside order_id=502 order_state=ready", "notify profile=p1");

            Assert.Equal("E/Olo: Exception: Order 502 was not found. Order Olo Id=", log.ToString().Trim());
            Assert.Equal(("created", "en_route"), (CurbsideOrder(502).State, CurbsideOrder(502).CustomerState));
        }

        /// <summary>
        /// Starting on a stored token fetches that customer's orders into the SDK and later hands
        /// the issued push token to that customer.
        /// </summary>
        [Fact]
        public void OnResumeTheStoredCustomerTokenLogsInAndFetchesTheCustomersOrders()
        {
            StartWith(new Dictionary<string, string> { { "FlyBuyCustomerToken", JsonSerializer.Serialize(DanaToken) } });

            Assert.Equal(new[] { "70001", "69874" }, Flybuy.FlyBuy.Instance.Orders.All.Select(o => o.PartnerIdentifier));
            Until(() => PushToken() != null && Customer("Dana Reyes").PushToken == PushToken());
        }

        /// <summary>
        /// Pause and resume run the resume path again; the bad token is logged and the SDK's order
        /// list stays empty.
        /// </summary>
        [Fact]
        public void OnResumeAnUnknownStoredTokenIsLoggedAndNothingIsFetched()
        {
            StartWith(new Dictionary<string, string> { { "FlyBuyCustomerToken", JsonSerializer.Serialize("not-a-token") } });
            AppDriver.Do("pause", "resume");

            Assert.Contains("FlyBuy Tracking Exception - Login Customer - The customer token is not valid.", log.ToString());
            Assert.Empty(Flybuy.FlyBuy.Instance.Orders.All);
        }

        /// <summary>
        /// With location not yet granted, the held order counts as pending; after granting and
        /// resuming, the pending item disappears.
        /// </summary>
        [Fact]
        public void APendingCurbsideOrderHeldForCheckInCountsOnThePendingItemOnlyWhileLocationIsDenied()
        {
            var screen = StartWith(new Dictionary<string, string>
            {
                { "MostRecentOrder", GuestOrder() }, { "OrderIdsPendingCheckIn", JsonSerializer.Serialize(new[] { "70004" }) }
            });
            Assert.True(Shows(screen, "Pending Order"));

            screen = AppDriver.Do("permission location grant", "pause", "resume");
            Assert.False(Shows(screen, "Pending Order"));
        }
    }
}
