using System;
using System.Collections.Generic;
using System.IO;
using Android.Emulation;
using FlybuySdk;
using MvvmCross.Droid.Platform;
using OloApiClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the app as the README's command does (example/, on the shipped data files or a test's own) and drives it with the same device actions.
    /// </summary>
    static class AppDriver
    {
        public static IList<string> Start(string orderingData = null, string curbsideData = null)
        {
            Device.Reset();
            MvxAndroidSetupSingleton.Reset();
            orderingData ??= Path.Combine(AppContext.BaseDirectory, "oloapi-data.json");
            curbsideData ??= Path.Combine(AppContext.BaseDirectory, "flybuy-data.json");
            OloApiServer.Load(orderingData);
            CurbsideStore.Load(curbsideData);
            Example.Program.Start(orderingData, curbsideData, Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N")));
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
    }
}
