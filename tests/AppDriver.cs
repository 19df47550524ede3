using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Emulation;
using AppCore.ViewModels.User;
using FlybuySdk;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using OloApiClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the app as the README's command does (example/, on the shipped data files or a test's own) and drives it with the same device actions.
    /// </summary>
    static class AppDriver
    {
        /// <summary>Starts the app on the data files (the shipped ones by default) and a data folder (a fresh one by default).</summary>
        public static IList<string> Start(string orderingData = null, string curbsideData = null, string dataFolder = null)
        {
            Device.Reset();
            MvxAndroidSetupSingleton.Reset();
            orderingData ??= Path.Combine(AppContext.BaseDirectory, "oloapi-data.json");
            curbsideData ??= Path.Combine(AppContext.BaseDirectory, "flybuy-data.json");
            OloApiServer.Load(orderingData);
            CurbsideStore.Load(curbsideData);
            Example.Program.Start(orderingData, curbsideData, dataFolder ?? Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N")));
            return Example.Program.Read();
        }

        /// <summary>Runs the device actions in turn, each once the app is done with the last as the example does, and returns what the screen shows after the last.</summary>
        public static IList<string> Do(params string[] actions)
        {
            var screen = Example.Program.Read();
            foreach (var action in actions)
            {
                Assert.True(Example.Program.Act(action), action);
                screen = Example.Program.Read();
            }
            return screen;
        }

        /// <summary>Runs the actions, then reads the screen again until it shows what is waited for (work the app leaves to timers or other threads may end later).</summary>
        public static IList<string> Until(Func<IList<string>, bool> shown, params string[] actions)
        {
            var screen = Do(actions);
            for (var i = 0; i < 50 && !shown(screen); i++) screen = Do();
            Assert.True(shown(screen), string.Join("\n", screen));
            return screen;
        }

        /// <summary>Until a line of the screen reads this text.</summary>
        public static IList<string> Until(string text, params string[] actions) => Until(s => s.Any(l => l.Trim() == text), actions);

        /// <summary>Opens an order's details as the home screen's pending-order item asks the presenter, with the order's id; waits for the order's rows.</summary>
        public static IList<string> OpenOrder(string orderId)
        {
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(OrderDetailsViewModel), new OrderDetailsViewModel.NavigationParameters(orderId)));
            return Until(s => s.Any(l => l.Contains(" x")), "screen");
        }

        /// <summary>Signs in as a guest does: "create account" on the guest order's details page, which closes once signed in.</summary>
        public static IList<string> CreateAccount(string orderId)
        {
            OpenOrder(orderId);
            return Until(s => !s.Contains("--- dialog ---"), "tap Create account", "type Password s3cret", "tap Submit");
        }

        /// <summary>Starts a basket as a guest or user does: "reorder" on the order's details page; waits for the basket's menu item.</summary>
        public static IList<string> Reorder(string orderId)
        {
            OpenOrder(orderId);
            return Until("<basket> \"Basket\"", "tap Reorder");
        }
    }
}
