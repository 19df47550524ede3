using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Emulation;
using Android.Views;
using AppCore.Data.Repositories;
using AppCore.Extensions;
using AppCore.Logging;
using AppCore.Services;
using AppCore.ViewModels.Base;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using OloApiClient.Entities;
using Xunit;
using Resource = AppCoreUI.DroidResources.Resource;

namespace Tests
{
    /// <summary>The home screen and the main menu driven from the app's start, as a person would.</summary>
    [Collection("Mvx")]
    public class HomeTests
    {
        // The view model requests that reach the presenter, in order, as "Name Key=Value, ...".
        readonly List<string> _requests = new List<string>();

        sealed class Recorder : IMvxViewDispatcher
        {
            readonly IMvxViewDispatcher _inner;
            readonly List<string> _log;
            public Recorder(IMvxViewDispatcher inner, List<string> log) { _inner = inner; _log = log; }
            public bool ShowViewModel(MvxViewModelRequest r)
            {
                _log.Add((r.ViewModelType.Name + " " + string.Join(", ", r.ParameterValues.Select(p => $"{p.Key}={p.Value}"))).Trim());
                return _inner.ShowViewModel(r);
            }
        }

        IList<string> Start(string orderingJson = null)
        {
            string file = null;
            if (orderingJson != null) File.WriteAllText(file = Path.Combine(Path.GetTempPath(), "home-" + Guid.NewGuid().ToString("N") + ".json"), orderingJson);
            var screen = AppDriver.Start(file);
            Mvx.RegisterSingleton<IMvxViewDispatcher>(new Recorder(Mvx.Resolve<IMvxViewDispatcher>(), _requests));
            return screen;
        }

        // Background work (server calls) ends after the main thread goes idle: reads the screen until it shows the text.
        static IList<string> Until(string text, params string[] actions)
        {
            var screen = AppDriver.Do(actions);
            for (int i = 0; i < 50 && !Shows(screen, text); i++) { System.Threading.Thread.Sleep(20); screen = AppDriver.Do(); }
            return screen;
        }

        static bool Shows(IList<string> screen, string text) => screen.Any(l => l.Trim() == text);

        // Signs in through the user service as the login screen would, then the home page comes back to the front.
        static IList<string> SignIn(string email = "dana@example.com", string password = "pickup123")
        {
            var signIn = Mvx.Resolve<IUserService>().SignIn(email, password);
            for (int i = 0; i < 100 && !signIn.IsCompleted; i++) AppDriver.Do();
            Assert.True(signIn.IsCompletedSuccessfully);
            return Until("Welcome, Dana", "pause", "resume");
        }

        static string Orders(string orders) => @"{ ""restaurants"": [ { ""id"": 1001, ""name"": ""Harbor"", ""latitude"": 43.6561, ""longitude"": -70.2553, ""supportsOnlineOrdering"": true } ],
            ""users"": [ { ""firstName"": ""Dana"", ""lastName"": ""Reyes"", ""emailAddress"": ""dana@example.com"", ""password"": ""pickup123"" } ],
            ""orders"": [ " + orders + " ] }";

        static string Order(string id, string status, string mode = "Pickup", string time = "2026-12-13T11:30:00", string deliveries = null)
            => $@"{{ ""id"": ""{id}"", ""vendorId"": 1001, ""userEmail"": ""dana@example.com"", ""status"": ""{status}"", ""deliveryMode"": ""{mode}"", ""timePlaced"": ""{time}"", ""products"": []"
               + (deliveries == null ? "" : $@", ""deliveries"": [ {deliveries} ]") + " }";

