/*
 * Drives the app from a fresh start through scripted steps and checks the screens, view models and
 * dialogs that result. Each test calls AppDriver.Start first, then feeds commands such as "tap",
 * "type", "back" or "link" through AppDriver.Do, or waits for text with AppDriver.Until, and reads
 * the rendered screen lines it returns. The Presenter property gives access to the current view
 * model and to the modal and non-modal fragments. The dialog tests ask IDialogInputService for a
 * task, answer the dialog on screen, then check the task's result and that Device.Dialogs is empty
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Emulation;
using Android.Views;
using Android.Webkit;
using AppCore.Messaging.Messages;
using AppCoreUI.Droid;
using AppCore.Services;
using AppCore.ViewModels.Vendor;
using AppCoreUI.Droid.Controls;
using AppCoreUI.Droid.Views;
using AppCoreUI.Droid.Views.Vendor;
using AppCoreUI.DroidResources;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Find locations, a restaurant's menu and category, modal screens, web pages and the dialogs, reached from the start.
    /// </summary>
    [Collection("Mvx")]
    public class ScreensTests
    {
        /// <summary>
        /// Resolves the registered MvvmCross presenter and casts it to the app's Presenter, so
        /// tests can read the current view model and the current modal and non-modal fragments.
        /// </summary>
        static Presenter Presenter => (Presenter)Mvx.Resolve<IMvxAndroidViewPresenter>();

        /// <summary>
        /// The text found by title is a child of the tab, so the selected flag is read from the
        /// accessibility node of its parent view.
        /// </summary>
        static bool TabSelected(string title) => ((View)Screen.Find(title).Parent).CreateAccessibilityNodeInfo().Selected;

        [Fact]
        public void FindLocationsSearchesTheTypedAddressOnceTheLocationSearchEndsAndTabsFollowTheViewType()
        {
            AppDriver.Start();
            AppDriver.Do("permission location grant", "tap Start new order");
            var screen = AppDriver.Do("type City 04401\\n");
            var viewModel = Assert.IsType<FindLocationsViewModel>(Presenter.CurrentViewModel);

            Assert.Equal("04401", viewModel.Address);
            // Location permission was granted, so the typed address waits on a location search and
            // no restaurant is listed yet.
            Assert.True(viewModel.IsSearchingByLocation);
            Assert.DoesNotContain("Selme Vex Bangor Depot", screen);

            // The restaurant list shows only after a location fix is sent, so Until keeps sending
            // it until the first restaurant name appears.
            screen = AppDriver.Until("Selme Vex Bangor Depot", "location 43.6795 -70.2648");
            Assert.Equal(new[] { "Selme Vex Bangor Depot", "Selme Vex Bangor Pop-up" }, viewModel.Restaurants.Select(r => r.Name));
            Assert.Contains("Selme Vex Bangor Depot", screen.Select(l => l.Trim()));
            Assert.True(TabSelected("List"));

            AppDriver.Do("tap Map");
            Assert.Equal(LocationViewType.Map, viewModel.LocationViewType);
            Assert.True(TabSelected("Map"));
            Assert.False(TabSelected("List"));

            var searches = 0;
            // Counts each change of Restaurants, which is raised once per search.
            viewModel.PropertyChanged += (s, e) => searches += e.PropertyName == nameof(viewModel.Restaurants) ? 1 : 0;
            // Switches the view type through the command rather than a tap, then pauses and
            // resumes, so the tabs must follow the view model's state.
            viewModel.SetLocationViewTypeCommand.Execute(LocationViewType.List);
            AppDriver.Do("pause", "resume");
            // Redraws up to 50 times until a search has run, then checks that exactly one search
            // happened.
            for (var i = 0; i < 50 && searches == 0; i++) AppDriver.Do("screen");
            Assert.True(TabSelected("List"));
            Assert.False(TabSelected("Map"));
            Assert.Equal(1, searches);
        }

        [Fact]
        public void FindLocationsIsTitledWithTheBackArrowWhileStackedAndGetsItsTitleBackFromARestaurantsMenu()
        {
            AppDriver.Start();
            var screen = AppDriver.Do("permission location deny", "tap Start new order");
            // The first two screen lines are the toolbar's back arrow item and the title.
            Assert.Equal(new[] { "<arrow_back> \"Back\"", "Find Locations" }, screen.Take(2));

            AppDriver.Until("Selme Vex Bangor Depot", "type City Bangor\\n");
            Assert.Equal("Selme Vex Bangor Depot", AppDriver.Until("Sandwiches", "tap Selme Vex Bangor Depot")[1]);
            Assert.Equal(new[] { "<arrow_back> \"Back\"", "Find Locations" }, AppDriver.Do("back").Take(2));
        }

        [Fact]
        public void VendorInfoOpensAsAModalTitledByItsScreenAndTheCloseItemClearsTheStack()
        {
            AppDriver.Start();
            AppDriver.Do("permission location deny", "tap Start new order");
            AppDriver.Until("Selme Vex Bangor Pop-up", "type City Bangor\\n");
            var home = (HomeView)Device.CurrentActivity;
            var screen = AppDriver.Until("207-555-0105", "tap Selme Vex Bangor Pop-up");

            // The vendor info view is hosted in a modal container fragment, whose toolbar gives
            // the title and the close item.
            var info = Assert.IsType<VendorInfoView>(Presenter.CurrentModalFragment);
            var modal = Assert.IsType<ModalContainerFragment>(info.ParentFragment);
            var toolbar = (OloToolbar)modal.Toolbar;
            Assert.Equal("Selme Vex Bangor Pop-up", toolbar.Title);
            Assert.Null(toolbar.NavigationIcon);
            Assert.Equal("Close Selme Vex Bangor Pop-up", toolbar.Menu.FindItem(Resource.Id.CloseModal).Title);
            Assert.Contains("207-555-0105", screen);
            // While the modal is open, the main container hides its descendants from
            // accessibility; after it closes it goes back to Auto.
            Assert.Equal(ImportantForAccessibility.NoHideDescendants, home.FindViewById(Resource.Id.MainAppContainer).ImportantForAccessibility);

            // Shows a second vendor info for id 1004 while the modal is open; it stacks inside the
            // same modal, so the title changes and a back arrow appears, but the close item keeps
            // the first vendor's name.
            Mvx.Resolve<IMvxViewDispatcher>().ShowViewModel(new MvxViewModelRequest(typeof(VendorInfoViewModel), new VendorInfoViewModel.NavigationParameters(1004)));
            AppDriver.Until("207-555-0104");
            Assert.Equal("Selme Vex Bangor Depot", toolbar.Title);
            Assert.NotNull(toolbar.NavigationIcon);
            Assert.Equal("Close Selme Vex Bangor Pop-up", toolbar.Menu.FindItem(Resource.Id.CloseModal).Title);

            // Closing clears the whole modal stack at once and returns to Find Locations, not to
            // the first vendor info.
            screen = AppDriver.Do("tap Close");
            Assert.Null(Presenter.CurrentModalFragment);
            Assert.Equal(ImportantForAccessibility.Auto, home.FindViewById(Resource.Id.MainAppContainer).ImportantForAccessibility);
            Assert.Contains("Selme Vex Bangor Pop-up", screen.Select(l => l.Trim()));
            Assert.IsType<FindLocationsView>(Presenter.CurrentNonModalFragment);
        }

        [Fact]
        public void CategoryFromARestaurantsMenuListsItsProductsAndTheDisclaimerFooterAndOnlyProductsNavigate()
        {
            AppDriver.Start();
            AppDriver.Do("permission location deny", "tap Start new order");
            AppDriver.Until("Selme Vex Bangor Depot", "type City 04401\\n");
            AppDriver.Until("Sandwiches", "tap Selme Vex Bangor Depot");
            var screen = AppDriver.Until("Lobster Roll", "tap Sandwiches");

            var category = Assert.IsType<CategoryView>(Presenter.CurrentNonModalFragment);
            Assert.Equal("Sandwiches", ((HomeView)Device.CurrentActivity).CurrentTitle);
            // Keeps the rows from the first product down: two product names with the first one's
            // description, then the disclaimer header and its text as the footer.
            var rows = screen.Select(l => l.Trim()).SkipWhile(l => l != "Lobster Roll").ToList();
            Assert.Equal(new[] { "Lobster Roll", "Butter-toasted roll", "Grilled Cheese", "Disclaimers", "2,000 calories a day is used for general nutrition advice, but calorie needs vary." }, rows);

            // Tapping the disclaimer footer leaves the screen unchanged and the same CategoryView
            // current, so the footer does not navigate.
            Assert.Equal(screen, AppDriver.Do("tap Disclaimers"));
            Assert.Same(category, Presenter.CurrentNonModalFragment);

            AppDriver.Do("back");
            screen = AppDriver.Until("Kettle Chips", "tap Sides");
            // The Sides category has no disclaimer, so its last row is a product.
            Assert.Equal("Kettle Chips", screen.Last().Trim());

            // Tapping a product either renders the next screen or throws; in both cases the text
            // must mention ProductViewModel, which shows that products navigate.
            string shown;
            try { shown = string.Join(" ", AppDriver.Do("tap Kettle Chips")); }
            catch (Exception e) { shown = e.Message; }
            Assert.Contains("ProductViewModel", shown);
        }

        [Fact]
        public void WebItemsOfThePrivacySubmenuOpenTheirPagesThroughTheAppsWebClient()
        {
            AppDriver.Start();
            AppDriver.Do("tap Open menu", "tap Privacy & Agreements");
            Assert.Contains("web: file:///android_asset/LicenseInfo.txt", AppDriver.Do("tap Open Source Licenses"));
            AppDriver.Do("back");

            var messages = new List<ModalViewChangedMessage>();
            var token = Mvx.Resolve<IMvxMessenger>().Subscribe<ModalViewChangedMessage>(messages.Add);
            var screen = AppDriver.Do("tap User Agreement");
            // Picks the one visible WebView across all windows.
            var webView = Screen.Windows.SelectMany(Screen.Visible).OfType<WebView>().Single();
            Assert.Equal("User Agreement", ((HomeView)Device.CurrentActivity).CurrentTitle);
            Assert.Equal("https://selmevex.ordering.example/user-agreement?restrictedFlow=true", webView.Url);
            // The last two modal messages must be a blocking start followed by a blocking end.
            Assert.Equal(new[] { (true, true), (true, false) }, messages.Select(m => (m.IsBlocking, m.IsStarted)).Skip(messages.Count - 2));

            var client = Assert.IsType<OloWebViewClient>(webView.WebViewClient);
            var historyChanges = 0;
            client.NavigationHistoryChanged = () => historyChanges++;
            // Links containing "/app/" are overridden and not loaded, so the page stays on the
            // user agreement, and the tel: link goes out as an external intent; neither of them
            // changes the history.
            client.OverrideUrlLoading = url => url.Contains("/app/");
            screen = AppDriver.Do("link https://selmevex.ordering.example/app/menu", "link tel:2075550101");
            Assert.Contains("web: https://selmevex.ordering.example/user-agreement?restrictedFlow=true", screen);
            Assert.Equal("tel:2075550101", Assert.Single(Device.ExternalIntents).Data.ToString());
            Assert.Equal(0, historyChanges);

            // Loading terms and then terms/2 counts one history change, and GoBack counts a second
            // one.
            screen = AppDriver.Do("link https://selmevex.ordering.example/terms", "link https://selmevex.ordering.example/terms/2");
            Assert.Contains("web: https://selmevex.ordering.example/terms/2", screen);
            Assert.Equal(1, historyChanges);
            webView.GoBack();
            AppDriver.Do("screen");
            Assert.Equal(2, historyChanges);
        }

        [Fact]
        public void WantedTimeDialogOpensOnTheRoundedTimeInsideItsBoundsPullsBackOutOfRangeTimesAndAnswersThePick()
        {
            AppDriver.Start();
            var service = Mvx.Resolve<IDialogInputService>();
            // The bounds run from 10:07 to 18:00 tomorrow.
            var ten = DateTime.Today.AddDays(1).AddHours(10);
            var bounds = new DateTimeDialogParameters { Title = "Wanted time", MinDate = ten.AddMinutes(7), MaxDate = ten.AddHours(8) };

            bounds.SelectedDate = ten.AddMinutes(37);
            var answer = service.GetDateTimeAsync(bounds);
            var screen = AppDriver.Do("screen");
            var date = Screen.Find<OloDatePicker>(Resource.Id.DatePicker);
            var time = Screen.Find<OloTimePicker>(Resource.Id.TimePicker);
            Assert.Equal(new[] { "--- dialog ---", "Wanted time", "Date", "Time" }, screen.SkipWhile(l => l != "--- dialog ---").Take(4).Select(l => l.Trim()));
            // The selected 10:37 opens as 10:45. The DatePicker month is zero-based, hence Month -
            // 1.
            Assert.Equal((ten.Year, ten.Month - 1, ten.Day, 10, 45), (date.Year, date.Month, date.DayOfMonth, time.Hour, time.Minute));

            // Hour 9 falls before the lower bound, and the picker is pulled back to 10:00. The
            // pick of 12:15 then answers as ten plus 2 hours and 15 minutes.
            time.Hour = 9;
            Assert.Equal((10, 0), (time.Hour, time.Minute));
            time.Hour = 12;
            time.Minute = 15;
            AppDriver.Do("tap OK");
            Assert.True(answer.IsCompleted);
            Assert.Equal(ten.AddHours(2).AddMinutes(15), answer.Result);
            Assert.Empty(Device.Dialogs);

            // A selected 21:00 lies past MaxDate, so the picker opens on 18:00. Dismissing with
            // back answers null.
            bounds.SelectedDate = ten.AddHours(11);
            answer = service.GetDateTimeAsync(bounds);
            AppDriver.Do("screen");
            time = Screen.Find<OloTimePicker>(Resource.Id.TimePicker);
            Assert.Equal((18, 0), (time.Hour, time.Minute));
            AppDriver.Do("back");
            Assert.Null(answer.Result);
        }

        [Fact]
        public void TextInputKeepsItsDialogOpenUntilTheTextPassesAndChoiceAnswersTheButton()
        {
            AppDriver.Start();
            var service = Mvx.Resolve<IDialogInputService>();

            // The validator needs at least three characters, so OK with "ab" keeps the dialog open
            // and the task incomplete.
            var text = service.GetStringAsync(new InputDialogParameters { Title = "Save favorite", Hint = "Nickname" }, t => t.Length >= 3);
            AppDriver.Do("screen");
            AppDriver.Do("type Nickname ab", "tap OK");
            Assert.False(text.IsCompleted);
            AppDriver.Do("type Nickname Friday", "tap OK");
            Assert.Equal("Friday", text.Result);

            var choice = service.GetChoiceAsync(new DialogParameters { Title = "Cancel this order?" });
            var screen = AppDriver.Do("screen");
            Assert.Contains("Cancel this order?", screen.Select(l => l.Trim()));
            AppDriver.Do("tap Yes");
            // Tapping Yes answers the positive button and closes the dialog.
            Assert.Equal(ButtonType.Positive, choice.Result);
            Assert.Empty(Device.Dialogs);
        }

        [Fact]
        public void ChoiceListShowsTheChoicesUnderTheTitleAndAnswersTheTappedIndexOrNullWhenDismissed()
        {
            AppDriver.Start();
            var service = Mvx.Resolve<IDialogInputService>();
            var parameters = new ChoiceListDialogParameters { Title = "Pickup at", Choices = new[] { "Counter", "Curbside", "Drive-thru" } };

            var pick = service.GetChoiceListAsync(parameters);
            var screen = AppDriver.Do("screen");
            // The dialog shows the title followed by the choices in order, and nothing after them.
            Assert.Equal(new[] { "--- dialog ---", "Pickup at", "Counter", "Curbside", "Drive-thru" }, screen.SkipWhile(l => l != "--- dialog ---").Select(l => l.Trim()));
            AppDriver.Do("tap Curbside");
            // Curbside is the second choice, so the answer is index 1.
            Assert.Equal(1, pick.Result);
            Assert.Empty(Device.Dialogs);

            pick = service.GetChoiceListAsync(parameters);
            // Dismissing with back, without a tap, answers null.
            AppDriver.Do("screen", "back");
            Assert.Null(pick.Result);
        }
    }
}
