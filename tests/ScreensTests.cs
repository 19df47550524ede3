using System;
using System.Linq;
using Android.Emulation;
using Android.Views;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Find locations, a restaurant's menu and category, modal screens, web pages and the dialogs, reached from the start.
    /// </summary>
    [Collection("Mvx")]
    public class ScreensTests
    {
        static Presenter Presenter => (Presenter)Mvx.Resolve<IMvxAndroidViewPresenter>();

        static bool TabSelected(string title) => ((View)Screen.Find(title).Parent).CreateAccessibilityNodeInfo().Selected;

        [Fact]
        public void FindLocationsSearchesTheTypedAddressOnceTheLocationSearchEndsAndTabsFollowTheViewType()
        {
            AppDriver.Start();
            AppDriver.Do("permission location grant", "tap Start new order");
            var screen = AppDriver.Do("type City 04401\\n");
            var viewModel = Assert.IsType<FindLocationsViewModel>(Presenter.CurrentViewModel);

            Assert.Equal("04401", viewModel.Address);
            Assert.True(viewModel.IsSearchingByLocation);
            Assert.DoesNotContain("Selme Vex Bangor Depot", screen);

            screen = AppDriver.Do("location 43.6795 -70.2648");
            Assert.Equal(new[] { "Selme Vex Bangor Depot", "Selme Vex Bangor Pop-up" }, viewModel.Restaurants.Select(r => r.Name));
            Assert.Contains("Selme Vex Bangor Depot", screen.Select(l => l.Trim()));
            Assert.True(TabSelected("List"));

            AppDriver.Do("tap Map");
            Assert.Equal(LocationViewType.Map, viewModel.LocationViewType);
            Assert.True(TabSelected("Map"));
            Assert.False(TabSelected("List"));

            var searches = 0;
            viewModel.PropertyChanged += (s, e) => searches += e.PropertyName == nameof(viewModel.Restaurants) ? 1 : 0;
            viewModel.SetLocationViewTypeCommand.Execute(LocationViewType.List);
            AppDriver.Do("pause", "resume");
            Assert.True(TabSelected("List"));
            Assert.False(TabSelected("Map"));
            Assert.Equal(1, searches);
        }
    }
}