        [Fact]
        public void GuestHomeShowsTheLastGuestOrderWhichOpensItsDetails()
        {
            var screen = Start();
            Assert.False(Shows(screen, "Your recent orders"));

            // The order details screen keeps the order it showed as the most recent one.
            Mvx.Resolve<IKeyValueStore>().UpdateMostRecentOrder(Mvx.Resolve<IUserService>().GetOrder("ord-4").Result, Mvx.Resolve<MvvmCross.Plugins.Messenger.IMvxMessenger>(), false);
            screen = AppDriver.Do("screen");

            Assert.True(Shows(screen, "Your recent orders"));
            Assert.False(Shows(screen, "Your favorites"));
            AppDriver.Do("tap Your recent orders");
            Assert.Equal("OrderDetailsViewModel OrderId=ord-4", _requests.Last());
        }

        [Fact]
        public void SignedInHomeIsWelcomedByNameWithRecentOrdersFavoritesAndTheMenuProfile()
        {
            Start();
            var screen = SignIn();

            Assert.Contains("Welcome, Dana", screen);
            Assert.True(Shows(screen, "Your recent orders") && Shows(screen, "Your favorites"));
            AppDriver.Do("tap Your favorites");
            Assert.Equal("FavoritesViewModel", _requests.Last());

            screen = AppDriver.Do("tap Open menu");
            Assert.True(Shows(screen, "Dana Reyes") && Shows(screen, "Profile & Settings"));
            Assert.False(Shows(screen, "Sign In"));
            AppDriver.Do("tap Dana Reyes");
            Assert.Equal("UserMenuViewModel", _requests.Last());
        }

        [Fact]
        public void OnePendingOrderShowsItsVendorAndTimeAndOpensItsDetails()
        {
            Start();
            var screen = SignIn();

            var item = screen.Select(l => l.Trim()).ToList();
            Assert.Equal("Selme Vex Harbor Street - 11:30 AM", item[item.IndexOf("Pending Order") + 1]);
            AppDriver.Do("tap Pending Order");
            Assert.Equal("OrderDetailsViewModel OrderId=ord-1", _requests.Last());
        }

        [Fact]
        public void SeveralPendingOrdersShowOrdersAndOpenTheRecentOrdersOfTheirState()
        {
            Start(Orders(Order("a", "InProgress") + "," + Order("b", "InProgress", time: "2026-12-13T11:00:00")));
            var screen = SignIn();

            Assert.True(Shows(screen, "Pending Orders"));
            AppDriver.Do("tap Pending Orders");
            Assert.Equal("RecentOrdersViewModel FilterByState=True, State=InProgress, PendingCheckInOnly=False", _requests.Last());
        }

        [Fact]
        public void DispatchOrderIsTrackedUntilEveryDeliveryIsDoneAndByItsStateWhenStatusIsUnread()
        {
            foreach (var (deliveries, status, shown) in new[] {
                (@"{ ""id"": ""d1"", ""status"": ""InProgress"" }, { ""id"": ""d2"", ""status"": ""Delivered"" }", "Pending", true),
                (@"{ ""id"": ""d1"", ""status"": ""Cancelled"" }, { ""id"": ""d2"", ""status"": ""Delivered"" }", "Pending", false),
                (null, "Submitted", true),
                (null, "Completed", false) })
            {
                _requests.Clear();
                Start(Orders(Order("t", status, "Dispatch", deliveries: deliveries)));
                SignIn();
                // The delivery status is read for the stored most recent order on the next resume.
                var screen = AppDriver.Do("pause", "resume");

                Assert.Equal(shown, Shows(screen, "Track Order"));
                if (shown)
                {
                    AppDriver.Do("tap Track Order");
                    Assert.Equal("DispatchSummaryViewModel OrderId=t", _requests.Last());
                }
            }
        }

        [Fact]
        public void RequestWithoutAScreenEndsAtThePresenterWhichShowsIt()
        {
            Start();
            var screen = AppDriver.Do("tap Open menu", "tap Sign In");

            Assert.Contains("toast: LoginViewModel OnResult=System.Action`1[System.Boolean]", screen);
            Assert.False(Shows(AppDriver.Do("screen"), "toast: LoginViewModel OnResult=System.Action`1[System.Boolean]"));
        }
    }
}
