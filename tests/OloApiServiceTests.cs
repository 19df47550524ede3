/*
 * Tests the search, user, basket and menu services against an in-memory ordering server built from
 * JSON, with no device involved. Api() builds a new server and client on each call, so every test
 * starts from the same data and keeps its changes to itself. Tests that need shared state pass one
 * api to several services, as when an account made by one UserService must be refused to a second.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AppCore.Services;
using OloApiClient;
using OloApiClient.Entities;
using Xunit;

namespace Tests
{
    public class OloApiServiceTests
    {
        // Two restaurants a few miles apart in Portland and one in Boston, three orders of Dana's, and her guest order.
        const string Data = @"{
          ""restaurants"": [
            { ""id"": 1, ""name"": ""Harbor"", ""latitude"": 43.6561, ""longitude"": -70.2553, ""supportsOnlineOrdering"": true,
              ""menu"": [ { ""id"": 10, ""name"": ""Bowls"", ""products"": [ { ""id"": 101, ""name"": ""Harvest Bowl"", ""cost"": 9.50 } ] } ] },
            { ""id"": 2, ""name"": ""Back Cove"", ""latitude"": 43.6795, ""longitude"": -70.2648 },
            { ""id"": 3, ""name"": ""Boston"", ""latitude"": 42.3601, ""longitude"": -71.0589 }
          ],
          ""orders"": [
            { ""id"": ""a"", ""vendorId"": 1, ""userEmail"": ""dana@example.com"", ""status"": ""Completed"", ""timePlaced"": ""2026-12-10T10:00:00"",
              ""products"": [ { ""productId"": 101, ""quantity"": 2, ""totalCost"": 18 }, { ""productId"": 999, ""name"": ""Retired"", ""quantity"": 1 } ] },
            { ""id"": ""b"", ""vendorId"": 1, ""userEmail"": ""dana@example.com"", ""status"": ""InProgress"", ""timePlaced"": ""2026-12-13T11:00:00"" },
            { ""id"": ""c"", ""vendorId"": 1, ""userEmail"": ""dana@example.com"", ""status"": ""Pending"", ""deliveryMode"": ""Dispatch"", ""timePlaced"": ""2026-12-12T09:00:00"",
              ""deliveries"": [ { ""id"": ""d1"", ""status"": ""InProgress"" } ] },
            { ""id"": ""g"", ""vendorId"": 1, ""isGuestOrder"": true, ""status"": ""Pending"", ""timePlaced"": ""2026-12-11T08:00:00"", ""contactFirstName"": ""Dana"", ""contactEmail"": ""dana@example.com"" }
          ]
        }";

        /// <summary>
        /// A fresh server per call, so an order cancelled or fired in one test stays unchanged in
        /// the others.
        /// </summary>
        static OloApi Api() => new OloApi(OloApiServer.FromJson(Data));

        [Fact]
        public async Task RestaurantsNearAreWithinTheRadiusNearestFirst()
        {
            // The search point lies beside the first restaurant. The third, in another city, falls
            // outside the radius and is left out.
            var restaurants = (await new SearchService(Api()).GetRestaurantsNear(43.6570, -70.2560)).ToList();

            Assert.Equal(new long[] { 1, 2 }, restaurants.Select(r => r.Id));
            // Checks that results are sorted by distance, with the nearest almost at the point and
            // the second a little over a mile or two away.
            Assert.True(restaurants[0].Distance < 0.1 && restaurants[1].Distance > 1.5 && restaurants[1].Distance < 2.5);
        }

        [Fact]
        public async Task CancellingStopsTheOrderAndItsDeliveriesOnce()
        {
            var users = new UserService(Api());

            // Cancelling returns the order with its new status, and its delivery is cancelled with
            // it.
            Assert.Equal(OrderState.Cancelled, (await users.CancelOrder("c")).Status);
            Assert.Equal(DeliveryState.Cancelled, (await users.GetDeliveryStatus("c")).Deliveries.Single().Status);
            // A second cancel fails, and so does cancelling an order already completed.
            await Assert.ThrowsAsync<OloApiException>(() => users.CancelOrder("c"));
            await Assert.ThrowsAsync<OloApiException>(() => users.CancelOrder("a"));
        }

        [Fact]
        public async Task ManualFireSendsAHeldOrderToTheKitchen()
        {
            var users = new UserService(Api());

            // Firing an in-progress order moves it to Submitted, and firing it again fails.
            Assert.Equal(OrderState.Submitted, (await users.ManualFireOrder("b")).Status);
            await Assert.ThrowsAsync<OloApiException>(() => users.ManualFireOrder("b"));
        }

        [Fact]
        public async Task DeliveryStatusIsNullForAnOrderNotDelivered()
        {
            // An order without deliveries gets null, not an empty status.
            Assert.Null(await new UserService(Api()).GetDeliveryStatus("b"));
        }

        [Fact]
        public async Task AccountFromAGuestOrderListsItAmongItsRecentOrdersNewestFirst()
        {
            var api = Api();
            var users = new UserService(api);
            var changes = 0;
            users.CurrentUserChanged += (s, e) => changes++;
            // With no signed-in user the list is null, not empty.
            Assert.Null(await users.ListRecentOrders());

            // Makes the account from the guest order's contact details and signs in as it.
            await users.CreateAccountFromGuestOrder("g", "secret");

            Assert.Equal("dana@example.com", users.CurrentUser.EmailAddress);
            // The user-changed event fires once for the new account.
            Assert.Equal(1, changes);
            // Orders come newest first by time placed, with the guest order now counted among the
            // account's orders.
            Assert.Equal(new[] { "b", "c", "g", "a" }, (await users.ListRecentOrders()).Select(o => o.Id));
            // Fetched orders carry their vendor's name from the restaurant data.
            Assert.Equal("Harbor", (await users.GetOrder("b")).VendorName);
            // A second account from the same guest order is refused, even from another service
            // instance.
            await Assert.ThrowsAsync<OloApiException>(() => new UserService(api).CreateAccountFromGuestOrder("g", "other"));
        }

        [Fact]
        public async Task ReorderKeepsProductsStillOnTheMenuAtTodaysPrice()
        {
            var baskets = new BasketService(Api());

            // Order "a" holds product 101, which is on the menu, and product 999, which is not.
            var basket = await baskets.StartBasketFromOrder("a");

            Assert.Same(basket, baskets.CurrentBasket);
            Assert.Equal(101, basket.Products.Single().ProductId);
            // Priced from today's menu: 2 × 9.50 = 19.00, not the 18 stored on the order. The
            // product no longer on the menu is dropped.
            Assert.Equal(19.00m, basket.Subtotal);
            baskets.CloseBasket();
            Assert.Null(baskets.CurrentBasket);
        }

        [Fact]
        public async Task ExampleDataFileSeedsTheStore()
        {
            var dir = AppContext.BaseDirectory;
            // Walks up the parent directories from the test's base directory until the example
            // data file is found.
            while (!File.Exists(Path.Combine(dir, "stubs", "OloApiClient", "data.json")))
                dir = Path.GetDirectoryName(dir);
            var api = new OloApi(OloApiServer.FromFile(Path.Combine(dir, "stubs", "OloApiClient", "data.json")));

            var nearest = (await new SearchService(api).GetRestaurantsNear(43.6561, -70.2553)).First();
            var categories = await new MenuService(api).GetCategories(nearest.Id);

            // The nearest restaurant to the first restaurant's own coordinates carries its
            // external reference from the file.
            Assert.Equal("SV-HARBOR", nearest.ExternalReference);
            Assert.Equal("Harvest Bowl", (await new UserService(api).GetOrder("ord-1")).Products[0].Name);
            Assert.Contains(categories, c => c.Name == "Bowls" && c.Products.Count == 2);
        }
    }
}
