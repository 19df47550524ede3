/*
 * Drives the order details page through AppDriver and checks both the screen text and the state
 * left in the ordering server, the curbside store and the app's services. The helpers all work on
 * trimmed lines. Dialog keeps only the lines from the dialog marker on, so an empty result means
 * no dialog is showing. Tests that need changed data copy a data file with a text replacement into
 * a temporary file and pass it to AppDriver.Start: ordering data first, curbside data second. Each
 * test starts the app before opening a page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Emulation;
using AppCore;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Services;
using AppCoreUI.Droid.Views;
using AppCoreUI.Droid.Views.User;
using AppCoreUI.DroidResources;
using FlybuySdk;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using OloApiClient;
using OloApiClient.Entities;
using Xunit;

namespace Tests
{
    [Collection("Mvx")]
    public class OrderDetailsTests
    {
        /// <summary>
        /// Opens the given order's details page and returns its trimmed lines.
        /// </summary>
        static IList<string> Open(string orderId) => Trimmed(AppDriver.OpenOrder(orderId));

        // The device settles when the main thread is quiet; the ordering API answers on other threads, so wait for what should show.
        static IList<string> Until(Func<IList<string>, bool> shown, params string[] actions) => Trimmed(AppDriver.Until(s => shown(Trimmed(s)), actions));

        static IList<string> Trimmed(IList<string> screen) => screen.Select(l => l.Trim()).ToList();

        static List<string> Dialog(IList<string> screen) => Trimmed(screen).SkipWhile(l => l != "--- dialog ---").ToList();

        /// <summary>
        /// Reads the status from the server itself, so checks do not depend on what the page shows.
        /// </summary>
        static OrderState State(string orderId) => OloApiServer.Default.Order(orderId).Status;

        [Fact]
        public void PendingOrderItemOpensTheOrderWithProductRowsAndTheTutorialThatOnlyOkCloses()
        {
            AppDriver.Start();
            // What a guest's checkout on this device left behind.
            Mvx.Resolve<IKeyValueStore>().UpdateMostRecentOrder(OloApiServer.Default.Order("ord-5"), null, true);
            // Pause then resume lets home read the stored order and show its pending item.
            AppDriver.Do("pause", "resume");

            // Waits for product rows, which begin with a quantity and " x ".
            var screen = (Until(s => s.Any(l => l.Contains("2 x ")), "tap Pending Order"));

            // Takes the three lines from the first product row: both products, then the tutorial
            // link's quoted label.
            Assert.Equal(new[] { "2 x Spicy Chicken Bowl", "1 x Iced Tea", "\"About checking in at Selme Vex Harbor Street\"" }, screen.SkipWhile(l => !l.Contains(" x ")).Take(3));

            var dialog = Dialog(AppDriver.Do("tap About checking in"));
            Assert.Equal(new[] { "--- dialog ---", "About checking in at Selme Vex Harbor Street", "When you get to the restaurant, tap I'm Here and your order goes to the kitchen.", "Ok" }, dialog);
            // Back leaves the tutorial open.
            Assert.NotEmpty(Dialog(AppDriver.Do("back")));
            // Only Ok closes the tutorial.
            Assert.Empty(Dialog(AppDriver.Do("tap Ok")));
        }

        [Fact]
        public void CancelAsksFirstNoKeepsTheOrderAndFocusesTheButtonYesCancelsItInTheApi()
        {
            AppDriver.Start();
            Open("ord-1");

            Assert.Equal(new[] { "--- dialog ---", "Cancel this order?", "No", "Yes" }, Dialog(AppDriver.Do("tap Cancel order")));
            // Cleared so only events caused by No are checked.
            Device.AccessibilityEvents.Clear();
            Assert.Empty(Dialog(AppDriver.Do("tap No")));
            // No leaves the order as it was.
            Assert.Equal(OrderState.InProgress, State("ord-1"));
            // After No, accessibility focus returns to the Cancel order button.
            Assert.Contains(Device.AccessibilityEvents, e => e.View.Id == Resource.Id.CancelOrder && e.Type == Android.Views.Accessibility.EventTypes.ViewAccessibilityFocused);

            var screen = Until(s => !s.Contains("\"I'm Here\""), "tap Cancel order", "tap Yes");
            Assert.Equal(OrderState.Cancelled, State("ord-1"));
            Assert.Empty(Dialog(screen));

            // A completed order can no longer be cancelled: the API refuses and it stays completed.
            Open("ord-3");
            // The API refuses the cancel, and the page shows no dialog result that changes the
            // order.
            AppDriver.Do("tap Cancel order", "tap Yes");
            Assert.Equal(OrderState.Completed, State("ord-3"));
        }

        [Fact]
        public void CreateAccountMasksThePasswordAndClosesOnlyOnceSignedIn()
        {
            AppDriver.Start();
            Open("ord-5");

            // The empty password field reads as "[] (Password)".
            Assert.Equal(new[] { "--- dialog ---", "Create Account", "Choose a password to keep your details for next time.", "[] (Password)", "Cancel", "Submit" },
                Dialog(AppDriver.Do("tap Create account")));

            // An empty password is refused: the dialog stays.
            Assert.Contains("[] (Password)", Dialog(AppDriver.Do("tap Submit", "screen")));
            // No user is signed in after the refused submit.
            Assert.Null(Mvx.Resolve<IUserService>().CurrentUser);

            // Each typed character shows as one bullet, so six characters give six bullets.
            Assert.Contains("[••••••]", Dialog(AppDriver.Do("type Password s3cret")));
            // The dialog closes only after the account is made and signed in.
            var screen = (Until(s => !s.Contains("--- dialog ---"), "tap Submit"));

            // The account uses the order's contact email.
            Assert.Equal("kim@example.com", Mvx.Resolve<IUserService>().CurrentUser?.EmailAddress);
            // Once signed in, the page no longer offers account creation.
            Assert.DoesNotContain("Create account", screen);
        }

        [Fact]
        public void CreateAccountForAnEmailAlreadyTakenKeepsTheDialogWithThePasswordCleared()
        {
            var data = Path.Combine(Path.GetTempPath(), "orderdetails-" + Guid.NewGuid().ToString("N") + ".json");
            // Copies the shipped data with the order's contact email changed to one an account
            // already uses.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "oloapi-data.json")).Replace("kim@example.com", "dana@example.com"));
            AppDriver.Start(data);
            Open("ord-5");

            // Waits for the password field to be emptied after the refused submit.
            var dialog = Dialog(Until(s => Dialog(s).Contains("[] (Password)"), "tap Create account", "type Password s3cret", "tap Submit"));

            Assert.Contains("Create Account", dialog);
            // The refused account leaves nobody signed in.
            Assert.Null(Mvx.Resolve<IUserService>().CurrentUser);
        }

        [Fact]
        public void SaveFavoriteSavesANewNameAndKeepsTheDialogWithTheNameClearedForAnEmptyOrTakenOne()
        {
            AppDriver.Start();
            // Favorites belong to an account: the guest makes one from this order first.
            AppDriver.CreateAccount("ord-5");

            Assert.Equal(new[] { "--- dialog ---", "Name this favorite", "[] (Favorite name)", "Cancel", "Submit" }, Dialog(AppDriver.Do("tap Save as favorite")));
            // Submitting an empty name keeps the dialog open.
            Assert.Contains("Name this favorite", Dialog(AppDriver.Do("tap Submit", "screen")));

            // "type Favorite Friday" types "Friday" into the field labelled Favorite name.
            Assert.Empty(Dialog(Until(s => !s.Contains("--- dialog ---"), "type Favorite Friday", "tap Submit")));
            // Favorites are read from the server with the new user's token.
            var favorites = OloApiServer.Default.Favorites(Mvx.Resolve<IUserService>().CurrentUser.AuthToken);
            Assert.Equal(new[] { "Friday" }, favorites.Select(f => f.Name));

            // A name differing from a saved one only by case is refused, and the field is cleared.
            var dialog = Dialog(Until(s => Dialog(s).Contains("[] (Favorite name)"), "tap Save as favorite", "type Favorite friday", "tap Submit"));
            Assert.Contains("Name this favorite", dialog);
            Assert.Empty(Dialog(AppDriver.Do("tap Cancel")));
            // The refused name adds nothing, so one favorite remains.
            Assert.Single(OloApiServer.Default.Favorites(Mvx.Resolve<IUserService>().CurrentUser.AuthToken));
        }

        [Fact]
        public void ReorderStartsABasketWithTheOrdersProductsOnlyWhenTheyAreStillOnTheMenu()
        {
            AppDriver.Start();
            AppDriver.Reorder("ord-2");

            var basket = Mvx.Resolve<IBasketService>().CurrentBasket;
            // The basket is for the order's restaurant.
            Assert.Equal(1001, basket.VendorId);
            // Only products still on the menu make it into the basket.
            Assert.Equal(new[] { "2 x Spicy Chicken Bowl" }, basket.Products.Select(p => $"{p.Quantity} x {p.Name}"));

            var data = Path.Combine(Path.GetTempPath(), "orderdetails-" + Guid.NewGuid().ToString("N") + ".json");
            // Copies the data with the menu's product 102 renumbered, so the order's product no
            // longer matches any menu item.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "oloapi-data.json")).Replace("{ \"id\": 102, \"name\": \"Spicy Chicken Bowl\"", "{ \"id\": 109, \"name\": \"Spicy Chicken Bowl\""));
            AppDriver.Start(data);
            Open("ord-2");
            // With nothing left to reorder, no basket is started.
            AppDriver.Do("tap Reorder", "screen");
            Assert.Null(Mvx.Resolve<IBasketService>().CurrentBasket);
        }

        [Fact]
        public void ReviewOpensTheStorePageByTheMarketLinkElseTheWebPage()
        {
            AppDriver.Start();
            Open("ord-1");

            AppDriver.Do("tap Review the app");
            // Without an app for the market scheme, review opens the store's web page.
            Assert.StartsWith("http://play.google.com/store/apps/details?id=", Device.ExternalIntents.Last().Data.ToString());

            // Once the market scheme is installed, the market link is used instead.
            Device.InstalledSchemes.Add("market");
            try
            {
                AppDriver.Do("tap Review the app");
                Assert.StartsWith("market://details?id=", Device.ExternalIntents.Last().Data.ToString());
            }
            finally { Device.InstalledSchemes.Remove("market"); }
        }

        [Fact]
        public void ImHereFiresAHeldOrderAndStaysWhenTheApiRefusesAndIsHiddenWhenNothingIsToDo()
        {
            AppDriver.Start();
            Open("ord-5");

            Until(s => !s.Contains("\"I'm Here\""), "tap I'm Here");
            Assert.Equal(OrderState.Submitted, State("ord-5"));

            Open("ord-1");
            // The restaurant cancels the order meanwhile: the API refuses to fire it.
            OloApiServer.Default.CancelOrder("ord-1");
            // The refused fire keeps the button, and the order stays cancelled.
            Assert.Contains("\"I'm Here\"", AppDriver.Do("tap I'm Here", "screen"));
            Assert.Equal(OrderState.Cancelled, State("ord-1"));

            // A completed order has nothing to fire, so no button shows.
            Assert.DoesNotContain("\"I'm Here\"", Open("ord-3"));
        }

        [Fact]
        public void AGuestOrderFiredFromTheHomePendingItemNoLongerShowsPendingBackHome()
        {
            AppDriver.Start();
            Mvx.Resolve<IKeyValueStore>().UpdateMostRecentOrder(OloApiServer.Default.Order("ord-5"), null, true);
            // Pause and resume make the stored guest order show as pending, then its item opens
            // the details.
            Until(s => s.Contains("2 x Spicy Chicken Bowl"), "pause", "resume", "tap Pending Order");

            Until(s => !s.Contains("\"I'm Here\""), "tap I'm Here");
            // Back home, the pending item is gone once the page has fired the order.
            Assert.DoesNotContain("Pending Order", Until(s => s.Contains("Start new order"), "back"));
            // Firing updated the stored most recent order to Submitted, which is what home reads.
            Assert.Equal(OrderState.Submitted, Mvx.Resolve<IKeyValueStore>().GetMostRecentOrder().Status);
        }

        [Fact]
        public void PendingCurbsideOrderStartsTrackingAndImHereChecksInAsWaiting()
        {
            AppDriver.Start();
            AppDriver.Do("permission location deny");
            Open("ord-4");
            // The button shows once curbside tracking for the order is set up.
            Until(s => s.Contains("\"I'm Here\""), "screen");

            var state = Mvx.Resolve<IStateManager>();
            // Tracking marks the order as pending check-in and stores a customer token from the
            // curbside service.
            Assert.Contains("70004", state.OrderIdsPendingCheckIn);
            Assert.False(string.IsNullOrEmpty(state.FlyBuyCustomerToken));
            var customer = CurbsideStore.Current.Customers.Single(c => c.ApiToken == state.FlyBuyCustomerToken);
            var tracked = CurbsideStore.Current.Orders.Single(o => o.PartnerIdentifier == "70004" && o.CustomerId == customer.Id);
            // The tracked order carries the site and the pickup window taken from the order.
            Assert.Equal((11, "2026-12-13T11:10:00Z", "2026-12-13T11:25:00Z"), (tracked.SiteId, tracked.PickupWindowStart, tracked.PickupWindowEnd));

            Until(s => !s.Contains("\"I'm Here\""), "tap I'm Here");
            // Check-in sets the customer state to waiting and clears the order from pending
            // check-in.
            Assert.Equal("waiting", CurbsideStore.Current.Orders.Single(o => o.Id == tracked.Id).CustomerState);
            Assert.DoesNotContain("70004", state.OrderIdsPendingCheckIn);
        }

        [Fact]
        public void ImHereForACurbsideOrderTheServiceHasCompletedFailsAndTheButtonStays()
        {
            AppDriver.Start();
            AppDriver.Do("permission location deny");
            Open("ord-4");
            Until(s => s.Contains("\"I'm Here\""), "screen");
            var tracked = CurbsideStore.Current.Orders.Single(o => o.PartnerIdentifier == "70004" && o.CustomerId != null);

            // A push marks the curbside order completed before the tap, so the check-in fails.
            var screen = AppDriver.Do($"push message_source=curbside order_id={tracked.Id} order_state=completed", "tap I'm Here", "screen");

            Assert.Contains("\"I'm Here\"", Trimmed(screen));
            Assert.NotEqual("waiting", CurbsideStore.Current.Orders.Single(o => o.Id == tracked.Id).CustomerState);
            // The failed check-in leaves the order pending.
            Assert.Contains("70004", Mvx.Resolve<IStateManager>().OrderIdsPendingCheckIn);
        }

        [Fact]
        public void CurbsideTrackingStopsWhenNoSiteMatchesTheRestaurant()
        {
            var data = Path.Combine(Path.GetTempPath(), "orderdetails-" + Guid.NewGuid().ToString("N") + ".json");
            // Copies the curbside data with its site reference changed, so no site matches the
            // restaurant.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "flybuy-data.json")).Replace("\"SV-HARBOR\"", "\"SV-ELSEWHERE\""));
            AppDriver.Start(null, data);
            AppDriver.Do("permission location deny");
            Open("ord-4");
            // Tracking gets a customer first, then looks for the site.
            var screen = Until(_ => CurbsideStore.Current.Customers.Count > 1, "screen");
            // Two more reads give the site lookup time to finish.
            screen = AppDriver.Do("screen", "screen");

            Assert.DoesNotContain("\"I'm Here\"", screen);
            // Without a site, nothing is left pending and no tracked order is created.
            Assert.Empty(Mvx.Resolve<IStateManager>().OrderIdsPendingCheckIn);
            Assert.DoesNotContain(CurbsideStore.Current.Orders, o => o.PartnerIdentifier == "70004" && o.CustomerId != null);
        }

        [Fact]
        public void ADialogFoundAgainAfterThePageIsRecreatedKeepsItsButtonHandler()
        {
            AppDriver.Start();
            Open("ord-5");
            AppDriver.Do("tap Create account", "type Password s3cret");

            // As after a configuration change: a new page instance over the same view model, the dialog kept by the fragment manager.
            var old = (OrderDetailsView) ((Presenter) Mvx.Resolve<IMvxAndroidViewPresenter>()).CurrentNonModalFragment;
            // A new page instance gets the old page's view model and replaces it in the same
            // container under the same tag.
            var recreated = new OrderDetailsView();
            ((MvxFragment) recreated).ViewModel = old.ViewModel;
            old.FragmentManager.BeginTransaction().Replace(old.Id, recreated, old.Tag).Commit();
            AppDriver.Do("screen");

            // Submit on the kept dialog still reaches the new page's handler and signs the user
            // in.
            Assert.Empty(Dialog(Until(s => !s.Contains("--- dialog ---"), "tap Submit")));
            Assert.Equal("kim@example.com", Mvx.Resolve<IUserService>().CurrentUser?.EmailAddress);
        }
    }
}
